// Stand-in for DevExpress.XtraTreeList: a multi-column tree shown in a WinForms DataGridView with indented, expandable first column
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        internal object[] values = new object[0];
        internal object dataRow;
        bool expanded;
        internal TreeListNode(TreeList owner, TreeListNode parent, int id) { TreeList = owner; ParentNode = parent; Id = id; Nodes = new TreeListNodes(owner, this); }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public TreeListNodes Owner => ParentNode?.Nodes ?? TreeList?.Nodes;
        public int Id { get; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => Nodes.Count > 0;
        public object Tag { get; set; }
        /// <summary>
        /// The image indexes are never drawn in this stub, while the library draws node images from
        /// its image lists.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        /// <summary>
        /// Checked and CheckState are only stored, and no check box is drawn even with
        /// OptionsView.ShowCheckBoxes on; the library draws node check boxes from them.
        /// </summary>
        public bool Checked { get; set; }
        public CheckState CheckState { get; set; }
        public bool Visible { get; set; } = true;
        public bool Selected { get => TreeList?.FocusedNode == this; set { if (value && TreeList != null) TreeList.FocusedNode = this; } }
        public bool Focused => TreeList?.FocusedNode == this;
        /// <summary>
        /// Changing Expanded never raises AfterExpand or AfterCollapse here, whether it happens
        /// through this setter, ExpandAll, CollapseAll, the mouse or the arrow keys. The library
        /// raises both events.
        /// </summary>
        public bool Expanded { get => expanded; set { if (expanded == value) return; expanded = value; TreeList?.Relayout(); } }
        public void ExpandAll() { expanded = true; foreach (TreeListNode n in Nodes) n.ExpandAll(); TreeList?.Relayout(); }
        public void CollapseAll() { expanded = false; foreach (TreeListNode n in Nodes) n.CollapseAll(); TreeList?.Relayout(); }
        public TreeListNode FirstNode => Nodes.Count > 0 ? Nodes[0] : null;
        public TreeListNode LastNode => Nodes.Count > 0 ? Nodes[Nodes.Count - 1] : null;
        public TreeListNode NextNode { get { var o = Owner; int i = o?.IndexOf(this) ?? -1; return i >= 0 && i + 1 < o.Count ? o[i + 1] : null; } }
        public TreeListNode PrevNode { get { var o = Owner; int i = o?.IndexOf(this) ?? -1; return i > 0 ? o[i - 1] : null; } }
        public object this[object column] { get => GetValue(column); set => SetValue(column, value); }
        public object GetValue(object column)
        {
            var c = TreeList?.ResolveColumn(column);
            if (c == null) return column is int i && i < values.Length ? values[i] : null;
            if (dataRow != null) return TreeList.GetRowValue(dataRow, c.FieldName);
            int k = c.AbsoluteIndex;
            return k >= 0 && k < values.Length ? values[k] : null;
        }
        public void SetValue(object column, object value)
        {
            var c = TreeList?.ResolveColumn(column);
            if (c == null && column is int ci) { EnsureLength(ci + 1); values[ci] = value; TreeList?.RefreshNode(this); return; }
            if (c == null) return;
            if (dataRow != null) TreeList.SetRowValue(dataRow, c.FieldName, value);
            else { EnsureLength(c.AbsoluteIndex + 1); values[c.AbsoluteIndex] = value; }
            TreeList.RefreshNode(this);
        }
        void EnsureLength(int n) { if (values.Length < n) Array.Resize(ref values, n); }
        public string GetDisplayText(object column)
        {
            var c = TreeList?.ResolveColumn(column);
            var v = GetValue(column);
            if (c == null) return Convert.ToString(v);
            return c.ColumnEdit != null ? c.ColumnEdit.GetDisplayText(c.Format.IsEmpty ? c.ColumnEdit.DisplayFormat : c.Format, v) : c.Format.IsEmpty ? Convert.ToString(v) : c.Format.GetDisplayText(v);
        }
        public bool IsVisible => ParentNode == null || ParentNode.Expanded && ParentNode.IsVisible;
    }

    public partial class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner; readonly TreeListNode parent;
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; this.parent = parent; }
        public TreeListNode this[int index] => list[index];
        public int Count => list.Count;
        public TreeListNode ParentNode => parent;
        public TreeListNode FirstNode => list.FirstOrDefault();
        public TreeListNode LastNode => list.LastOrDefault();
        public TreeListNode Add(object nodeData) => owner.AppendNode(nodeData, parent);
        public TreeListNode Add(params object[] nodeData) => owner.AppendNode(nodeData, parent);
        internal void AddCore(TreeListNode n) { list.Add(n); }
        public void Remove(TreeListNode node) { if (list.Remove(node)) owner.Relayout(); }
        public void RemoveAt(int index) { list.RemoveAt(index); owner.Relayout(); }
        public void Clear() { list.Clear(); owner.Relayout(); }
        public int IndexOf(TreeListNode node) => list.IndexOf(node);
        public bool Contains(TreeListNode node) => list.Contains(node);
        internal void Sort(Comparison<TreeListNode> cmp) { list.Sort(cmp); foreach (var n in list) n.Nodes.Sort(cmp); }
        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        /// <summary>
        /// AllowMove, AllowSort, AllowSize and FixedWidth are only stored here. Columns can never
        /// be moved or sorted by the user but can always be resized, whatever these hold.
        /// </summary>
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
    public partial class TreeListOptionsColumnFilter { public bool AllowFilter { get; set; } = true; }

    public partial class TreeListColumn : Component
    {
        internal TreeList owner;
        int visibleIndex = -1;
        public string Name { get; set; }
        string caption;
        public string Caption { get => caption ?? FieldName; set { caption = value; owner?.Relayout(true); } }
        public string FieldName { get; set; } = "";
        public bool Visible { get => visibleIndex >= 0; set { if (value != Visible) VisibleIndex = value ? (owner?.Columns.Max(c => c.visibleIndex) ?? -1) + 1 : -1; } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = Math.Max(-1, value); owner?.Relayout(true); } }
        /// <summary>
        /// Width is copied into the grid only when its columns are built. A user resizing a column
        /// does not change Width here, unlike the library.
        /// </summary>
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceHeader is never applied to the grid's column headers in this stub, unlike the
        /// library.
        /// </summary>
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        /// <summary>
        /// SortOrder is only stored, and nodes are never sorted by it; the library sorts nodes by
        /// the columns' SortOrder.
        /// </summary>
        public SortOrder SortOrder { get; set; }
        public Data.UnboundColumnType UnboundType { get; set; }
        public Type ColumnType { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex => owner?.Columns.IndexOf(this) ?? -1;
        public void BestFit() { owner?.BestFitColumns(); }
    }

    public partial class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this[fieldName];
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public void AddRange(TreeListColumn[] cols) { foreach (var c in cols) Add(c); }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        protected override void InsertItem(int index, TreeListColumn item) { item.owner = owner; base.InsertItem(index, item); owner.Relayout(true); }
        protected override void RemoveItem(int index) { this[index].owner = null; base.RemoveItem(index); owner.Relayout(true); }
        protected override void ClearItems() { foreach (var c in this) c.owner = null; base.ClearItems(); owner.Relayout(true); }
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public partial class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
        public bool ChangedByUser { get; internal set; } = true;
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(Graphics g, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, object cellValue, string cellText)
        { Graphics = g; Bounds = bounds; Appearance = appearance; Node = node; Column = column; CellValue = cellValue; CellText = cellText; }
        public Graphics Graphics { get; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache => new DevExpress.Utils.Drawing.GraphicsCache(Graphics);
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public partial class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } public bool EnableFiltering { get; set; } public bool AutoNodeHeight { get; set; } = true; public bool PopulateServiceColumns { get; set; } }
    public partial class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool ShowCheckBoxes { get; set; }
        public bool ShowRoot { get; set; } = true;
        /// <summary>
        /// ShowRoot and ShowButtons are not read. The expand glyph is always drawn for a node with
        /// children, while the library hides these buttons when ShowButtons is false.
        /// </summary>
        public bool ShowButtons { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        /// <summary>
        /// The even and odd row options change nothing in this stub, while the library paints
        /// alternate rows from its even and odd row appearances.
        /// </summary>
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public partial class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool MultiSelect { get; set; } public bool InvertSelection { get; set; } }
    public partial class TreeListOptionsPrint { public bool UsePrintStyles { get; set; } = true; public bool PrintTree { get; set; } = true; }
    public partial class HtmlTemplate { public string Template { get; set; } public string Styles { get; set; } }

    public partial class TreeList : UserControl, ISupportInitialize
    {
        readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window, BorderStyle = System.Windows.Forms.BorderStyle.None, RowHeadersWidth = 24 };
        List<TreeListNode> shown = new List<TreeListNode>();
        List<TreeListColumn> shownCols = new List<TreeListColumn>();
        TreeListNode focused;
        int nextId, initCount, unbound;
        bool colsDirty = true, syncing;
        object dataSource;
        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Controls.Add(dgv);
            dgv.CellValueNeeded += (s, e) => { var n = NodeAt(e.RowIndex); var c = ColAt(e.ColumnIndex); if (n != null && c != null) e.Value = dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)(n.GetValue(c) is bool b && b) : n.GetDisplayText(c); };
            dgv.CellValuePushed += (s, e) =>
            {
                var n = NodeAt(e.RowIndex); var c = ColAt(e.ColumnIndex);
                if (n == null || c == null) return;
                object v = e.Value;
                var old = n.GetValue(c);
                if (old != null && v != null && old.GetType() != v.GetType()) try { v = Convert.ChangeType(v, old.GetType()); } catch (Exception) { }
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(c, n, v));
                n.SetValue(c, v);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(c, n, v));
            };
            dgv.CurrentCellDirtyStateChanged += (s, e) => { if (dgv.IsCurrentCellDirty && dgv.CurrentCell is DataGridViewCheckBoxCell) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            dgv.CellBeginEdit += (s, e) => { var c = ColAt(e.ColumnIndex); if (c == null || !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) e.Cancel = true; };
            dgv.CellMouseUp += (s, e) => { if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0 && !dgv.ReadOnly && !dgv.Columns[e.ColumnIndex].ReadOnly && !(dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && dgv.CurrentCell?.RowIndex == e.RowIndex && dgv.CurrentCell?.ColumnIndex == e.ColumnIndex) dgv.BeginEdit(true); };
            dgv.CurrentCellChanged += (s, e) => { if (!syncing && dgv.CurrentCell != null) FocusedNode = NodeAt(dgv.CurrentCell.RowIndex); };
            dgv.CellPainting += PaintCell;
            dgv.CellMouseClick += (s, e) =>
            {
                var n = NodeAt(e.RowIndex);
                if (n == null || e.ColumnIndex != FirstShownColumn || !n.HasChildren) return;
                int indent = 16 * n.Level;
                if (e.X >= indent && e.X < indent + 16) n.Expanded = !n.Expanded;
            };
            dgv.CellDoubleClick += (s, e) => { var n = NodeAt(e.RowIndex); if (n != null && n.HasChildren && (ColAt(e.ColumnIndex) == null || !OptionsBehavior.Editable)) n.Expanded = !n.Expanded; };
            dgv.KeyDown += (s, e) => { var n = focused; if (n != null && n.HasChildren && (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left) && !dgv.IsCurrentCellInEditMode) { n.Expanded = e.KeyCode == Keys.Right; e.Handled = true; } OnKeyDown(e); };
            dgv.MouseDown += (s, e) => OnMouseDown(e);
            dgv.MouseUp += (s, e) => OnMouseUp(e);
            dgv.MouseClick += (s, e) => OnClick(e);
            dgv.MouseDoubleClick += (s, e) => OnDoubleClick(e);
            dgv.DataError += (s, e) => e.ThrowException = false;
        }
        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public HtmlTemplate NodeHtmlTemplate { get; } = new HtmlTemplate();
        public HtmlTemplate EmptyTreeHtmlTemplate { get; } = new HtmlTemplate();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// Row, FocusedNode, HeaderPanel and Empty are never applied in this stub. Cells take their
        /// colours from the grid's styles or each column's AppearanceCell instead, while the
        /// library paints from these appearances.
        /// </summary>
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;
        public string ImageIndexFieldName { get; set; }
        public object DataSource { get => dataSource; set { dataSource = value; LoadData(); } }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// This is raised only when the grid pushes a committed value, just before it is stored,
        /// and with the same value that CellValueChanged then gets. The library raises it while the
        /// editor's value is still changing.
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;

        public TreeListNode FocusedNode
        {
            get => focused;
            set
            {
                if (focused == value) return;
                var old = focused; focused = value;
                if (value != null) for (var p = value.ParentNode; p != null; p = p.ParentNode) if (!p.Expanded) { p.Expanded = true; }
                SyncCurrent();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }
        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }
        public TreeListColumn FocusedColumn { get => dgv.CurrentCell == null ? null : ColAt(dgv.CurrentCell.ColumnIndex); set { int i = shownCols.IndexOf(value); if (i >= 0 && dgv.CurrentCell != null) dgv.CurrentCell = dgv[i, dgv.CurrentCell.RowIndex]; } }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId));
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) { var n = AppendNode(nodeData, parentNodeId); n.Tag = tag; return n; }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag) { var n = AppendNode(nodeData, parentNode); n.Tag = tag; return n; }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var n = new TreeListNode(this, parentNode, nextId++);
            if (nodeData is object[] arr) n.values = (object[])arr.Clone();
            else if (nodeData != null && !(nodeData is DataRow)) n.values = Columns.Select(c => (object)null).ToArray();
            if (nodeData is DataRow dr) n.dataRow = dr;
            (parentNode?.Nodes ?? Nodes).AddCore(n);
            Relayout();
            return n;
        }
        public TreeListNode FindNodeByID(int id) => All().FirstOrDefault(n => n.Id == id);
        public TreeListNode FindNodeByKeyID(object key) => All().FirstOrDefault(n => Equals(GetRowValue(n.dataRow, KeyFieldName)?.ToString(), key?.ToString()));
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) => All().FirstOrDefault(n => { var v = n.dataRow != null ? GetRowValue(n.dataRow, fieldName) : n.GetValue(fieldName); return Equals(v, value) || v != null && value != null && v.ToString() == value.ToString(); });
        internal IEnumerable<TreeListNode> All() { IEnumerable<TreeListNode> Walk(TreeListNodes ns) => ns.SelectMany(n => new[] { n }.Concat(Walk(n.Nodes))); return Walk(Nodes); }
        public void DeleteNode(TreeListNode node) { if (node == null) return; if (node == focused || All().Contains(focused) && IsDescendant(focused, node)) FocusedNode = null; node.Owner?.Remove(node); }
        static bool IsDescendant(TreeListNode n, TreeListNode of) { for (var p = n; p != null; p = p.ParentNode) if (p == of) return true; return false; }
        public void ClearNodes() { FocusedNode = null; Nodes.Clear(); }
        public void BeginUnboundLoad() { unbound++; }
        public void EndUnboundLoad() { if (--unbound <= 0) { unbound = 0; Relayout(); } }
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { EndInit(); }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; Relayout(true); } }
        public void ExpandAll() { foreach (var n in All()) n.Expanded = true; }
        public void CollapseAll() { foreach (var n in All()) n.Expanded = false; }
        public void RefreshDataSource() { LoadData(); }
        public void RefreshNode(TreeListNode node) { int i = shown.IndexOf(node); if (i >= 0 && i < dgv.RowCount) dgv.InvalidateRow(i); }
        public void RefreshCell(TreeListNode node, TreeListColumn column) { RefreshNode(node); }
        public void PostEditor() { if (dgv.IsCurrentCellInEditMode) dgv.EndEdit(); }
        public void CloseEditor() { PostEditor(); }
        public void BestFitColumns() { for (int i = 0; i < dgv.Columns.Count; i++) dgv.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells); }
        /// <summary>Fits the columns to their contents (the flag only asks the real control to keep them within its width).</summary>
        public void BestFitColumns(bool applyAutoWidth) { BestFitColumns(); }
        public object GetDataRecordByNode(TreeListNode node) => node?.dataRow;
        public int GetNodeIndex(TreeListNode node) => node?.Owner?.IndexOf(node) ?? -1;

        internal TreeListColumn ResolveColumn(object column) => column as TreeListColumn ?? (column is string s ? Columns[s] : column is int i && i >= 0 && i < Columns.Count ? Columns[i] : null);
        internal object GetRowValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            return TypeDescriptor.GetProperties(row).Find(field, true)?.GetValue(row);
        }
        internal void SetRowValue(object row, string field, object value)
        {
            if (row is DataRow dr) { if (dr.Table.Columns.Contains(field)) dr[field] = value ?? DBNull.Value; return; }
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd != null && !pd.IsReadOnly) pd.SetValue(row, value);
        }
        void LoadData()
        {
            var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            Nodes.Clear(); nextId = 0; focused = null;
            if (list == null) { Relayout(); return; }
            var rows = list.Cast<object>().Select(o => o is DataRowView v ? v.Row : o).ToList();
            if (Columns.Count == 0 && rows.Count > 0)
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list)) if (pd.Name != KeyFieldName && pd.Name != ParentFieldName) Columns.AddVisible(pd.Name);
            var byKey = new Dictionary<string, TreeListNode>();
            BeginUnboundLoad();
            var pending = new List<object>(rows);
            bool progress = true;
            while (pending.Count > 0 && progress)
            {
                progress = false;
                foreach (var r in pending.ToList())
                {
                    var parentKey = Convert.ToString(GetRowValue(r, ParentFieldName));
                    TreeListNode parent = null;
                    if (parentKey != Convert.ToString(RootValue) && !string.IsNullOrEmpty(parentKey) && !byKey.TryGetValue(parentKey, out parent)) continue;
                    var n = new TreeListNode(this, parent, nextId++) { dataRow = r };
                    (parent?.Nodes ?? Nodes).AddCore(n);
                    byKey[Convert.ToString(GetRowValue(r, KeyFieldName)) ?? ""] = n;
                    pending.Remove(r); progress = true;
                }
            }
            foreach (var r in pending) { var n = new TreeListNode(this, null, nextId++) { dataRow = r }; Nodes.AddCore(n); }
            EndUnboundLoad();
            if (Nodes.Count > 0) FocusedNode = Nodes[0];
        }

        internal void Relayout(bool columns = false)
        {
            if (columns) colsDirty = true;
            if (initCount > 0 || unbound > 0) return;
            syncing = true;
            try
            {
                if (colsDirty) BuildColumns();
                shown = new List<TreeListNode>();
                void Walk(TreeListNodes ns) { foreach (var n in ns) { if (!n.Visible) continue; shown.Add(n); if (n.Expanded) Walk(n.Nodes); } }
                Walk(Nodes);
                dgv.RowCount = dgv.Columns.Count == 0 ? 0 : shown.Count;
                dgv.RowHeadersVisible = OptionsView.ShowIndicator;
                dgv.ColumnHeadersVisible = OptionsView.ShowColumns;
                dgv.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                dgv.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
                dgv.Invalidate();
            }
            finally { syncing = false; }
            if (focused != null && !shown.Contains(focused) && !focused.IsVisible) { }
            SyncCurrent();
        }
        void BuildColumns()
        {
            colsDirty = false;
            dgv.Columns.Clear();
            shownCols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            dgv.AutoSizeColumnsMode = OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (var c in shownCols)
            {
                DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.HeaderText = c.Caption; dc.Tag = c; dc.Width = Math.Max(c.MinWidth, c.Width); dc.FillWeight = Math.Max(1, c.Width); dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                var h = c.AppearanceCell.TextOptions.HAlignment;
                dc.DefaultCellStyle.Alignment = h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                dgv.Columns.Add(dc);
            }
        }
        int FirstShownColumn => 0;
        TreeListNode NodeAt(int row) => row >= 0 && row < shown.Count ? shown[row] : null;
        TreeListColumn ColAt(int col) => col >= 0 && col < shownCols.Count ? shownCols[col] : null;
        void SyncCurrent()
        {
            if (syncing || dgv.Columns.Count == 0) return;
            int r = focused == null ? -1 : shown.IndexOf(focused);
            syncing = true;
            try { if (r >= 0 && r < dgv.RowCount && (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != r)) dgv.CurrentCell = dgv[Math.Max(0, dgv.CurrentCell?.ColumnIndex ?? 0), r]; }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Relayout(); }
        void PaintCell(object s, DataGridViewCellPaintingEventArgs e)
        {
            var n = NodeAt(e.RowIndex); var c = ColAt(e.ColumnIndex);
            if (n == null || c == null) return;
            bool first = e.ColumnIndex == FirstShownColumn;
            if (!first && CustomDrawNodeCell == null) return;
            var a = new AppearanceObject(c.AppearanceCell);
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            a.BackColor = sel ? e.CellStyle.SelectionBackColor : a.BackColor.IsEmpty ? e.CellStyle.BackColor : a.BackColor;
            a.ForeColor = sel ? e.CellStyle.SelectionForeColor : a.ForeColor.IsEmpty ? e.CellStyle.ForeColor : a.ForeColor;
            if (!a.Options.UseFont) a.Font = e.CellStyle.Font ?? dgv.Font;
            int indent = first ? 16 * n.Level + 16 : 0;
            var ce = new CustomDrawNodeCellEventArgs(e.Graphics, e.CellBounds, a, n, c, n.GetValue(c), Convert.ToString(e.FormattedValue));
            CustomDrawNodeCell?.Invoke(this, ce);
            if (!ce.Handled)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                using (var b = new SolidBrush(a.BackColor)) e.Graphics.FillRectangle(b, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                if (first && n.HasChildren) TextRenderer.DrawText(e.Graphics, n.Expanded ? "▾" : "▸", dgv.Font, new Rectangle(e.CellBounds.X + 16 * n.Level, e.CellBounds.Y, 16, e.CellBounds.Height), a.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                else
                {
                    var al = e.CellStyle.Alignment;
                    var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | (al == DataGridViewContentAlignment.MiddleRight ? TextFormatFlags.Right : al == DataGridViewContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                    TextRenderer.DrawText(e.Graphics, ce.CellText, a.Font, new Rectangle(e.CellBounds.X + indent + 2, e.CellBounds.Y, e.CellBounds.Width - indent - 4, e.CellBounds.Height), a.ForeColor, flags);
                }
            }
            e.Handled = true;
        }
    }

    public partial class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedNode { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }
}
