/*
 * A WinForms user control that shows a list of ScnDefTbl rows in a read-only DevExpress grid. The
 * grid is sorted by symbol, then by type descending, then by start time, and equal adjacent symbol
 * cells are merged. Callers set Scnlist and then call Init, which binds the list on the GUI
 * thread. A single left click on a data row stores its row handle, highlights that row's
 * non-symbol cells, and raises SceneSelect with the row's pair, scene id and offer-group id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brivalin.Common;
using Ats.Model.Blender;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition {
    public class ModelDisplay : UserControl {
        private IList<ScnDefTbl> scnlist;

        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gcSymbol;
        private GridColumn gcModel;
        private GridColumn gcDescription;
        private GridColumn gcType;
        private RepositoryItemComboBox cbType;
        private GridColumn gcManual;
        private RepositoryItemComboBox cbManual;
        private GridColumn gcStartTime;
        private RepositoryItemTimeEdit timeEdit;
        private GridColumn gcEndTime;
        private IContainer components = null;

        public IList<ScnDefTbl> Scnlist {
            get { return scnlist; }
            set { scnlist = value; }
        }

        public ModelDisplay() {
            InitializeComponent();
        }

        public void Init() {
            refreshGridControl();
        }

        /// <summary>
        /// When called off the GUI thread, this method re-invokes itself synchronously through
        /// Invoke, so binding and refresh always run on the thread that owns the control.
        /// </summary>
        private void refreshGridControl() {
            if (this.InvokeRequired) {
                Ats.Foundation.Utils.Simple simples = new Ats.Foundation.Utils.Simple(refreshGridControl);
                this.Invoke(simples, null);
            } else {
                CheckThread.EnsureMainGuiThread();
                gridControl1.DataSource = scnlist;
                gridControl1.RefreshDataSource();
            }
        }

        public delegate void SceneSelectDel(String pair, String scnid, String ofrId);

        public event SceneSelectDel SceneSelect;

        /// <summary>
        /// Holds the view row handle of the last clicked row, or -1 when none. The RowCellStyle
        /// handler compares against it, and Clear resets it without repainting.
        /// </summary>
        private Int32 selecRow = -1;

        private void gridView1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left && e.Clicks == 1) {
                GridHitInfo info = gridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (info.InRow && info.RowHandle >= 0) {
                    selecRow = info.RowHandle;
                    Int32 handle = info.RowHandle;
                    // Row handles follow the view's sort order, not the list's order, so the
                    // handle is mapped back to a list index before scnlist is read. For example,
                    // handle 0 may map to list index 3 if that item sorts first by symbol.
                    int index = gridView1.GetDataSourceRowIndex(handle);
                    String pair = scnlist[index].CcypairEngshtnm;
                    String scnId = scnlist[index].ScnId;
                    String ofrId = scnlist[index].OfrGrpgId;
                    // The event fires only when both pair and scene id are non-empty; the
                    // offer-group id may be null or empty. The row stays highlighted even when no
                    // event is raised.
                    if (!String.IsNullOrEmpty(pair) && !String.IsNullOrEmpty(scnId)) {
                        if (SceneSelect != null) {
                            SceneSelect(pair, scnId,ofrId);
                        }
                    }
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            if (e.CellValue != null) {
                if (e.Column.Equals(gcSymbol)) {
                    e.DisplayText = e.CellValue?.ToString() ?? "";
                }
            }
        }

        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            // The symbol column is left out, so merged symbol cells keep their normal look while
            // the clicked row's other cells get the highlight colour.
            if (e.RowHandle == selecRow && !e.Column.Equals(gcSymbol)) {
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 169, 254);
            }
        }

        public void Clear() {
            selecRow = -1;
        }

        public void setEnable(bool b) {
            if (this.InvokeRequired) {
                // This uses the same marshalling as refreshGridControl, passing the flag through
                // the argument array.
                Ats.Foundation.Utils.SimpleBool xx = new Ats.Foundation.Utils.SimpleBool(setEnable);
                this.Invoke(xx, new object[] { b });
            } else {
                gridControl1.Enabled = b;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the resources named by name and binds the column to fieldName. It then locks the
        /// column against editing, moving, hiding, sorting and filtering. Merging is turned off
        /// unless allowMerge is true, and only the symbol column passes true.
        /// </summary>
        private static void setupColumn(ComponentResourceManager resources, GridColumn column, String name, String fieldName, bool allowMerge) {
            column.AppearanceHeader.Options.UseTextOptions = true;
            column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(column, name);
            column.FieldName = fieldName;
            column.Name = name;
            column.OptionsColumn.AllowEdit = false;
            if (!allowMerge) {
                column.OptionsColumn.AllowMerge = DefaultBoolean.False;
            }
            column.OptionsColumn.AllowMove = false;
            column.OptionsColumn.AllowShowHide = false;
            column.OptionsColumn.AllowSort = DefaultBoolean.False;
            column.OptionsFilter.AllowAutoFilter = false;
            column.OptionsFilter.AllowFilter = false;
        }

        /// <summary>
        /// Loads the button kind and exactly two items from the resource keys name+".Items" and
        /// name+".Items1". The dropdown opens on double-click, and its text box is hidden.
        /// </summary>
        private static void setupComboBox(ComponentResourceManager resources, RepositoryItemComboBox combo, String name) {
            resources.ApplyResources(combo, name);
            combo.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(name + ".Buttons")) });
            combo.Items.AddRange(new object[] {
                resources.GetString(name + ".Items"),
                resources.GetString(name + ".Items1") });
            combo.Name = name;
            combo.ShowDropDown = ShowDropDown.DoubleClick;
            combo.TextEditStyle = TextEditStyles.HideTextEditor;
        }

        /// <summary>
        /// BeginInit/EndInit brackets the setup of the grid, view and repository items, and the
        /// three view handlers are wired here. A single timeEdit item serves both the start and end
        /// time columns.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModelDisplay));
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gcSymbol = new GridColumn();
            gcModel = new GridColumn();
            gcDescription = new GridColumn();
            gcType = new GridColumn();
            cbType = new RepositoryItemComboBox();
            gcManual = new GridColumn();
            cbManual = new RepositoryItemComboBox();
            gcStartTime = new GridColumn();
            timeEdit = new RepositoryItemTimeEdit();
            gcEndTime = new GridColumn();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)cbType).BeginInit();
            ((ISupportInitialize)cbManual).BeginInit();
            ((ISupportInitialize)timeEdit).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { cbType, cbManual, timeEdit });
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });

            gridView1.Columns.AddRange(new GridColumn[] { gcSymbol, gcModel, gcDescription, gcType, gcManual, gcStartTime, gcEndTime });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsView.AllowCellMerge = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(gcSymbol, ColumnSortOrder.Ascending),
                new GridColumnSortInfo(gcType, ColumnSortOrder.Descending),
                new GridColumnSortInfo(gcStartTime, ColumnSortOrder.Ascending) });
            gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView1_CustomDrawCell);
            gridView1.MouseDown += new MouseEventHandler(gridView1_MouseDown);
            gridView1.RowCellStyle += new RowCellStyleEventHandler(gridView1_RowCellStyle);

            setupColumn(resources, gcSymbol, "gcSymbol", "CcypairEngshtnm", true);
            setupColumn(resources, gcModel, "gcModel", "ScnNm", false);
            setupColumn(resources, gcDescription, "gcDescription", "Dsc", false);

            setupColumn(resources, gcType, "gcType", "AutoChgScnInd", false);
            gcType.ColumnEdit = cbType;
            setupComboBox(resources, cbType, "cbType");

            setupColumn(resources, gcManual, "gcManual", "Strusind", false);
            gcManual.ColumnEdit = cbManual;
            setupComboBox(resources, cbManual, "cbManual");

            setupColumn(resources, gcStartTime, "gcStartTime", "Sttm", false);
            gcStartTime.ColumnEdit = timeEdit;

            resources.ApplyResources(timeEdit, "timeEdit");
            timeEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            timeEdit.Mask.EditMask = resources.GetString("timeEdit.Mask.EditMask");
            timeEdit.Name = "timeEdit";

            setupColumn(resources, gcEndTime, "gcEndTime", "Edtm", false);
            gcEndTime.ColumnEdit = timeEdit;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(gridControl1);
            this.Name = "ModelDisplay";
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)cbType).EndInit();
            ((ISupportInitialize)cbManual).EndInit();
            ((ISupportInitialize)timeEdit).EndInit();
            this.ResumeLayout(false);
        }
    }
}
