/*
 * Edits one group's scene rows, listed per pair, where each scene is either Auto, holding a start
 * and end time, or Manual, holding a Y/N flag. Init loads pairs and scenes from the group service
 * on a thread-pool thread, turns stored codes into display values and fills an untyped DataTable,
 * which a sorted DataView binds to the grid. Toolbar buttons add pairs or scenes to that table or
 * mark rows deleted, and grid events keep the Auto and Manual fields consistent and decide which
 * cells may be edited. Save checks every row, checks that each pair's Auto slots cover the whole
 * day, limits how often it runs, then sends the whole view as one batch and reloads. Work started
 * off the UI thread reaches the controls only through helpers that marshal with Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Utils;
using Ats.Model.Blender;
using Ats.Model.DataManager.StaticData;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition {
  public class ModelUI : UserControl {
    /// <summary>
    /// Group service that supplies pairs and scenes and takes the batch save; it must be set before
    /// Init runs.
    /// </summary>
    private IGroupBLLService iGroupBLLService;
    /// <summary>
    /// Group whose scenes are shown; Init does nothing while it is null or empty, and new rows and
    /// saved records take their group from it.
    /// </summary>
    private string groupId;
    /// <summary>
    /// Working copy of the scenes, rebuilt by each Init; every column is an untyped string column
    /// named after a ScnDefTbl property, and row states (Added, Modified, Deleted) are what
    /// isChange reports.
    /// </summary>
    private DataTable dataTable = null;
    /// <summary>
    /// View over dataTable that the grid binds to and that Save converts back into records; by
    /// default it leaves out rows marked Deleted, so deleted scenes are absent from the saved
    /// batch.
    /// </summary>
    private DataView dataView = null;
    /// <summary>
    /// Scenes as last loaded, with their codes already replaced by display values.
    /// </summary>
    private IList<ScnDefTbl> scnlist = new List<ScnDefTbl>();
    private IList<CcypairTbl> pairLt = null;
    /// <summary>
    /// Pairs whose flag is "1"; only these are offered by the Add Symbol dialog.
    /// </summary>
    private List<string> ltPair = new List<string>();
    private List<string> ltPair2 = new List<string>();

    private LanguageObject LOSceneNotEmpty = new LanguageObject("Scene Can't Be Empty", "场景不能为空");
    private LanguageObject LOSceneDscNotEmpty = new LanguageObject("SceneDescription Can't Be Empty", "场景描述不能为空");
    private LanguageObject LOErrorNotEmpty = new LanguageObject("Time Can't Be Empty", "时间不能为空");
    private LanguageObject LOErrorCompare = new LanguageObject("StartTime Must Smaller Than EndTime", "开始时间必须小于结束时间");
    private LanguageObject LOErrorSameTime = new LanguageObject("TimeSpan Overlap", "时间区间重叠");
    private LanguageObject LOErrorSpace = new LanguageObject("TimeSpan Interval", "时间区间有间隔");
    private LanguageObject LOErrorStrEnd = new LanguageObject("Incorrect StartTime Or EndTime", "时间跨度必须为一天");
    private LanguageObject LOErrorManual = new LanguageObject("There Can Be Only One Enabled Manual Scene", "只能有一个启用的Manual场景");
    private LanguageObject LOErrorManual2 = new LanguageObject("The Need For A Enabled Manual Scene", "需要有一个启用的Manual场景");

    /// <summary>
    /// Distinct pair names seen in the table, filled by btAddSymbol_ItemClick and again by
    /// checkTimeSpan, which then checks the time slots of each name in it.
    /// </summary>
    private IList<string> existlist = new List<string>();

    private LanguageObject LOModel = new LanguageObject("New Model", "新增场景");

    /// <summary>
    /// Scene names already used under selectPair, passed to the Add Scene dialog.
    /// </summary>
    private IList<String> existScene = new List<string>();
    private Dictionary<int, IList<GridColumn>> cellDic = new Dictionary<int, IList<GridColumn>>();
    /// <summary>
    /// Two-language message shown when a save is refused because the last one was under two seconds
    /// ago.
    /// </summary>
    private static readonly string[] refreshTip = new string[] { "Save rate too fast,Please Wait 2 Seconds", "保存频率过快，请等候2秒" };

    /// <summary>
    /// Row handle of the time cell last made editable, reset to -1 once EndEditing refreshes an
    /// Auto row.
    /// </summary>
    private int rowHandle = -1;
    /// <summary>
    /// Row handle of the Manual-flag cell last made editable, reset to -1 once EndEditing refreshes
    /// a Manual row.
    /// </summary>
    private int rowHandle2 = -1;
    /// <summary>
    /// Starts an hour in the past so the first save is never refused by SavePlugin.
    /// </summary>
    private DateTime lastRefreshPlugin = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));
    /// <summary>
    /// Set by InitTimeSpan when two Auto slots of one pair share a start time; checkTimeSpan reads
    /// it right after each call.
    /// </summary>
    private bool timeError = false;
    /// <summary>
    /// Pair of the row last clicked in the pair column; Add Scene attaches its new scene to this
    /// pair.
    /// </summary>
    private string selectPair;

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraBars.BarButtonItem btReset;
    private DevExpress.XtraBars.BarButtonItem btSave;
    private DevExpress.XtraBars.BarButtonItem btAddSymbol;
    private DevExpress.XtraBars.BarStaticItem barStaticItem1;
    private DevExpress.XtraBars.BarStaticItem barStaticItem2;
    private DevExpress.XtraBars.BarButtonItem btAddModel;
    private DevExpress.XtraBars.BarStaticItem barStaticItem3;
    private DevExpress.XtraBars.BarButtonItem btDelete;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn gcSymbol;
    private DevExpress.XtraGrid.Columns.GridColumn gcModel;
    private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
    private DevExpress.XtraGrid.Columns.GridColumn gcType;
    private DevExpress.XtraGrid.Columns.GridColumn gcManual;
    private DevExpress.XtraGrid.Columns.GridColumn gcStartTime;
    private DevExpress.XtraGrid.Columns.GridColumn gcEndTime;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbType;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbManual;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit timeEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextTime;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit;

    /// <summary>
    /// Gives the three cell editors empty context menus, so right-clicking inside an editor opens
    /// no menu.
    /// </summary>
    public ModelUI() {
      this.InitializeComponent();
      this.TextEdit.ContextMenu = new ContextMenu();
      this.TextTime.ContextMenu = new ContextMenu();
      this.timeEdit.ContextMenu = new ContextMenu();
    }

    public IGroupBLLService IGroupBLLService { get => this.iGroupBLLService; set => this.iGroupBLLService = value; }
    public String GroupId { get => this.groupId; set => this.groupId = value; }

    /// <summary>
    /// Reloads everything from the service. The buttons stay disabled and the wait cursor stays on
    /// until the background work ends, even if it fails, because the finally block restores them.
    /// Save also calls this from its own worker thread to show the stored result.
    /// </summary>
    public void Init() {
      if (!String.IsNullOrEmpty(this.groupId)) {
        this.setCursor(true);
        this.setBtnEnable(false);

        ThreadPoolHelper.QueueUserWorkItem((object o) => {
          try {
            this.pairLt = this.iGroupBLLService.GetPairs();
            this.bindPair();
            this.scnlist = this.iGroupBLLService.GetScnDefTblsByGroupId(this.groupId, "02");
            // Turns stored codes into display values: "0" becomes Manual, whose times are dropped,
            // and anything else becomes Auto, whose manual flag is dropped, so each row keeps only
            // the fields its type uses.
            foreach (ScnDefTbl scn in this.scnlist)
              if (scn.AutoChgScnInd == "0") {
                scn.AutoChgScnInd = "Manual";
                scn.Sttm = null;
                scn.Edtm = null;
              } else {
                scn.AutoChgScnInd = "Auto";
                scn.Strusind = null;
              }

            this.dataTable = new DataTable();
            // Builds one column per ScnDefTbl property name; Contains skips a name that appears
            // twice, since adding a duplicate column would throw.
            foreach (PropertyInfo p in typeof(ScnDefTbl).GetProperties()) {
              DataColumn column = new DataColumn(p.Name);
              if (!this.dataTable.Columns.Contains(p.Name))
                this.dataTable.Columns.Add(column);
            }

            foreach (ScnDefTbl tbl in this.scnlist) {
              DataRow dataRow = this.dataTable.NewRow();
              dataRow["AutoChgScnInd"] = tbl.AutoChgScnInd;
              dataRow["CcypairEngshtnm"] = tbl.CcypairEngshtnm;
              dataRow["Dsc"] = tbl.Dsc;
              // getTime shows a stored time such as "093000" as "09:30"; a missing or too-short
              // value becomes an empty string.
              dataRow["Edtm"] = this.getTime(tbl.Edtm);
              dataRow["OfrGrpgId"] = tbl.OfrGrpgId;
              dataRow["ScnId"] = tbl.ScnId;
              dataRow["ScnNm"] = tbl.ScnNm;
              // The stored flag "1" is shown as Y and any other non-empty value as N; an empty
              // flag, which Auto rows always have after the mapping above, leaves the cell DBNull.
              if (!string.IsNullOrEmpty(tbl.Strusind))
                dataRow["Strusind"] = (tbl.Strusind == "1" ? "Y" : "N");

              dataRow["Sttm"] = this.getTime(tbl.Sttm);
              this.dataTable.BeginLoadData();
              this.dataTable.Rows.Add(dataRow);
              this.dataTable.EndLoadData();
              // Marks each loaded row Unchanged, so isChange reports only edits made after
              // loading.
              this.dataTable.AcceptChanges();
            }

            this.dataView = new DataView(this.dataTable);
            this.refreshGridControl();
          } catch (Exception ex) {
            LogHelper.Error(ex.Message);
          } finally {
            this.setBtnEnable(true);
            this.setCursor(false);
          }
        });
      }
    }
    /// <summary>
    /// Binds dataView to the grid on the UI thread, re-entering itself through Invoke when called
    /// from a worker. It returns early once the control is disposed or has no handle, because
    /// Invoke would fail then.
    /// </summary>
    private void refreshGridControl() {
      if ((this.IsDisposed || !this.IsHandleCreated)) return;

      try {
        if (this.InvokeRequired) {
          Simple d = new Simple(this.refreshGridControl);
          this.Invoke(d);
        } else {
          CheckThread.EnsureMainGuiThread();
          // The default sort is set only when the view has none. Pair ascending, then type
          // descending puts Manual before Auto (M sorts after A), then start time ascending;
          // zero-padded "HH:mm" strings sort in time order, so "09:30" comes before "13:00".
          if (string.IsNullOrEmpty(this.dataView.Sort))
            this.dataView.Sort = "CcypairEngshtnm ASC, AutoChgScnInd DESC,Sttm ASC";

          this.gridControl1.DataSource = this.dataView;
          this.gridControl1.RefreshDataSource();
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }
    /// <summary>
    /// Unbinds the grid before a save reloads the table, so the grid is not bound while the worker
    /// rebuilds it.
    /// </summary>
    private void setGridControlNull() {
      if (this.InvokeRequired) {
        Simple d = new Simple(this.setGridControlNull);
        this.Invoke(d);
      } else {
        CheckThread.EnsureMainGuiThread();
        this.gridControl1.DataSource = null;
        this.gridControl1.RefreshDataSource();
      }
    }
    /// <summary>
    /// Fills ltPair with every pair name and ltPair2 with the names whose flag is "1"; it runs on
    /// the UI thread because it is called from Init's worker.
    /// </summary>
    private void bindPair() {
      if (this.InvokeRequired) {
        Simple d = new Simple(this.bindPair);
        this.Invoke(d);
      } else {
        CheckThread.EnsureMainGuiThread();
        foreach (CcypairTbl tbl in this.pairLt) {
          if (tbl.Strusind == "1") ltPair2.Add(tbl.CcypairEngshtnm);
          this.ltPair.Add(tbl.CcypairEngshtnm);
        }
      }
    }


    /// <summary>
    /// A single left click on a data row first disables both Add Scene and Delete, then enables Add
    /// Scene only when the click is in the pair column, remembering that row's pair in selectPair,
    /// and Delete only when it is in the scene-name column.
    /// </summary>
    private void gridView1_MouseDown(object sender, MouseEventArgs e) {
      try {
        if (e.Button == MouseButtons.Left && e.Clicks == 1) {
          GridHitInfo info = this.gridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
          if (info.InRow && info.RowHandle >= 0) {
            this.setAddScene(false);
            this.setDelete(false);

            if (info.Column == this.gridView1.Columns["CcypairEngshtnm"]) {
              this.setAddScene(true);
              if (this.dataView[info.RowHandle] != null) {
                if (this.dataView[info.RowHandle]["CcypairEngshtnm"] != null) {
                  this.selectPair = this.dataView[info.RowHandle]["CcypairEngshtnm"] as string;
                }
              }
            }

            if (info.Column == this.gridView1.Columns["ScnNm"]) {
              this.setDelete(true);
            }
          }
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }
    private void setAddScene(bool flag) {
      if (this.InvokeRequired) {
        SimpleB d = new SimpleB(this.setAddScene);
        this.Invoke(d, new object[] { flag });
      } else {
        CheckThread.EnsureMainGuiThread();
        this.btAddModel.Enabled = flag;
        this.btAddModel.Refresh();
      }
    }
    private void setDelete(bool flag) {
      if (this.InvokeRequired) {
        SimpleB d = new SimpleB(this.setDelete);
        this.Invoke(d, new object[] { flag });
      } else {
        CheckThread.EnsureMainGuiThread();
        this.btDelete.Enabled = flag;
        this.btDelete.Refresh();
      }
    }
    /// <summary>
    /// Opens the Add Symbol dialog with the selectable pairs and the pairs already present,
    /// skipping deleted rows. If a pair is chosen, it adds a row that holds only the group and the
    /// pair; Add Scene later fills that row's empty scene name.
    /// </summary>
    private void btAddSymbol_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      this.gridView1.FocusedColumn = this.gcSymbol;

      AddSymbol win = new AddSymbol();
      win.InitPair(this.ltPair2);

      this.existlist.Clear();
      if (this.dataTable != null) {
        foreach (DataRow row in this.dataTable.Rows) {
          if (!row.RowState.Equals(DataRowState.Deleted)) {
            if (row["CcypairEngshtnm"] != null) {
              string pair = row["CcypairEngshtnm"]?.ToString() ?? "";
              if (!existlist.Contains(pair)) {
                existlist.Add(pair);
              }
            }
          }
        }
      }
      win.PairExist = existlist;

      win.ShowDialog();
      // An empty ItemText means the dialog was closed without a choice, so the table is left
      // unchanged.
      if (!String.IsNullOrEmpty(win.ItemText)) {
        lock (this.dataTable) {
          DataRow dataRow = this.dataTable.NewRow();
          dataRow["OfrGrpgId"] = this.groupId;
          dataRow["CcypairEngshtnm"] = win.ItemText ?? "";
          this.dataTable.BeginLoadData();
          this.dataTable.Rows.Add(dataRow);
          this.dataTable.EndLoadData();
        }
        this.refreshGridControl();
      }
    }

    /// <summary>
    /// For the pair column, the display text is the cell's string value whenever that value is a
    /// non-empty string.
    /// </summary>
    private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
      if (e.CellValue != null && this.gcSymbol != null) {
        if (e.Column.Equals(this.gcSymbol)) {
          if (!string.IsNullOrEmpty(e.CellValue as string)) {
            e.DisplayText = e.CellValue as string;
          }
        }
      }
    }

    private void refreshGridView() {
      if (this.InvokeRequired) {
        Simple d = new Simple(this.refreshGridView);
        this.Invoke(d);
      } else {
        CheckThread.EnsureMainGuiThread();
        this.gridView1.RefreshData();
      }
    }

    /// <summary>
    /// Opens the Add Scene dialog for selectPair, passing the scene names that pair already uses. A
    /// result needs both a short name and a description; otherwise nothing changes.
    /// </summary>
    private void btAddModel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      try {
        AddScene win = new AddScene();
        win.Text = this.LOModel.DisplayCaption;

        this.existScene.Clear();
        foreach (DataRow row in this.dataTable.Rows) {
          if (!(row.RowState == DataRowState.Deleted)) {
            string scn = row["ScnNm"]?.ToString() ?? "";
            if (!this.existScene.Contains(scn)) {
              string pair = row["CcypairEngshtnm"]?.ToString() ?? "";
              if (pair == this.selectPair) {
                existScene.Add(scn);
              }
            }
          }
        }
        win.SceneExist = existScene;
        win.ShowDialog();
        if (!string.IsNullOrEmpty(win.ShortName) && !string.IsNullOrEmpty(win.Description)) {
          bool updated = false;
          // A row of this pair with no scene name yet, such as one just made by Add Symbol,
          // receives the new scene first, so adding the first scene to a pair does not leave an
          // empty row behind.
          foreach (DataRow row in this.dataTable.Rows) {
            if (!row.RowState.Equals(DataRowState.Deleted)) {
              string pair = row["CcypairEngshtnm"]?.ToString() ?? "";
              if (pair == selectPair) {
                string scn = row["ScnNm"]?.ToString() ?? "";
                if (string.IsNullOrEmpty(scn)) {
                  row["ScnNm"] = win.ShortName;
                  row["Dsc"] = win.Description;
                  // A dialog Type of 0 means Auto; any other value means Manual, which starts with
                  // flag N so it cannot conflict with the pair's enabled Manual scene.
                  row["AutoChgScnInd"] = win.Type == 0 ? "Auto" : "Manual";
                  if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
                    row["Strusind"] = "N";
                  }
                  updated = true;
                  break;
                }
              }
            }
          }

          // When the pair has no empty row, the scene becomes a new Added row.
          if (!updated) {
            DataRow dataRow = this.dataTable.NewRow();
            dataRow["OfrGrpgId"] = this.groupId;
            dataRow["CcypairEngshtnm"] = selectPair;
            dataRow["ScnNm"] = win.ShortName;
            dataRow["Dsc"] = win.Description;
            dataRow["AutoChgScnInd"] = win.Type == 0 ? "Auto" : "Manual";
            if ((dataRow["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
              dataRow["Strusind"] = "N";
            }
            this.dataTable.BeginLoadData();
            this.dataTable.Rows.Add(dataRow);
            this.dataTable.EndLoadData();
          }
          this.refreshGridControl();
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }

    /// <summary>
    /// Runs after a cell edit and acts on the first selected row. Changing the type to Manual
    /// clears both times and sets the flag to N; changing it to Auto clears the flag. Changing the
    /// Manual flag passes the row to setManual.
    /// </summary>
    private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e) {

      int[] numArray = this.gridView1.GetSelectedRows();
      if ((numArray != null) && (numArray.Length != 0)) {
        int index = numArray[0];
        if (e.Column.Equals(this.gcType)) {
          if (this.gridView1.GetRow(index) is DataRowView) {
            DataRow row = (this.gridView1.GetRow(index) as DataRowView).Row;
            if (row != null) {
              if (!string.IsNullOrEmpty(row["AutoChgScnInd"] as string)) {
                if ((row["AutoChgScnInd"] as string) == "Manual") {
                  row["Sttm"] = null;
                  row["Edtm"] = null;
                  row["Strusind"] = "N";
                  this.gridView1.RefreshRowCell(e.RowHandle, e.Column);
                }
              }
              if (!string.IsNullOrEmpty(row["AutoChgScnInd"] as string)) {
                if ((row["AutoChgScnInd"] as string) == "Auto") {
                  row["Strusind"] = null;
                  this.gridView1.RefreshRowCell(e.RowHandle, e.Column);
                }
              }
            }
            this.refreshGridControl();
          }
        }
        if (e.Column.Equals(this.gcManual)) {
          this.setManual(index);
        }
      }
    }
    /// <summary>
    /// When this row's flag has just been set to Y, every other Manual row of the same pair with a
    /// different scene name is set to N. Example: pair rows M1=Y and M2=N; setting M2 to Y turns M1
    /// to N, keeping one enabled Manual scene per pair.
    /// </summary>
    private void setManual(int index) {
      try {
        if (this.gridView1.GetRow(index) is DataRowView) {
          DataRow row = (this.gridView1.GetRow(index) as DataRowView).Row;
          if ((row["Strusind"]?.ToString() ?? "") == "Y") {
            foreach (DataRow curr in this.dataTable.Rows) {
              if (!curr.RowState.Equals(DataRowState.Deleted)) {
                if ((curr["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
                  if ((curr["CcypairEngshtnm"]?.ToString() ?? "") == (row["CcypairEngshtnm"]?.ToString() ?? "")) {
                    if ((curr["ScnNm"]?.ToString() ?? "") != (row["ScnNm"]?.ToString() ?? "")) {
                      if ((curr["Strusind"]?.ToString() ?? "") != "N") {
                        curr["Strusind"] = "N";
                      }
                    }
                  }

                }
              }
            }
          }
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }

    }
    /// <summary>
    /// A click may open a time or flag cell for editing; BeginEditing decides from the focused
    /// column and the row's type.
    /// </summary>
    private void gridView1_Click(object sender, EventArgs e) {
      this.BeginEditing();
    }
    /// <summary>
    /// AllowEdit is a setting of the whole column, so it is switched on only for the clicked cell's
    /// type: time columns for Auto rows and the flag column for Manual rows. EndEditing switches it
    /// off again when focus moves.
    /// </summary>
    private void BeginEditing() {
      try {
        GridColumn focusedColumn = this.gridView1.FocusedColumn;
        if (focusedColumn != null) {
          if (focusedColumn.Equals(this.gcStartTime) || focusedColumn.Equals(this.gcEndTime)) {
            int[] numArray = this.gridView1.GetSelectedRows();
            if ((numArray != null) && (numArray.Length != 0)) {
              int num = numArray[0];
              this.rowHandle = num;
              if (this.gridView1.GetRow(num) is DataRowView) {
                DataRow row = (this.gridView1.GetRow(num) as DataRowView).Row;
                if (row != null) {
                  if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Auto") {
                    focusedColumn.OptionsColumn.AllowEdit = true;
                  }

                }
              }


            }
          }
          if (focusedColumn != null) {
            if (focusedColumn.Equals(this.gcManual)) {
              int[] numArray = this.gridView1.GetSelectedRows();
              if ((numArray != null) && (numArray.Length != 0)) {
                int num = numArray[0];
                this.rowHandle2 = num;
                if (this.gridView1.GetRow(num) is DataRowView) {
                  DataRow row = (this.gridView1.GetRow(num) as DataRowView).Row;
                  if (row != null) {
                    if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
                      focusedColumn.OptionsColumn.AllowEdit = true;
                    }

                  }
                }
              }
            }
          }
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }
    /// <summary>
    /// Locks the focused time or flag column again and redraws the cell it was opened for. Focus
    /// changes call it, and so does Save through the focus changes it makes.
    /// </summary>
    private void EndEditing() {
      try {
        GridColumn focusedColumn = this.gridView1.FocusedColumn;
        if (focusedColumn != null) {
          if (focusedColumn.Equals(this.gcStartTime) || focusedColumn.Equals(this.gcEndTime)) {
            focusedColumn.OptionsColumn.AllowEdit = false;
            int[] numArray = this.gridView1.GetSelectedRows();
            if ((numArray != null) && (numArray.Length != 0)) {
              int num = numArray[0];
              this.rowHandle = num;
              if (this.gridView1.GetRow(num) is DataRowView) {
                DataRow row = (this.gridView1.GetRow(num) as DataRowView).Row;
                if (row != null) {
                  if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Auto") {
                    this.gridView1.RefreshRowCell(this.rowHandle, focusedColumn);
                    this.rowHandle = -1;
                  }

                }
              }
            }
          }
          if (focusedColumn != null) {
            if (focusedColumn.Equals(this.gcManual)) {
              focusedColumn.OptionsColumn.AllowEdit = false;
              int[] numArray = this.gridView1.GetSelectedRows();
              if ((numArray != null) && (numArray.Length != 0)) {
                int num = numArray[0];
                this.rowHandle2 = num;
                if (this.gridView1.GetRow(num) is DataRowView) {
                  DataRow row = (this.gridView1.GetRow(num) as DataRowView).Row;
                  if (row != null) {
                    if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
                      this.gridView1.RefreshRowCell(this.rowHandle2, focusedColumn);
                      this.rowHandle2 = -1;
                    }

                  }
                }
              }
            }
          }
        }

      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }

    private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
      this.EndEditing();
    }

    private void gridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
      this.EndEditing();
    }

    /// <summary>
    /// After confirmation, marks the first selected row Deleted. The row stays in dataTable, so
    /// isChange reports it, but the view and the saved batch no longer contain it.
    /// </summary>
    private void btDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

      DialogResult dialogResult = MsgBox.InfoMsgBox("Warning", new string[] { "Whether you need to delete?", "是否需要删除？" }, MessageBoxButtons.OKCancel);
      if (dialogResult == DialogResult.OK) {
        int[] numArray = this.gridView1.GetSelectedRows();
        if (numArray != null && numArray.Length > 0) {
          int num = numArray[0];
          if (this.gridView1.GetRow(num) is DataRowView) {
            DataRow row = (this.gridView1.GetRow(num) as DataRowView).Row;
            row.Delete();
            this.refreshGridControl();
          }
        }

      }

      // Delete stays enabled only while rows remain selected.
      if (this.gridView1.GetSelectedRows().Length == 0) {
        this.setDelete(false);
      }
    }

    /// <summary>
    /// Save in three stages: checks on each row, then checks on the time slots of each pair, then
    /// the rate limit, then a background batch save followed by a reload. Any failed check shows a
    /// message and returns without saving.
    /// </summary>
    private void btSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      try {

        // Moving focus to the scene-name column and then to a neighbouring row and back raises the
        // focus-change events, so EndEditing runs and locks any open time or flag cell before the
        // rows are read. With one row nothing moves, because the handle is 0.
        this.gridView1.FocusedColumn = this.gcModel;
        int num = this.gridView1.FocusedRowHandle;
        int count = this.dataTable.Rows.Count;
        if (num <= count - 1) {
          if (num == count - 1) {
            if (num > 0) {
              this.gridView1.FocusedRowHandle = num - 1;
            }
          } else {
            this.gridView1.FocusedRowHandle = num + 1;
          }
          this.gridView1.FocusedRowHandle = num;
        }
        foreach (DataRow row in dataTable.Rows) {
          if (!(row.RowState == DataRowState.Deleted)) {
            if (string.IsNullOrEmpty(row["ScnNm"] as string)) {
              MsgBox.InfoMsgBox(row["CcypairEngshtnm"]?.ToString() + ": " + this.LOSceneNotEmpty.DisplayCaption);
              return;
            }
            if (string.IsNullOrEmpty(row["Dsc"] as string)) {
              MsgBox.InfoMsgBox(row["CcypairEngshtnm"]?.ToString() + ": " + this.LOSceneDscNotEmpty.DisplayCaption);
              return;
            }
            // An Auto row needs both times as non-empty text. "09:30" parses as 930 and "17:00" as
            // 1700; a start that is not below the end, such as 10:00 to 09:00, is refused.
            if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Auto") {
              if ((row.IsNull("Sttm")) || (row.IsNull("Edtm"))) {
                MsgBox.InfoMsgBox(row["CcypairEngshtnm"]?.ToString() + ": " + this.LOErrorNotEmpty.DisplayCaption);
                return;
              }
              if (string.IsNullOrEmpty(row["Sttm"] as string) || string.IsNullOrEmpty(row["Edtm"] as string)) {
                MsgBox.InfoMsgBox(row["CcypairEngshtnm"]?.ToString() + ": " + this.LOErrorNotEmpty.DisplayCaption);
                return;
              }
              int begin = int.Parse(row["Sttm"].ToString().Replace(":", ""));
              int end = int.Parse(row["Edtm"].ToString().Replace(":", ""));
              if (begin >= end) {
                MsgBox.InfoMsgBox(row["CcypairEngshtnm"]?.ToString() + ": " + this.LOErrorCompare.DisplayCaption);
                return;
              }
            }
            // A Manual row flagged Y is refused if another Manual scene of the same pair is also
            // Y, and a row flagged N is refused if no other Manual scene of that pair is Y.
            // Together these require exactly one enabled Manual scene per pair that has Manual
            // scenes.
            if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
              if ((row["Strusind"]?.ToString() ?? "") == "Y") {
                foreach (DataRow curr in this.dataTable.Rows) {
                  if (!curr.RowState.Equals(DataRowState.Deleted)) {
                    if ((curr["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
                      if ((curr["CcypairEngshtnm"]?.ToString() ?? "") == (row["CcypairEngshtnm"]?.ToString() ?? "")) {
                        if ((curr["ScnNm"]?.ToString() ?? "") != (row["ScnNm"]?.ToString() ?? "")) {
                          if ((curr["Strusind"]?.ToString() ?? "") == "Y") {
                            MsgBox.InfoMsgBox(row["CcypairEngshtnm"]?.ToString() + ": " + this.LOErrorManual.DisplayCaption);
                            return;
                          }
                        }
                      }
                    }
                  }
                }
              } else {
                if ((row["Strusind"]?.ToString() ?? "") == "N") {
                  bool exist = false;
                  foreach (DataRow curr in this.dataTable.Rows) {
                    if (!curr.RowState.Equals(DataRowState.Deleted)) {
                      if ((curr["AutoChgScnInd"]?.ToString() ?? "") == "Manual") {
                        if ((curr["CcypairEngshtnm"]?.ToString() ?? "") == (row["CcypairEngshtnm"]?.ToString() ?? "")) {
                          if ((curr["ScnNm"]?.ToString() ?? "") != (row["ScnNm"]?.ToString() ?? "")) {
                            if ((curr["Strusind"]?.ToString() ?? "") == "Y") {
                              exist = true;
                              break;
                            }
                          }
                        }
                      }
                    }
                  }
                  if (!exist) {
                    MsgBox.InfoMsgBox(row["CcypairEngshtnm"]?.ToString() + ": " + this.LOErrorManual2.DisplayCaption);
                    return;
                  }
                }
              }
            }
          }
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }

      // checkTimeSpan and SavePlugin both return true to refuse, so the save goes on only when
      // both return false; the rate check comes after the slot check, so a refused slot check does
      // not start the two-second wait.
      if (!this.checkTimeSpan()) {
        if (!this.SavePlugin()) {
          this.setCursor(true);
          // The service call runs on a thread-pool thread, so the grid is unbound and the buttons
          // are disabled through the marshalling helpers. Init then reloads the table from the
          // service.
          ThreadPoolHelper.QueueUserWorkItem((object o) => {
            try {
              this.setBtnEnable(false);
              this.setGridControlNull();
              List<ScnDefTbl> list = ConvertToList(this.dataView);
              this.IGroupBLLService.SaveBatch_ScnDefTbl(list, this.GroupId, "02");

              this.Init();
            } catch (Exception ex) {
              LogHelper.Error(ex);
            } finally {
              this.setCursor(false);
              this.setBtnEnable(true);
            }
          });
        }
      }
    }

    /// <summary>
    /// Turns each row of the view back into a record. Manual becomes "0" with flag Y as "1" and N
    /// as "0"; Auto becomes "1" with its times, where "09:30" becomes "093000". A row that fails is
    /// logged and left out, and the others are still returned.
    /// </summary>
    private List<ScnDefTbl> ConvertToList(DataView view) {
      List<ScnDefTbl> list = new List<ScnDefTbl>();
      if (view != null && view.Count > 0) {
        for (int i = 0; i < view.Count; i++) {
          try {
            if (view[i] != null) {
              ScnDefTbl scn = new ScnDefTbl();
              scn.ScnId = view[i]["ScnId"]?.ToString() ?? "";
              scn.CcypairEngshtnm = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
              scn.Dsc = view[i]["Dsc"]?.ToString() ?? "";
              scn.OfrGrpgId = this.groupId;
              scn.ScnNm = view[i]["ScnNm"]?.ToString() ?? "";

              string type = view[i]["AutoChgScnInd"]?.ToString() ?? "";
              if (type == "Manual") {
                scn.AutoChgScnInd = "0";
                scn.Strusind = (view[i]["Strusind"]?.ToString() ?? "") == "Y" ? "1" : "0";
              } else {
                scn.AutoChgScnInd = "1";
                scn.Sttm = saveTime(view[i]["Sttm"]?.ToString() ?? "");
                scn.Edtm = saveTime(view[i]["Edtm"]?.ToString() ?? "");
              }

              scn.ScnTpcd = "02";
              list.Add(scn);

            }
          } catch (Exception ex) {
            LogHelper.Error(ex.Message);
          }
        }
      }
      return list;
    }
    private void afterSave() {
      try {
        this.pairLt = this.iGroupBLLService.GetPairs();
        this.bindPair();
        this.scnlist = this.iGroupBLLService.GetScnDefTblsByGroupId(this.groupId, "02");
        foreach (ScnDefTbl scn in this.scnlist)
          if (scn.AutoChgScnInd == "0") {
            scn.AutoChgScnInd = "Manual";
            scn.Sttm = null;
            scn.Edtm = null;
          } else {
            scn.AutoChgScnInd = "Auto";
            scn.Strusind = null;
          }

        lock (this.dataTable) {
          this.dataTable.Clear();
          foreach (ScnDefTbl tbl in this.scnlist) {
            DataRow dataRow = this.dataTable.NewRow();
            dataRow["AutoChgScnInd"] = tbl.AutoChgScnInd;
            dataRow["CcypairEngshtnm"] = tbl.CcypairEngshtnm;
            dataRow["Dsc"] = tbl.Dsc;
            dataRow["Edtm"] = this.getTime(tbl.Edtm);
            dataRow["OfrGrpgId"] = tbl.OfrGrpgId;
            dataRow["ScnId"] = tbl.ScnId;
            dataRow["ScnNm"] = tbl.ScnNm;
            if (!string.IsNullOrEmpty(tbl.Strusind))
              dataRow["Strusind"] = (tbl.Strusind == "1" ? "Y" : "N");

            dataRow["Sttm"] = this.getTime(tbl.Sttm);
            this.dataTable.BeginLoadData();
            this.dataTable.Rows.Add(dataRow);
            this.dataTable.EndLoadData();
          }
          this.dataTable.AcceptChanges();
          this.dataView = new DataView(this.dataTable);
        }
        this.refreshGridControl();

      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      } finally {
        this.setBtnEnable(true);
        this.setCursor(false);
      }
    }
    /// <summary>
    /// Returns true to refuse the save when the last accepted save was two seconds ago or less, and
    /// shows the wait message; otherwise it records now as the last save and returns false.
    /// </summary>
    private bool SavePlugin() {
      bool flag = false;
      DateTime now = DateTime.Now;
      if ((now - this.lastRefreshPlugin).TotalSeconds > 2) {
        this.lastRefreshPlugin = now;
      } else {
        flag = true;
        MsgBox.InfoMsgBox("Info", ModelUI.refreshTip);
      }
      return flag;
    }
    private void AddView(DataView view) {
      try {
        for (int i = 0; i < view.Count; i++) {
          ScnDefTbl scn = new ScnDefTbl();
          scn.CcypairEngshtnm = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
          scn.Dsc = view[i]["Dsc"]?.ToString() ?? "";
          scn.OfrGrpgId = this.groupId;
          scn.ScnNm = view[i]["ScnNm"]?.ToString() ?? "";

          string type = view[i]["AutoChgScnInd"]?.ToString() ?? "";
          if (type == "Manual") {
            scn.AutoChgScnInd = "0";
            scn.Strusind = (view[i]["Strusind"]?.ToString() ?? "") == "Y" ? "1" : "0";
          } else {
            scn.AutoChgScnInd = "1";
            scn.Sttm = saveTime(view[i]["Sttm"]?.ToString() ?? "");
            scn.Edtm = saveTime(view[i]["Edtm"]?.ToString() ?? "");
          }

          scn.ScnTpcd = "02";
          iGroupBLLService.Insert_ScnDefTbl(scn);
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }
    private void DeleteView(DataView view) {
      try {
        for (int i = 0; i < view.Count; i++) {
          ScnDefTbl scn = new ScnDefTbl();
          scn.OfrGrpgId = this.groupId;
          scn.CcypairEngshtnm = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
          scn.ScnNm = view[i]["ScnNm"]?.ToString() ?? "";
          scn.ScnTpcd = "02";
          bool flag = this.iGroupBLLService.Delete_ScnDefTbl(scn);
          if (flag) {
            IList<ScnDefTbl> scnLt = this.iGroupBLLService.GetScnDefTblByParams(scn.OfrGrpgId, scn.CcypairEngshtnm, "", "02");
            if (scnLt.Count == 0) {
              this.iGroupBLLService.Delete_OtptDataCfgTbl(scn.CcypairEngshtnm, scn.OfrGrpgId);

            }
          }
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }
    private void UpdateView(DataView view) {
      try {
        for (int i = 0; i < view.Count; i++) {
          string pair = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
          string scn = view[i]["ScnNm"]?.ToString() ?? "";
          IList<ScnDefTbl> scnLt = this.iGroupBLLService.GetScnDefTblByParams(this.groupId, pair, (scn), "02");
          if (scnLt != null && scnLt.Count > 0) {
            ScnDefTbl scnDefTbl = scnLt[0];
            scnDefTbl.Dsc = view[i]["Dsc"]?.ToString() ?? "";
            string type = view[i]["AutoChgScnInd"]?.ToString() ?? "";
            if (type == "Manual") {
              scnDefTbl.AutoChgScnInd = "0";
              scnDefTbl.Strusind = (view[i]["Strusind"]?.ToString() ?? "") == "Y" ? "1" : "0";
            } else {
              scnDefTbl.AutoChgScnInd = "1";
              scnDefTbl.Sttm = saveTime(view[i]["Sttm"]?.ToString() ?? "");
              scnDefTbl.Edtm = saveTime(view[i]["Edtm"]?.ToString() ?? "");
            }

            iGroupBLLService.Update_ScnDefTbl(scnDefTbl);
          }
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
    }
    /// <summary>
    /// Returns true after the first problem it reports. For each pair, the Auto slots sorted by
    /// start must begin at "00:00" and end at "24:00", and each slot must end where the next one
    /// starts. Example: 00:00–12:00 and 13:00–24:00 gives 1300 − 1200 = 100, a gap; 00:00–13:00 and
    /// 12:00–24:00 gives −100, an overlap; 00:00–12:00 and 12:00–24:00 gives 0 and passes.
    /// </summary>
    private bool checkTimeSpan() {

      bool flag = false;
      try {

        foreach (DataRow row in this.dataTable.Rows) {
          if (!(row.RowState == DataRowState.Deleted)) {
            string pair = row["CcypairEngshtnm"]?.ToString() ?? "";
            if (!this.existlist.Contains(pair)) {
              this.existlist.Add(pair);
            }
          }
        }

        foreach (string pair in this.existlist) {
          Dictionary<int, string[]> dic;
          dic = this.InitTimeSpan(pair);
          if (!this.timeError) {
            // A pair with no Auto slots, for example one with only Manual scenes, passes without
            // any slot check.
            if (dic.Count > 0) {
              List<int> list = new List<int>();
              list.Clear();
              foreach (int i in dic.Keys) {
                list.Add(i);
              }
              list.Sort();

              if (dic[list[0]][0] != "00:00" || dic[list[list.Count - 1]][1] != "24:00") {
                MsgBox.InfoMsgBox(pair + ": " + this.LOErrorStrEnd.DisplayCaption);
                flag = true;
                return flag;
              }
              for (int i = 0; i < list.Count - 1; i++) {
                int end = int.Parse(dic[list[i]][1].Replace(":", ""));
                int begin = int.Parse(dic[list[i + 1]][0].Replace(":", ""));
                int result = begin - end;
                if (result > 0) {
                  MsgBox.InfoMsgBox(pair + ": " + this.LOErrorSpace.DisplayCaption);
                  flag = true;
                  return flag;
                } else if (result < 0) {
                  MsgBox.InfoMsgBox(pair + ": " + this.LOErrorSameTime.DisplayCaption);
                  flag = true;
                  return flag;
                }
              }
            }
          } else {
            flag = true;
            return flag;
          }
        }


      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
      return flag;
    }


    /// <summary>
    /// Keeps the first four characters as "HH:mm", so "093000" gives "09:30"; a value shorter than
    /// four characters gives an empty string.
    /// </summary>
    private string getTime(string temp) {
      string result = "";
      if (!String.IsNullOrEmpty(temp)) {
        if (temp.Length >= 4) {
          result = temp.Substring(0, 2) + ":" + temp.Substring(2, 2);
        }
      }
      return result;
    }
    /// <summary>
    /// The reverse of getTime: removes the colon and appends seconds, so "09:30" gives "093000" and
    /// an empty value stays empty.
    /// </summary>
    private string saveTime(string temp) {
      string result = "";
      if (!String.IsNullOrEmpty(temp)) {
        result = temp.Replace(":", "") + "00";
      }
      return result;
    }
    /// <summary>
    /// Collects one pair's Auto rows that have both times, keyed by start time as a number ("09:30"
    /// gives 930). Two slots with the same start are reported as an overlap: timeError is set and
    /// an empty dictionary is returned, which checkTimeSpan treats as a failed check.
    /// </summary>
    private Dictionary<int, string[]> InitTimeSpan(string pair) {
      this.timeError = false;

      Dictionary<int, string[]> dic = new Dictionary<int, string[]>();
      dic.Clear();
      try {
        foreach (DataRow row in this.dataTable.Rows) {
          if (!(row.RowState == DataRowState.Deleted)) {
            if (((row["CcypairEngshtnm"]?.ToString() ?? "")).Equals(pair)) if ((row["AutoChgScnInd"]?.ToString() ?? "") == "Auto" && !row.IsNull("Sttm") && !row.IsNull("Edtm")) {
                string[] k = new string[2];
                k[0] = row["Sttm"]?.ToString() ?? "";
                k[1] = row["Edtm"]?.ToString() ?? "";
                int i = int.Parse(k[0].Replace(":", ""));
                if (dic.Keys.Contains(i)) {
                  MsgBox.InfoMsgBox(pair + ": " + this.LOErrorSameTime.DisplayCaption);
                  this.timeError = true;
                  dic.Clear();
                  return dic;
                }
                dic.Add(i, k);
              }
          }
        }
      } catch (Exception ex) {
        LogHelper.Error(ex.Message);
      }
      return dic;
    }

    /// <summary>
    /// Discards every unsaved edit by reloading from the service.
    /// </summary>
    private void btReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      this.Init();
    }

    /// <summary>
    /// True when any row was added, edited or marked deleted since the last load; false when
    /// nothing is loaded.
    /// </summary>
    public bool isChange() {
      bool flag = false;
      if (this.dataTable != null) {
        foreach (DataRow curr in this.dataTable.Rows) {
          if (!(curr.RowState.Equals(DataRowState.Unchanged))) {
            return true;
          }
        }
      }
      return flag;
    }
    /// <summary>
    /// Shows the wait cursor while background work runs, marshalling to the UI thread when needed.
    /// </summary>
    private void setCursor(bool flag) {
      if (this.InvokeRequired) {
        SimpleBool d = new SimpleBool(this.setCursor);
        this.Invoke(d, new object[] { flag });
      } else {
        CheckThread.EnsureMainGuiThread();
        if (flag) {
          this.Cursor = Cursors.WaitCursor;
        } else {
          this.Cursor = Cursors.Default;
        }
      }
    }
    /// <summary>
    /// Enables or disables Save and Reset together, so neither can start while a load or save is
    /// running.
    /// </summary>
    private void setBtnEnable(bool flag) {
      if (this.InvokeRequired) {
        SimpleBool d = new SimpleBool(this.setBtnEnable);
        this.Invoke(d, new object[] { flag });
      } else {
        CheckThread.EnsureMainGuiThread();
        this.btSave.Enabled = flag;
        this.btReset.Enabled = flag;
      }
    }


    /// <summary>
    /// Disposes the designer's component container, which owns the bar manager and the image
    /// collection, before the base control disposes itself.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && this.components != null) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup: a top toolbar with Save, Reset, Add Symbol, Add Scene and Delete, where Add
    /// Scene and Delete start disabled, and a grid with seven columns bound by field name to the
    /// scene columns. The pair and scene-name columns are never editable, and the type and flag
    /// columns use drop-downs that open on double-click and allow no typing. Cell merging is on
    /// only for the pair column, so a pair name is shown once across its rows. Every grid and
    /// toolbar event handler above is attached here.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelUI));
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.btSave = new DevExpress.XtraBars.BarButtonItem();
      this.btReset = new DevExpress.XtraBars.BarButtonItem();
      this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
      this.btAddSymbol = new DevExpress.XtraBars.BarButtonItem();
      this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
      this.btAddModel = new DevExpress.XtraBars.BarButtonItem();
      this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
      this.btDelete = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
      this.gridControl1 = new DevExpress.XtraGrid.GridControl();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gcSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcModel = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.TextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.cbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.gcManual = new DevExpress.XtraGrid.Columns.GridColumn();
      this.cbManual = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.gcStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
      this.TextTime = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gcEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
      this.timeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbManual)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.timeEdit)).BeginInit();
      this.SuspendLayout();
      // 
      // barManager1
      // 
      this.barManager1.AllowCustomization = false;
      this.barManager1.AllowQuickCustomization = false;
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1 });
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Images = this.imageCollection1;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.btSave,
        this.btReset,
        this.btAddSymbol,
        this.barStaticItem1,
        this.barStaticItem2,
        this.btAddModel,
        this.barStaticItem3,
        this.btDelete});
      this.barManager1.MaxItemId = 8;
      // 
      // bar1
      // 
      this.bar1.BarName = "Main menu";
      this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
        new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btReset, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
        new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.btAddSymbol),
        new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
        new DevExpress.XtraBars.LinkPersistInfo(this.btAddModel),
        new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
        new DevExpress.XtraBars.LinkPersistInfo(this.btDelete)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.bar1, "bar1");
      // 
      // btSave
      // 
      resources.ApplyResources(this.btSave, "btSave");
      this.btSave.Id = 0;
      this.btSave.ImageIndex = 0;
      this.btSave.Name = "btSave";
      this.btSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSave_ItemClick);
      // 
      // btReset
      // 
      resources.ApplyResources(this.btReset, "btReset");
      this.btReset.Id = 1;
      this.btReset.ImageIndex = 1;
      this.btReset.Name = "btReset";
      this.btReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btReset_ItemClick);
      // 
      // barStaticItem1
      // 
      resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
      this.barStaticItem1.Id = 3;
      this.barStaticItem1.Name = "barStaticItem1";
      this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // btAddSymbol
      // 
      this.btAddSymbol.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
      this.btAddSymbol.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      resources.ApplyResources(this.btAddSymbol, "btAddSymbol");
      this.btAddSymbol.Id = 2;
      this.btAddSymbol.Name = "btAddSymbol";
      this.btAddSymbol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAddSymbol_ItemClick);
      // 
      // barStaticItem2
      // 
      resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
      this.barStaticItem2.Id = 4;
      this.barStaticItem2.Name = "barStaticItem2";
      this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // btAddModel
      // 
      this.btAddModel.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      resources.ApplyResources(this.btAddModel, "btAddModel");
      this.btAddModel.Enabled = false;
      this.btAddModel.Id = 5;
      this.btAddModel.Name = "btAddModel";
      this.btAddModel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAddModel_ItemClick);
      // 
      // barStaticItem3
      // 
      resources.ApplyResources(this.barStaticItem3, "barStaticItem3");
      this.barStaticItem3.Id = 6;
      this.barStaticItem3.Name = "barStaticItem3";
      this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // btDelete
      // 
      this.btDelete.Border = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      resources.ApplyResources(this.btDelete, "btDelete");
      this.btDelete.Enabled = false;
      this.btDelete.Id = 7;
      this.btDelete.Name = "btDelete";
      this.btDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDelete_ItemClick);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // imageCollection1
      // 
      this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
      this.imageCollection1.Images.SetKeyName(0, "save.png");
      this.imageCollection1.Images.SetKeyName(1, "reset.png");
      // 
      // gridControl1
      // 
      resources.ApplyResources(this.gridControl1, "gridControl1");
      this.gridControl1.MainView = this.gridView1;
      this.gridControl1.MenuManager = this.barManager1;
      this.gridControl1.Name = "gridControl1";
      this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.cbType,
        this.cbManual,
        this.timeEdit,
        this.TextTime,
        this.TextEdit});
      this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
      // 
      // gridView1
      // 
      this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gcSymbol,
        this.gcModel,
        this.gcDescription,
        this.gcType,
        this.gcManual,
        this.gcStartTime,
        this.gcEndTime});
      this.gridView1.GridControl = this.gridControl1;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsMenu.EnableColumnMenu = false;
      this.gridView1.OptionsView.AllowCellMerge = true;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
      this.gridView1.OptionsView.ShowIndicator = false;
      this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
      this.gridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView1_FocusedColumnChanged);
      this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
      this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
      this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
      this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
      // 
      // gcSymbol
      // 
      this.gcSymbol.AppearanceHeader.Options.UseTextOptions = true;
      this.gcSymbol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gcSymbol, "gcSymbol");
      this.gcSymbol.FieldName = "CcypairEngshtnm";
      this.gcSymbol.Name = "gcSymbol";
      this.gcSymbol.OptionsColumn.AllowEdit = false;
      this.gcSymbol.OptionsColumn.AllowMove = false;
      this.gcSymbol.OptionsColumn.AllowShowHide = false;
      this.gcSymbol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.gcSymbol.OptionsFilter.AllowAutoFilter = false;
      this.gcSymbol.OptionsFilter.AllowFilter = false;
      // 
      // gcModel
      // 
      this.gcModel.AppearanceHeader.Options.UseTextOptions = true;
      this.gcModel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gcModel, "gcModel");
      this.gcModel.FieldName = "ScnNm";
      this.gcModel.Name = "gcModel";
      this.gcModel.OptionsColumn.AllowEdit = false;
      this.gcModel.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gcModel.OptionsColumn.AllowMove = false;
      this.gcModel.OptionsColumn.AllowShowHide = false;
      this.gcModel.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.gcModel.OptionsFilter.AllowAutoFilter = false;
      this.gcModel.OptionsFilter.AllowFilter = false;
      // 
      // gcDescription
      // 
      this.gcDescription.AppearanceHeader.Options.UseTextOptions = true;
      this.gcDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gcDescription, "gcDescription");
      this.gcDescription.ColumnEdit = this.TextEdit;
      this.gcDescription.FieldName = "Dsc";
      this.gcDescription.Name = "gcDescription";
      this.gcDescription.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gcDescription.OptionsColumn.AllowMove = false;
      this.gcDescription.OptionsColumn.AllowShowHide = false;
      this.gcDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.gcDescription.OptionsFilter.AllowAutoFilter = false;
      this.gcDescription.OptionsFilter.AllowFilter = false;
      // 
      // TextEdit
      // 
      resources.ApplyResources(this.TextEdit, "TextEdit");
      this.TextEdit.MaxLength = 80;
      this.TextEdit.Name = "TextEdit";
      // 
      // gcType
      // 
      this.gcType.AppearanceHeader.Options.UseTextOptions = true;
      this.gcType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gcType, "gcType");
      this.gcType.ColumnEdit = this.cbType;
      this.gcType.FieldName = "AutoChgScnInd";
      this.gcType.Name = "gcType";
      this.gcType.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gcType.OptionsColumn.AllowMove = false;
      this.gcType.OptionsColumn.AllowShowHide = false;
      this.gcType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.gcType.OptionsFilter.AllowAutoFilter = false;
      this.gcType.OptionsFilter.AllowFilter = false;
      // 
      // cbType
      // 
      resources.ApplyResources(this.cbType, "cbType");
      this.cbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbType.Buttons"))))});
      this.cbType.Items.AddRange(new object[] {
        resources.GetString("cbType.Items"),
        resources.GetString("cbType.Items1")});
      this.cbType.Name = "cbType";
      this.cbType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
      this.cbType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // gcManual
      // 
      this.gcManual.AppearanceHeader.Options.UseTextOptions = true;
      this.gcManual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gcManual, "gcManual");
      this.gcManual.ColumnEdit = this.cbManual;
      this.gcManual.FieldName = "Strusind";
      this.gcManual.Name = "gcManual";
      this.gcManual.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gcManual.OptionsColumn.AllowMove = false;
      this.gcManual.OptionsColumn.AllowShowHide = false;
      this.gcManual.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.gcManual.OptionsFilter.AllowAutoFilter = false;
      this.gcManual.OptionsFilter.AllowFilter = false;
      // 
      // cbManual
      // 
      resources.ApplyResources(this.cbManual, "cbManual");
      this.cbManual.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbManual.Buttons"))))});
      this.cbManual.Items.AddRange(new object[] {
        resources.GetString("cbManual.Items"),
        resources.GetString("cbManual.Items1")});
      this.cbManual.Name = "cbManual";
      this.cbManual.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
      this.cbManual.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // gcStartTime
      // 
      this.gcStartTime.AppearanceHeader.Options.UseTextOptions = true;
      this.gcStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gcStartTime, "gcStartTime");
      this.gcStartTime.ColumnEdit = this.TextTime;
      this.gcStartTime.FieldName = "Sttm";
      this.gcStartTime.Name = "gcStartTime";
      this.gcStartTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gcStartTime.OptionsColumn.AllowMove = false;
      this.gcStartTime.OptionsColumn.AllowShowHide = false;
      this.gcStartTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.gcStartTime.OptionsFilter.AllowAutoFilter = false;
      this.gcStartTime.OptionsFilter.AllowFilter = false;
      // 
      // TextTime
      // 
      resources.ApplyResources(this.TextTime, "TextTime");
      this.TextTime.Mask.EditMask = resources.GetString("TextTime.Mask.EditMask");
      this.TextTime.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("TextTime.Mask.MaskType")));
      this.TextTime.Name = "TextTime";
      // 
      // gcEndTime
      // 
      this.gcEndTime.AppearanceHeader.Options.UseTextOptions = true;
      this.gcEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      resources.ApplyResources(this.gcEndTime, "gcEndTime");
      this.gcEndTime.ColumnEdit = this.TextTime;
      this.gcEndTime.FieldName = "Edtm";
      this.gcEndTime.Name = "gcEndTime";
      this.gcEndTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gcEndTime.OptionsColumn.AllowMove = false;
      this.gcEndTime.OptionsColumn.AllowShowHide = false;
      this.gcEndTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
      this.gcEndTime.OptionsFilter.AllowAutoFilter = false;
      this.gcEndTime.OptionsFilter.AllowFilter = false;
      // 
      // timeEdit
      // 
      resources.ApplyResources(this.timeEdit, "timeEdit");
      this.timeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.timeEdit.Mask.EditMask = resources.GetString("timeEdit.Mask.EditMask");
      this.timeEdit.Name = "timeEdit";
      // 
      // ModelUI
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ModelUI";
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbManual)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TextTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.timeEdit)).EndInit();
      this.ResumeLayout(false);
    }
  }


}
