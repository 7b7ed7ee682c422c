/*
 * Edits the ordered filter rows of one archive filter group in a grid and saves them as a whole.
 * The grid is bound directly to the list field. Add, delete and move change that list and then
 * renumber Seq to match positions, while cell edits write into the row objects in place.
 * ReloadData fetches the current group's rows through IArchiveFiltersBLLService, and Save hands
 * the whole list back with the group short name. isEdit is raised by any change and cleared only
 * by a load or a successful save; the service must be set before the control loads, since Load
 * fills both drop-downs from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Model;
using Ats.Model.Blender;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters.Filters
{
    /// <summary>
    /// 归档过滤条件：按顺序排列的过滤行（Feed 组、报价组、描述），在表格中编辑后整组保存
    /// </summary>
    public class AFiltersUI : UserControl, IPTabUI
    {
        /// <summary>
        /// Stamped on new rows and passed to every service query, so all rows read and written
        /// belong to this location.
        /// </summary>
        private string location = LocalParams.LOCATION_PARAM;
        private List<DalreTorAFilters> list = new List<DalreTorAFilters>();

        private PTabVo pTabVo;

        /// <summary>
        /// 当前的组；未单独设定时为导航列表中选中的组
        /// </summary>
        public PTabVo PTabVo
        {
            // A value set explicitly wins; otherwise the navigation list's selection is read on
            // every access, and with neither the group is null.
            get { return pTabVo ?? (PTabControl == null ? null : PTabControl.SelectedPTabVo); }
            set { pTabVo = value; }
        }

        public PTabControl PTabControl { get; set; }

        public IArchiveFiltersBLLService IArchiveFiltersBLLService { get; set; }

        /// <summary>
        /// 有未保存的修改
        /// </summary>
        public bool isEdit { get; set; }

        /// <summary>
        /// 当前组的过滤行
        /// </summary>
        public List<DalreTorAFilters> List
        {
            get { return list; }
            // Null becomes an empty list so the other methods can count and index without checks;
            // this setter does not rebind the grid.
            set { list = value ?? new List<DalreTorAFilters>(); }
        }

        public AFiltersUI()
        {
            InitializeComponent();
        }

        private void AFiltersUI_Load(object sender, EventArgs e)
        {
            // Choices are filled once when the control loads: feed group short names, and the
            // offer group names returned for the user's role and this location.
            foreach (BlenderFeedGroup feedGroup in IArchiveFiltersBLLService.GetBlenderFeedGroup())
            {
                riFeedGroup.Items.Add(feedGroup.Shortname);
            }
            foreach (OfrGrpgTbl ofrGrpg in IArchiveFiltersBLLService.GetOfrGrpgTbl(LocalEnv.UserInfo.RoleName, location))
            {
                riOfrGrpg.Items.Add(ofrGrpg.OfrGrpgNm);
            }
        }

        /// <summary>
        /// 显示过滤行
        /// </summary>
        public void Initdata(List<DalreTorAFilters> data)
        {
            list = data ?? new List<DalreTorAFilters>();
            // Rows are shown in Seq order with a missing Seq counted as 0: Seq values null, 2, 1
            // are shown as null, 1, 2.
            list.Sort((a, b) => (a.Seq ?? 0).CompareTo(b.Seq ?? 0));
            // The grid edits this list itself, so the button handlers below change the same
            // objects the grid shows.
            gridControl1.DataSource = list;
            gridControl1.RefreshDataSource();
            isEdit = false;
        }

        public void ReloadData()
        {
            // Without a group short name nothing can be queried, so the grid is cleared instead.
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                Initdata(new List<DalreTorAFilters>());
                return;
            }
            Initdata(IArchiveFiltersBLLService.selectByAFilterGroupShortName(PTabVo.ShortName, location));
        }

        private void renumber()
        {
            // Seq is rewritten from list position after every structural change, so it always runs
            // 1..n with no gaps: deleting the middle one of three rows leaves 1, 2.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Seq = i + 1;
            }
            gridControl1.RefreshDataSource();
            isEdit = true;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Please select a group first!", "请先选择过滤组！" });
                return;
            }
            DalreTorAFilters po = new DalreTorAFilters();
            // New rows carry this location and the current group's short name; the other fields
            // are filled in through the grid.
            po.Location = location;
            po.AfiltersgroupShortname = PTabVo.ShortName;
            list.Add(po);
            renumber();
            gridView1.FocusedRowHandle = list.Count - 1;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // The focused view row is mapped back to its position in the list; the range check
            // makes the handler do nothing when that position is outside the list.
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (index >= 0 && index < list.Count)
            {
                list.RemoveAt(index);
                renumber();
            }
        }

        private void move(int step)
        {
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            int target = index + step;
            // Both ends must lie inside the list, so moving the first row up or the last row down
            // does nothing.
            if (index >= 0 && index < list.Count && target >= 0 && target < list.Count)
            {
                DalreTorAFilters po = list[index];
                list[index] = list[target];
                list[target] = po;
                renumber();
                // Focus follows the moved row, so repeated clicks keep moving the same row.
                gridView1.FocusedRowHandle = target;
            }
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            move(1);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                return;
            }
            // Commits a cell still being edited into its row; without this the last typed value
            // would be left out of the save.
            gridView1.CloseEditor();
            // The full list is sent with the group short name; on failure isEdit stays set, so the
            // changes remain marked unsaved.
            if (IArchiveFiltersBLLService.Update_DalreTorAFilters(list, PTabVo.ShortName))
            {
                isEdit = false;
                MsgBox.InfoMsgBox("Info", new string[] { "Save Successful!", "保存成功！" });
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save Failed!", "保存失败！" });
            }
        }

        private void btRevoke_Click(object sender, EventArgs e)
        {
            // Drops unsaved changes by reading the group's rows again, which also clears isEdit.
            ReloadData();
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            isEdit = true;
        }

        private SimpleButton button(string text, EventHandler click)
        {
            SimpleButton bt = new SimpleButton();
            bt.Size = new System.Drawing.Size(80, 26);
            bt.Text = text;
            bt.Click += click;
            return bt;
        }

        private GridColumn column(string field, string caption, int index, RepositoryItem edit)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Name = "col" + field;
            col.Visible = true;
            col.VisibleIndex = index;
            col.ColumnEdit = edit;
            return col;
        }

        /// <summary>
        /// Builds the button bar and the grid. Seq is read-only because renumber owns it, and both
        /// drop-downs accept only listed choices because their text editor is disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new FlowLayoutPanel();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.riFeedGroup = new RepositoryItemComboBox();
            this.riOfrGrpg = new RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.panelButtons.Controls.Add(button("新增", this.btAdd_Click));
            this.panelButtons.Controls.Add(button("删除", this.btDelete_Click));
            this.panelButtons.Controls.Add(button("上移", this.btUp_Click));
            this.panelButtons.Controls.Add(button("下移", this.btDown_Click));
            this.panelButtons.Controls.Add(button("保存", this.btSave_Click));
            this.panelButtons.Controls.Add(button("撤销", this.btRevoke_Click));
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 34;
            this.panelButtons.Name = "panelButtons";
            this.riFeedGroup.Name = "riFeedGroup";
            this.riFeedGroup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riOfrGrpg.Name = "riOfrGrpg";
            this.riOfrGrpg.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.riFeedGroup, this.riOfrGrpg });
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.Columns.AddRange(new GridColumn[] {
                column("Seq", "序号", 0, null),
                column("FeedGroup", "Feed组", 1, this.riFeedGroup),
                column("OfrGrpg", "报价组", 2, this.riOfrGrpg),
                column("Description", "描述", 3, null)});
            this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelButtons);
            this.Name = "AFiltersUI";
            this.Size = new System.Drawing.Size(600, 400);
            this.Load += new EventHandler(this.AFiltersUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private FlowLayoutPanel panelButtons;
        private GridControl gridControl1;
        private GridView gridView1;
        private RepositoryItemComboBox riFeedGroup;
        private RepositoryItemComboBox riOfrGrpg;
    }
}
