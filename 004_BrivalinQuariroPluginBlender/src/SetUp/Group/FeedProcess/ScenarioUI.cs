/*
 * Loads the scenario rows of one group from IGroupBLLService and lets a user edit, add, delete and
 * save them in a DevExpress grid. Loading and saving run on worker threads. Every grid or cursor
 * change goes back to the UI thread through small Invoke wrappers. Stored codes are turned into
 * display values when the rows are put into a string DataTable: indicator "0"/other becomes
 * Manual/Auto, "1" becomes Y/N, and "083000" becomes "08:30". The DataTable is shown through a
 * sorted DataView. On save the rows are checked first: names and descriptions, time order, one
 * enabled Manual scene per pair, and for each pair Auto spans that join without gaps from 00:00 to
 * 24:00. The rows are then converted back, saved as one batch and reloaded. IGroupBLLService and
 * GroupId must be set before Init is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.Common;
using Ats.Foundation.Utils;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess
{
    public partial class ScenarioUI : UserControl
    {        
        /// <summary>
        /// Every load, save and usage check calls this service. It is not null-checked here, so it
        /// must be assigned before Init or any button is used.
        /// </summary>
        IGroupBLLService iGroupBLLService;
        public IGroupBLLService IGroupBLLService
        {
            set { iGroupBLLService = value; }
            get { return iGroupBLLService; }
        }
        /// <summary>
        /// Init does nothing while this is null or empty. It is also written into OfrGrpgId on
        /// every row that is added or saved.
        /// </summary>
        string groupId;
        public string GroupId
        {
            set { groupId = value; }
            get { return groupId; }
        }
        /// <summary>
        /// Holds one row per scenario, with one untyped (string) column for each public property of
        /// ScnDefTbl. It stays null until the first load completes and is replaced on every reload.
        /// </summary>
        DataTable dataTable = null;
        /// <summary>
        /// Wraps dataTable and is what the grid binds to. MouseDown reads it by grid row handle,
        /// and ConvertToList reads it to build the save batch.
        /// </summary>
        DataView dataView = null;
        /// <summary>
        /// Pair of the symbol cell clicked last. Add Scene uses it to pick which rows a new scene
        /// belongs to.
        /// </summary>
        string selectPair;
        /// <summary>
        /// Last list loaded from the service. Its indicator and time fields are overwritten in
        /// place with display values before being copied into dataTable.
        /// </summary>
        IList<Ats.Model.Blender.ScnDefTbl> scnlist = new List<Ats.Model.Blender.ScnDefTbl>();
        IList<Ats.Model.DataManager.StaticData.CcypairTbl> pairLt = null;
        /// <summary>
        /// Group definition rows returned for groupId. bindPair and refreshSymbol filter them into
        /// gPairlist.
        /// </summary>
        IList<Ats.Model.Blender.OfrGrpgDefTbl> gDefLt = null;
        
        /// <summary>
        /// Each message holds an English and a Chinese text. The code shows DisplayCaption,
        /// prefixed with the pair name in the save checks.
        /// </summary>
        LanguageObject LOSceneNotEmpty = new LanguageObject("Scene Can't Be Empty", "场景不能为空");
        LanguageObject LOSceneDscNotEmpty = new LanguageObject("SceneDescription Can't Be Empty", "场景描述不能为空");
        LanguageObject LOErrorNotEmpty = new LanguageObject("Time Can't Be Empty", "时间不能为空");
        LanguageObject LOErrorCompare = new LanguageObject("StartTime Must Smaller Than EndTime", "开始时间必须小于结束时间");
        LanguageObject LOErrorSameTime = new LanguageObject("TimeSpan Overlap", "时间区间重叠");
        LanguageObject LOErrorSpace = new LanguageObject("TimeSpan Interval", "时间区间有间隔");
        LanguageObject LOErrorStrEnd = new LanguageObject("The TimeSpan Must Be A Day", "时间跨度必须为一天");
        LanguageObject LOErrorManual = new LanguageObject("There Can Be Only One Enabled Manual Scene", "只能有一个启用的Manual场景");
        LanguageObject LOErrorManual2 = new LanguageObject("No Enabled Manual Scene", "需要有一个启用的Manual场景");
        LanguageObject LOPairUsed = new LanguageObject("Related Data, Delete Failed", "存在关联数据，删除失败");
        
        /// <summary>
        /// Distinct, non-empty pair names of definitions whose OfrGrpgId equals groupId. These are
        /// offered in the AddSymbol dialog.
        /// </summary>
        IList<string> gPairlist = new List<string>();
        /// <summary>
        /// showControl clears and refills this with the pairs present in the table. checkTimeSpan
        /// only appends to it, so it holds every pair seen since the last showControl.
        /// </summary>
        IList<string> existlist = new List<string>();
        /// <summary>
        /// Scenario names already used by selectPair. They are handed to AddScene so the dialog can
        /// check new names against them.
        /// </summary>
        IList<string> existScene = new List<string>();
        
        /// <summary>
        /// Lets a worker thread marshal showControl, which takes the dialog as its argument, onto
        /// the UI thread.
        /// </summary>
        delegate void delegateControl(AddSymbol addSymbol);
        Dictionary<int, IList<DevExpress.XtraGrid.Columns.GridColumn>> cellDic = new Dictionary<int, IList<DevExpress.XtraGrid.Columns.GridColumn>>();
        /// <summary>
        /// Used by getRowHandle to call itself on the UI thread.
        /// </summary>
        delegate int delegateRowHandle();
        /// <summary>
        /// Row last touched by BeginEditing/EndEditing in a time column. It is reset to -1 after
        /// the cell of an Auto row is redrawn.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Same as rowHandle, but for the Manual column.
        /// </summary>
        int rowHandle2 = -1;
       
        /// <summary>
        /// Two-language tip passed to InfoMsgBox when SavePlugin refuses a save.
        /// </summary>
        private static readonly string[] refreshTip = { "Save rate too fast,Please Wait 2 Seconds", "保存频率过快，请等候2秒" };
        /// <summary>
        /// Starts one hour in the past, so the first save after the control is created is never
        /// throttled.
        /// </summary>
        private DateTime lastRefreshPlugin = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));
        /// <summary>
        /// Set by InitTimeSpan when two Auto rows of one pair share a start time. checkTimeSpan
        /// reads it right after each call to stop the save.
        /// </summary>
        bool timeError = false;

        /// <summary>
        /// Gives the three cell editors an empty context menu, so right-clicking inside an editing
        /// cell shows no items.
        /// </summary>
        public ScenarioUI()
        {
            InitializeComponent();
            timeEdit.ContextMenu = new ContextMenu();
            TextEdit.ContextMenu = new ContextMenu();
            TextTime.ContextMenu = new ContextMenu();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Without a group id nothing is loaded and the grid keeps its current content.
            if (!string.IsNullOrEmpty(groupId))
            {
                // The wait cursor and the disabled Save/Reset buttons last until the finally block
                // below, which runs even when a service call throws. This also stops Save from
                // running against a half-built table.
                setCursor(true);
                setBtnEnable(false);
                // Runs on a pool thread. bindPair and refreshGridControl switch to the UI thread
                // themselves.
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {
                        pairLt = iGroupBLLService.GetPairs();
                        gDefLt = iGroupBLLService.GetOfrGrpgDefTblsByParams(groupId, 0, "", "");
                        bindPair();
                        // "01" is the scenario type code used on every load and save in this
                        // control.
                        scnlist = iGroupBLLService.GetScnDefTblsByGroupId(groupId, "01");
                        // Converts stored codes to display values. Indicator "0" becomes Manual
                        // and its times are dropped. Any other value becomes Auto and its enabled
                        // flag is dropped. For example, a row with "1" and Sttm "083000" shows as
                        // Auto, 08:30.
                        foreach (Ats.Model.Blender.ScnDefTbl scn in scnlist)
                        {
                            if (scn.AutoChgScnInd == "0")
                            {
                                scn.AutoChgScnInd = "Manual";
                                scn.Sttm = null;
                                scn.Edtm = null;
                            }
                            else
                            {
                                scn.AutoChgScnInd = "Auto";
                                scn.Strusind = null;
                            }
                        }
                        // Columns are created by name only, so they are string columns. The
                        // Contains check skips a property name that is already present.
                        dataTable = new DataTable();
                        foreach (PropertyInfo p in typeof(Ats.Model.Blender.ScnDefTbl).GetProperties())
                        {
                            DataColumn dc = new DataColumn(p.Name);
                            if (!dataTable.Columns.Contains(p.Name))
                            {
                                dataTable.Columns.Add(dc);
                            }
                        }

                        // Enabled flag "1" becomes Y and any other non-empty value becomes N. An
                        // empty flag leaves the cell null. getTime formats the times.
                        foreach (Ats.Model.Blender.ScnDefTbl scn in scnlist)
                        {
                            DataRow dr = dataTable.NewRow();
                            dr["AutoChgScnInd"] = scn.AutoChgScnInd;
                            dr["CcypairEngshtnm"] = scn.CcypairEngshtnm;
                            dr["Dsc"] = scn.Dsc;
                            dr["Edtm"] = getTime(scn.Edtm);
                            dr["OfrGrpgId"] = scn.OfrGrpgId;
                            dr["ScnId"] = scn.ScnId;
                            dr["ScnNm"] = scn.ScnNm;
                            if (!string.IsNullOrEmpty(scn.Strusind))
                            {
                                dr["Strusind"] = scn.Strusind == "1" ? "Y" : "N";
                            }
                            dr["Sttm"] = getTime(scn.Sttm);
                            // AcceptChanges after each add marks loaded rows Unchanged. Because of
                            // this, isChange and the row states seen by Delete reflect only edits
                            // the user made.
                            dataTable.BeginLoadData();
                            dataTable.Rows.Add(dr);
                            dataTable.EndLoadData();
                            dataTable.AcceptChanges();
                        }
                        // A fresh view has no sort, so refreshGridControl applies the default
                        // order.
                        dataView = new DataView(dataTable);
                        refreshGridControl();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                    finally
                    { 
                        setBtnEnable(true);
                        setCursor(false);
                    }
                });
            }
        }
        /// <summary>
        /// Rebinds the grid on the UI thread. It does nothing when called from a worker after the
        /// control has been disposed or before its handle exists. The default sort is set only when
        /// the view has none: pair ascending, then indicator descending, which puts Manual before
        /// Auto, then start time. Start times sort as HH:MM text, which matches clock order.
        /// </summary>
        private void refreshGridControl()
        {
            if (InvokeRequired)
            {
                Simple s = refreshGridControl;
                if (!IsDisposed && IsHandleCreated)
                    Invoke(s, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                try
                {
                    if(string.IsNullOrEmpty(dataView.Sort))
                        dataView.Sort = "CcypairEngshtnm ASC, AutoChgScnInd DESC,Sttm ASC";
                    gridControl1.DataSource = dataView;
                    gridControl1.RefreshDataSource();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
        }
        /// <summary>
        /// Detaches the grid while the save worker rebuilds dataTable and dataView. The final
        /// refreshGridControl binds it again.
        /// </summary>
        private void setGridControlNull()
        {
            if (InvokeRequired)
            {
                Simple s = setGridControlNull;
                Invoke(s, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gridControl1.DataSource = null;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebinds the current view and keeps whatever sort it already has.
        /// </summary>
        private void refreshGridControlNotSort()
        {
            if (InvokeRequired)
            {
                Simple s = refreshGridControlNotSort;
                if (!IsDisposed && IsHandleCreated)
                    Invoke(s, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                try
                {
                    gridControl1.DataSource = dataView;
                    gridControl1.RefreshDataSource();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
        }
        /// <summary>
        /// Rebuilds gPairlist on the UI thread from gDefLt. Other groups and empty names are
        /// skipped, and duplicates collapse. For example, EURUSD, EURUSD, "", USDJPY gives [EURUSD,
        /// USDJPY].
        /// </summary>
        private void bindPair()
        {
            if (InvokeRequired)
            {
                Simple s = bindPair;
                Invoke(s, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gPairlist.Clear();
                foreach (Ats.Model.Blender.OfrGrpgDefTbl g in gDefLt)
                {
                    if (g.OfrGrpgId == groupId)
                    {
                        if (!string.IsNullOrEmpty(g.CcypairEngshtnm))
                        {
                            if (!gPairlist.Contains(g.CcypairEngshtnm))
                            {
                                gPairlist.Add(g.CcypairEngshtnm);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enables toolbar buttons from single left clicks on data rows; RowHandle &gt;= 0 excludes
        /// non-data rows. Both buttons are disabled first. A symbol cell then enables Add Scene and
        /// records selectPair, and a scenario cell enables Delete, so a click on any other column
        /// leaves both disabled. selectPair is read from dataView at the row handle, so the grid
        /// order has to match the view order.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                    if (info.InRow && info.RowHandle >= 0)
                    {
                        setAddScene(false);
                        setDelete(false);
                        if (info.Column == gridView1.Columns["CcypairEngshtnm"])
                        {
                            setAddScene(true);
                            selectPair = dataView[info.RowHandle]["CcypairEngshtnm"]?.ToString() ?? "";
                        }
                        if (info.Column == gridView1.Columns["ScnNm"])
                        {
                            setDelete(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// Add Scene starts disabled in the designer, and only this method turns it on or off.
        /// </summary>
        private void setAddScene(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleB s = setAddScene;
                Invoke(s, new object[] { flag });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                btAddScene.Enabled = flag;
                btAddScene.Refresh();
            }
        }
        /// <summary>
        /// Delete starts disabled in the designer, and only this method turns it on or off.
        /// </summary>
        private void setDelete(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleB s = setDelete;
                Invoke(s, new object[] { flag });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                btDelete.Enabled = flag;
                btDelete.Refresh();
            }
        }
        /// <summary>
        /// Runs on the worker started by btAddSymbol. It reloads the group definitions and rebuilds
        /// gPairlist the same way bindPair does, but directly on the calling thread. The finally
        /// block restores the default cursor.
        /// </summary>
        private void refreshSymbol()
        {
            try
            {
                if (!string.IsNullOrEmpty(groupId))
                {
                    gDefLt = iGroupBLLService.GetOfrGrpgDefTblsByParams(groupId, 0, "", "");
                    gPairlist.Clear();
                    foreach (Ats.Model.Blender.OfrGrpgDefTbl g in gDefLt)
                    {
                        if (g.OfrGrpgId == groupId)
                        {
                            if (!string.IsNullOrEmpty(g.CcypairEngshtnm))
                            {
                                if (!gPairlist.Contains(g.CcypairEngshtnm))
                                {
                                    gPairlist.Add(g.CcypairEngshtnm);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            finally
            { 
                setCursor(false); 
            }
        }
        /// <summary>
        /// Runs on the UI thread and shows the AddSymbol dialog modally. The dialog receives the
        /// group's pairs and the pairs already in the table; deleted rows are left out and null
        /// counts as "". When the dialog returns a pair, a row with only group and pair is added.
        /// Its empty scenario name makes it a placeholder that Add Scene fills later and that Save
        /// rejects until then.
        /// </summary>
        private void showControl(AddSymbol addSymbol)
        {
            if (InvokeRequired)
            {
                Invoke(new delegateControl(showControl), new object[] { addSymbol });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                // The dialog may have been closed or disposed while the worker was waiting on the
                // service.
                if (addSymbol == null || addSymbol.IsDisposed) return;
                addSymbol.InitPair(gPairlist);
                existlist.Clear();
                if (dataTable != null)
                {
                    foreach (DataRow r in dataTable.Rows)
                    {
                        if (!r.RowState.Equals(DataRowState.Deleted))
                        {
                            string temp = r["CcypairEngshtnm"]?.ToString() ?? "";
                            if (!existlist.Contains(temp))
                            {
                                existlist.Add(temp);
                            }
                        }
                    }
                }
                addSymbol.PairExist = existlist;
                addSymbol.ShowDialog();
                
                if (!string.IsNullOrEmpty(addSymbol.ItemText))
                {
                    DataRow dr = dataTable.NewRow();
                    dr["OfrGrpgId"] = groupId;
                    dr["CcypairEngshtnm"] = addSymbol.ItemText;
                    dataTable.BeginLoadData();
                    dataTable.Rows.Add(dr);
                    dataTable.EndLoadData();
                    refreshGridControl();
                }
            }
        }
        /// <summary>
        /// The dialog is created here on the UI thread. The worker fetches the pair list and then
        /// invokes showControl, so the dialog opens only after the data has arrived. Focusing the
        /// symbol column first runs EndEditing and locks any edit column that was focused.
        /// </summary>
        private void btAddSymbol_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gridView1.FocusedColumn = gcSymbol;
            AddSymbol addSymbol = new AddSymbol();
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    refreshSymbol();
                    showControl(addSymbol);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            });
        }
        /// <summary>
        /// Affects only the symbol column and shows its raw value as text. In the designer, cell
        /// merging is on for the view and off for every other column, so equal adjacent pairs
        /// appear as one merged symbol cell.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.Equals(gcSymbol))
                {
                    if (e.CellValue != null)
                    {
                        e.DisplayText = e.CellValue?.ToString() ?? ""; 
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Re-reads the bound data into the view on the UI thread without rebinding.
        /// </summary>
        private void refreshGridView()
        {
            if (InvokeRequired)
            {
                Simple s = refreshGridView;
                Invoke(s, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gridView1.RefreshData();
            }
        }
        /// <summary>
        /// Add Scene is enabled only after a symbol cell click, so selectPair is set by then. Names
        /// already used for that pair are collected, and the result is used only when both name and
        /// description were entered. The first non-deleted row of the pair with an empty name (the
        /// placeholder from showControl) is filled in; otherwise a new row is appended. Type 0
        /// becomes Auto and anything else Manual, and a new Manual scene starts disabled (N). For
        /// example, after adding GBPUSD the first scene fills its row and the second scene adds a
        /// row.
        /// </summary>
        private void btAddScene_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                AddScene scene = new AddScene();
                existScene.Clear();
                foreach (DataRow r in dataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (!existScene.Contains(r["ScnNm"]?.ToString() ?? "")&&(r["CcypairEngshtnm"]?.ToString() ?? "")==selectPair)
                        {
                            existScene.Add(r["ScnNm"]?.ToString() ?? "");
                        }
                    }
                }
                scene.SceneExist = existScene;
                scene.ShowDialog();
                if (!string.IsNullOrEmpty(scene.ShortName) && !string.IsNullOrEmpty(scene.Description))
                {
                    bool existRow = false;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if ((dr["CcypairEngshtnm"]?.ToString() ?? "") == selectPair)
                            {
                                if (string.IsNullOrEmpty(dr["ScnNm"]?.ToString() ?? ""))
                                {
                                    dr["ScnNm"] = scene.ShortName;
                                    dr["Dsc"] = scene.Description;
                                    dr["AutoChgScnInd"] = scene.Type == 0 ? "Auto" : "Manual";
                                    if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Manual")
                                    {
                                        dr["Strusind"] = "N";
                                    }
                                    existRow = true;
                                    break;
                                }
                            }

                        }
                    }
                    if (!existRow)
                    {
                        DataRow dr = dataTable.NewRow();
                        dr["OfrGrpgId"] = groupId;
                        dr["CcypairEngshtnm"] = selectPair;
                        dr["ScnNm"] = scene.ShortName;
                        dr["Dsc"] = scene.Description;
                        dr["AutoChgScnInd"] = scene.Type == 0 ? "Auto" : "Manual";
                        if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Manual")
                        {
                            dr["Strusind"] = "N";
                        }
                        dataTable.BeginLoadData();
                        dataTable.Rows.Add(dr);
                        dataTable.EndLoadData();
                    }
                }
                // Runs even when the dialog was cancelled, which re-applies the binding.
                refreshGridControl();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// The row is taken from the first selected row, not from e.RowHandle. Changing the type to
        /// Manual clears both times and sets the flag to N. Changing it to Auto sets the flag to an
        /// empty string. An edit in the Manual column goes to setManual, which keeps at most one
        /// enabled Manual scene per pair.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                if (gridView1.GetSelectedRows().Length > 0)
                {
                    int index = gridView1.GetSelectedRows()[0];
                    if (e.Column.Equals(gcType))
                    {
                        if (index >= 0 && index < gridView1.RowCount)
                        {
                            if (gridView1.GetRow(index) is DataRowView gridRow && gridRow?.Row is DataRow dr2)
                            {
                                if ((dr2["AutoChgScnInd"]?.ToString() ?? "") == "Manual")
                                {
                                    dr2["Sttm"] = DBNull.Value;
                                    dr2["Edtm"] = DBNull.Value;
                                    dr2["Strusind"] = "N";
                                    gridView1.RefreshRowCell(e.RowHandle, e.Column);
                                }
                                if ((dr2["AutoChgScnInd"]?.ToString() ?? "") == "Auto")
                                {
                                    dr2["Strusind"] = "";
                                    gridView1.RefreshRowCell(e.RowHandle, e.Column);
                                }
                                refreshGridControl();
                            }
                        }
                    }
                    if (e.Column.Equals(gcManual))
                    {
                        setManual(index);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// When the edited row is now Y, every other Manual row of the same pair with a different
        /// name is set to N. For example, if A is Y and the user sets B to Y, A becomes N. Setting
        /// a row to N changes no other row, so a pair can be left with none enabled; Save then
        /// catches that.
        /// </summary>
        private void setManual(int index)
        {
            try
            {
                if (index >= 0 && index < gridView1.RowCount)
                {
                    if (gridView1.GetRow(index) is DataRowView gridRow && gridRow?.Row is DataRow dr)
                    {
                        if ((dr["Strusind"]?.ToString() ?? "") == "Y")
                        {
                            foreach (DataRow r in dataTable.Rows)
                            {
                                if (r.RowState != DataRowState.Deleted)
                                {
                                    if ((r["AutoChgScnInd"]?.ToString() ?? "") == "Manual" && 
                                        (r["CcypairEngshtnm"]?.ToString() ?? "") == (dr["CcypairEngshtnm"]?.ToString() ?? "") &&
                                        (r["ScnNm"]?.ToString() ?? "") != (dr["ScnNm"]?.ToString() ?? ""))
                                    {
                                        if ((r["Strusind"]?.ToString() ?? "") != "N")
                                        {
                                            r["Strusind"] = "N";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// Each click on the grid re-evaluates whether the focused column may be edited for the
        /// selected row.
        /// </summary>
        private void gridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }
        /// <summary>
        /// AllowEdit is a column-wide flag. This unlocks a start or end time column only when the
        /// selected row is Auto, and the Manual column only when it is Manual. EndEditing locks the
        /// column again when focus changes, so whether a cell can be edited follows the type of the
        /// row that was clicked last.
        /// </summary>
        private void BeginEditing()
        {
            try
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumn = gridView1.FocusedColumn;
                if (gridColumn != null && (gridColumn.Equals(gcStartTime) || gridColumn.Equals(gcEndTime)))
                {
                    if (gridView1.GetSelectedRows().Length > 0)
                    {
                        int index = gridView1.GetSelectedRows()[0];
                        rowHandle = index;
                        if (index >= 0 && index < gridView1.RowCount)
                        {
                            if (gridView1.GetRow(index) is DataRowView gridRow && gridRow?.Row is DataRow dr)
                            {
                                if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Auto")
                                {
                                    gridColumn.OptionsColumn.AllowEdit = true;
                                }
                            }
                        }
                    }
                }
                if (gridColumn != null && gridColumn.Equals(gcManual))
                {
                    if (gridView1.GetSelectedRows().Length > 0)
                    {
                        int index = gridView1.GetSelectedRows()[0];
                        rowHandle2 = index;
                        if (index >= 0 && index < gridView1.RowCount)
                        {
                            if (gridView1.GetRow(index) is DataRowView gridRow && gridRow?.Row is DataRow dr)
                            {
                                if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Manual")
                                {
                                    gridColumn.OptionsColumn.AllowEdit = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// Reads FocusedColumn when a focus event fires and locks it if it is a time or the Manual
        /// column. The Click handler can then unlock it again for a row of the matching type. The
        /// affected cell is redrawn and the stored handle goes back to -1.
        /// </summary>
        private void EndEditing()
        {
            try
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumn = gridView1.FocusedColumn;
                if (gridColumn != null && (gridColumn.Equals(gcStartTime) || gridColumn.Equals(gcEndTime)))
                {
                    gridColumn.OptionsColumn.AllowEdit = false;
                    if (gridView1.GetSelectedRows().Length > 0)
                    {
                        int index = gridView1.GetSelectedRows()[0];
                        rowHandle = index;
                        if (index >= 0 && index < gridView1.RowCount)
                        {
                            if (gridView1.GetRow(index) is DataRowView gridRow && gridRow?.Row is DataRow dr)
                            {
                                if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Auto")
                                {
                                    gridView1.RefreshRowCell(rowHandle, gridColumn);
                                    rowHandle = -1;
                                }
                            }
                        }
                    }
                }
                if (gridColumn != null && gridColumn.Equals(gcManual))
                {
                    gridColumn.OptionsColumn.AllowEdit = false;
                    if (gridView1.GetSelectedRows().Length > 0)
                    {
                        int index = gridView1.GetSelectedRows()[0];
                        rowHandle2 = index;
                        if (index >= 0 && index < gridView1.RowCount)
                        {
                            if (gridView1.GetRow(index) is DataRowView gridRow && gridRow?.Row is DataRow dr)
                            {
                                if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Manual")
                                {
                                    gridView1.RefreshRowCell(rowHandle2, gridColumn);
                                    rowHandle2 = -1;
                                }
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Moving to another row ends editing, so the editability granted for one row does not
        /// carry over to the next.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// Moving to another column also ends editing.
        /// </summary>
        private void gridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }
        /// <summary>
        /// Lets worker code show a message box on the UI thread.
        /// </summary>
        private void showMsgBox(string message)
        {
            if (InvokeRequired)
            {
                Invoke(new SimpleStr(showMsgBox), new object[] { message });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(message);
            }
        }
        /// <summary>
        /// On the UI thread, returns the number of selected rows, or -1 when the view is null.
        /// </summary>
        private int getRowHandle()
        {
            int rowHandle = -1;
            if (InvokeRequired)
            {
                Invoke(new delegateRowHandle(getRowHandle));
            }
            else{
                CheckThread.EnsureMainGuiThread();
                if(gridView1!=null)
                    rowHandle = gridView1.GetSelectedRows().Length;
                return rowHandle;
            }
            return rowHandle;
        }
        /// <summary>
        /// After confirmation, the first selected row is deleted on a worker. When it is the only
        /// scenario name left for its pair, checkPairUsed asks the service whether the pair is used
        /// in calculation sets. If it is, the delete is refused with a message. DataRow.Delete runs
        /// on the UI thread. A loaded row stays in Rows as Deleted, while a row added since the
        /// last load is removed at once.
        /// </summary>
        private void btDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult result = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning", new string[] { "Whether you need to delete?", "是否需要删除？" }, MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                if (gridView1.GetSelectedRows().Length > 0)
                {
                    int index = gridView1.GetSelectedRows()[0];
                    if (index >= 0 && index < gridView1.RowCount)
                    {
                        if (gridView1.GetRow(index) is DataRowView gridRow && gridRow?.Row is DataRow dr)
                        {
                            setCursor(true);
                            ThreadPoolHelper.QueueUserWorkItem(o =>
                            {
                                try
                                {
                                    if (islastRow(dr))
                                    {
                                        if (checkPairUsed(dr))
                                        {
                                            showMsgBox(LOPairUsed.DisplayCaption);
                                        }
                                        else
                                        {
                                            Invoke(new Action(() => dr.Delete()));
                                        }
                                    }
                                    else
                                    {
                                        Invoke(new Action(() => dr.Delete()));
                                    }
                                    refreshGridControl();
                                    // Disables Delete when getRowHandle reports no selection.
                                    if (getRowHandle() <= 0)
                                    {
                                        setDelete(false);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.Error(ex.Message);
                                }
                                finally 
                                { 
                                    setCursor(false); 
                                }
                            });
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts non-deleted rows with the same pair and a different scenario name, and returns
        /// true when there are none. Example: EURUSD with scenes A and B, deleting A, counts B, so
        /// the result is false. A row that is already deleted counts as last, and so does any row
        /// when an exception is logged.
        /// </summary>
        private bool islastRow(DataRow row)
        {
            bool res = false;
            try
            {
                int dataNum = 0;
                if (row.RowState!=DataRowState.Deleted)
                {
                    string pair = row?["CcypairEngshtnm"]?.ToString() ?? "";
                    string scnnm = row?["ScnNm"]?.ToString() ?? "";
                    foreach (DataRow r in dataTable.Rows)
                    {
                        if (r.RowState!=DataRowState.Deleted)
                        {
                            if ((r["CcypairEngshtnm"]?.ToString() ?? "") == pair && (r["ScnNm"]?.ToString() ?? "") != scnnm)
                            {
                                dataNum++;
                            }
                        }
                    }
                }
                if (dataNum == 0)
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }
        /// <summary>
        /// Returns true when either service query, by first or by second currency, returns rows for
        /// this group and pair. The second query runs only when the first returns none. It returns
        /// false for an empty group id or a deleted row, and after an exception.
        /// </summary>
        private bool checkPairUsed(DataRow row)
        {
            bool res = false;
            try
            {
                if (!string.IsNullOrEmpty(groupId))
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        string pair = row["CcypairEngshtnm"]?.ToString() ?? "";
                        IList<Ats.Model.Blender.OfrAcrsClcSetTbl> set1 = iGroupBLLService.GetOfrAcrsClcSetTblByCcy1(groupId, pair);
                        if (set1.Count > 0)
                        {
                            res = true;
                        }
                        else
                        {
                            IList<Ats.Model.Blender.OfrAcrsClcSetTbl> set2 = iGroupBLLService.GetOfrAcrsClcSetTblByCcy2(groupId, pair);
                            if (set2.Count > 0)
                            {
                                res = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }
        /// <summary>
        /// Handles outside 0..RowCount-1 are ignored.
        /// </summary>
        private void setFocuseRow(int i)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(setFocuseRow), new object[] { i });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if(i>=0 && i<gridView1.RowCount)
                    gridView1.FocusedRowHandle = i;
            }
        }

        /// <summary>
        /// A null column is ignored.
        /// </summary>
        private void setFocuseColulmn(DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<DevExpress.XtraGrid.Columns.GridColumn>(setFocuseColulmn), new object[] { gc });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if(gc!=null)
                    gridView1.FocusedColumn = gc;
            }

        }
        /// <summary>
        /// Focus moves to the scenario column, then to a neighbour row and back. Changing focus
        /// makes the grid close the active editor so its value reaches the DataRow, and the focus
        /// events lock the edit columns. currIndex is compared with dataTable.Rows.Count, which
        /// still counts deleted rows.
        /// </summary>
        private void btSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                setFocuseColulmn(gcScenario);
                int currIndex = gridView1.FocusedRowHandle;
                int dataNum = dataTable.Rows.Count;
                if (currIndex <= dataNum - 1)
                {
                    if (currIndex == dataNum - 1)
                    {
                        if (currIndex > 0)
                        {
                            setFocuseRow(currIndex - 1);
                        }
                    }
                    else
                    {
                        setFocuseRow(currIndex + 1);
                    }
                    setFocuseRow(currIndex);
                }
                // Checks each non-deleted row and stops at the first failure with one message.
                // Every row needs a name and a description. An Auto row needs both times, and its
                // start must be earlier than its end as HHMM integers, e.g. "08:30" -> 830 <
                // "17:00" -> 1700. If a time cannot be parsed, the comparison is skipped.
                foreach (DataRow dr in dataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (string.IsNullOrEmpty(dr["ScnNm"]?.ToString() ?? ""))
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((dr["CcypairEngshtnm"]?.ToString() ?? "") + ": "+ LOSceneNotEmpty.DisplayCaption);
                            return;
                        }
                        if (string.IsNullOrEmpty(dr["Dsc"]?.ToString() ?? ""))
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((dr["CcypairEngshtnm"]?.ToString() ?? "") + ": "+ LOSceneDscNotEmpty.DisplayCaption);
                            return;
                        }
                        if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Auto")
                        {
                            if (dr.IsNull("Sttm") || dr.IsNull("Edtm"))
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((dr["CcypairEngshtnm"]?.ToString() ?? "") + ": "+ LOErrorNotEmpty.DisplayCaption);
                                return;
                            }
                            if (string.IsNullOrEmpty(dr["Sttm"]?.ToString() ?? "") || (string.IsNullOrEmpty(dr["Edtm"]?.ToString() ?? "")))
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((dr["CcypairEngshtnm"]?.ToString() ?? "") + ": " + LOErrorNotEmpty.DisplayCaption);
                                return;
                            }
                            int startDt = 0, endDt = 0;
                            if ((!string.IsNullOrEmpty(dr["Sttm"]?.ToString() ?? "")) && (!string.IsNullOrEmpty(dr["Edtm"]?.ToString() ?? "")))
                            {
                                if (int.TryParse((dr["Sttm"]?.ToString() ?? "").Replace(":", ""), out startDt))
                                {
                                    if (int.TryParse((dr["Edtm"]?.ToString() ?? "").Replace(":", ""), out endDt))
                                    {
                                        if (startDt >= endDt)
                                        {
                                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((dr["CcypairEngshtnm"]?.ToString() ?? "") + ": "+ LOErrorCompare.DisplayCaption);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // A Manual row set to Y fails if another Manual row of the same pair is
                        // also Y. A row set to N fails if no other Manual row of that pair is Y. A
                        // row with an empty flag gets neither check.
                        if ((dr["AutoChgScnInd"]?.ToString() ?? "") == "Manual")
                        {
                            if ((dr["Strusind"]?.ToString() ?? "") == "Y")
                            {
                                foreach (DataRow r in dataTable.Rows)
                                {
                                    if (r.RowState != DataRowState.Deleted)
                                    {
                                        if ((r["AutoChgScnInd"]?.ToString() ?? "") == "Manual" &&
                                            (r["CcypairEngshtnm"]?.ToString() ?? "") == (dr["CcypairEngshtnm"]?.ToString() ?? "") &&
                                            (r["ScnNm"]?.ToString() ?? "") != (dr["ScnNm"]?.ToString() ?? ""))
                                        {
                                            if ((r["Strusind"]?.ToString() ?? "") == "Y")
                                            {
                                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((dr["CcypairEngshtnm"]?.ToString() ?? "") + ": "+ LOErrorManual.DisplayCaption);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if ((dr["Strusind"]?.ToString() ?? "") == "N")
                                {
                                    bool hasEnable = false;
                                    foreach (DataRow r in dataTable.Rows)
                                    {
                                        if (r.RowState != DataRowState.Deleted)
                                        {
                                            if ((r["AutoChgScnInd"]?.ToString() ?? "") == "Manual" &&
                                                (r["CcypairEngshtnm"]?.ToString() ?? "") == (dr["CcypairEngshtnm"]?.ToString() ?? "") &&
                                                (r["ScnNm"]?.ToString() ?? "") != (dr["ScnNm"]?.ToString() ?? ""))
                                            {
                                                if ((r["Strusind"]?.ToString() ?? "") == "Y")
                                                {
                                                    hasEnable = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (!hasEnable)
                                    {
                                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((dr["CcypairEngshtnm"]?.ToString() ?? "") + ": "+ LOErrorManual2.DisplayCaption);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                return;
            }
            
            // Both helpers return true to stop the save: checkTimeSpan on an invalid span,
            // SavePlugin when saves come too fast. The batch is written only when both return
            // false.
            if (!checkTimeSpan())
            {
                if (!SavePlugin())
                {
                    setCursor(true);
                    setBtnEnable(false);
                    // Save and reload happen on a worker with the grid detached. The finally block
                    // binds the grid again and restores the cursor and buttons even when the save
                    // throws.
                    ThreadPoolHelper.QueueUserWorkItem(o =>
                    {
                        try
                        {
                            setGridControlNull();
                            // A DataView shows current rows by default, so rows marked Deleted are
                            // left out of the batch.
                            List<Ats.Model.Blender.ScnDefTbl> list = ConvertToList(dataView);
                            this.IGroupBLLService.SaveBatch_ScnDefTbl(list, GroupId, "01");
                            after();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex.Message);
                        }
                        finally
                        {
                            refreshGridControl();
                            setCursor(false); 
                            setBtnEnable(true);
                        }
                    });
                }
            }
            
        }
        /// <summary>
        /// Turns view rows back into stored form. Manual becomes "0" with the flag Y -&gt; "1" and
        /// anything else -&gt; "0"; times are not set. Every other value becomes "1" with times
        /// from saveTime, e.g. "08:30" -&gt; "083000". ScnId is copied, and a row added since the
        /// last load gives "", because DBNull converts to an empty string. A row that throws is
        /// logged and left out.
        /// </summary>
        private List<Ats.Model.Blender.ScnDefTbl> ConvertToList(DataView view)
        {
            List<Ats.Model.Blender.ScnDefTbl> result = new List<Ats.Model.Blender.ScnDefTbl>();
            if (view != null && view.Count > 0)
            {
                for (int i = 0; i < view.Count; i++)
                {
                    try
                    {
                        if (view[i] != null)
                        {
                            Ats.Model.Blender.ScnDefTbl scn = new Ats.Model.Blender.ScnDefTbl();
                            scn.ScnId = view[i]["ScnId"]?.ToString() ?? "";
                            scn.CcypairEngshtnm = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
                            scn.Dsc = view[i]["Dsc"]?.ToString() ?? "";
                            scn.OfrGrpgId = groupId;
                            scn.ScnNm = view[i]["ScnNm"]?.ToString() ?? "";
                            string type = view[i]["AutoChgScnInd"]?.ToString() ?? "";
                            if (type == "Manual")
                            {
                                scn.AutoChgScnInd = "0";
                                scn.Strusind = (view[i]["Strusind"]?.ToString() ?? "") == "Y" ? "1" : "0";
                            }
                            else
                            {
                                scn.AutoChgScnInd = "1";
                                scn.Sttm = saveTime(view[i]["Sttm"]?.ToString() ?? "");
                                scn.Edtm = saveTime(view[i]["Edtm"]?.ToString() ?? "");
                            }
                            scn.ScnTpcd = "01";
                            result.Add(scn);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Repeats Init's load on the calling thread, here the save worker, so the grid and
        /// isChange reflect what is stored now. Manual rows get empty-string times, which getTime
        /// also turns into empty cells.
        /// </summary>
        private void after()
        {
            try
            {
                pairLt = iGroupBLLService.GetPairs();
                gDefLt = iGroupBLLService.GetOfrGrpgDefTblsByParams(groupId, 0, "", "");
                bindPair();

                scnlist = iGroupBLLService.GetScnDefTblsByGroupId(groupId, "01");
                foreach (Ats.Model.Blender.ScnDefTbl scn in scnlist)
                {
                    if (scn.AutoChgScnInd == "0")
                    {
                        scn.AutoChgScnInd = "Manual";
                        scn.Sttm = null;
                        scn.Edtm = null;
                        scn.Sttm = "";
                        scn.Edtm = "";
                    }
                    else
                    {
                        scn.AutoChgScnInd = "Auto";
                        scn.Strusind = null;
                    }
                }

                dataTable = new DataTable();
                foreach (PropertyInfo p in typeof(Ats.Model.Blender.ScnDefTbl).GetProperties())
                {
                    DataColumn dc = new DataColumn(p.Name);
                    if (!dataTable.Columns.Contains(p.Name))
                    {
                        dataTable.Columns.Add(dc);
                    }
                }

                foreach (Ats.Model.Blender.ScnDefTbl scn in scnlist)
                {
                    DataRow dr = dataTable.NewRow();
                    dr["AutoChgScnInd"] = scn.AutoChgScnInd;
                    dr["CcypairEngshtnm"] = scn.CcypairEngshtnm;
                    dr["Dsc"] = scn.Dsc;
                    dr["Edtm"] = getTime(scn.Edtm);
                    dr["OfrGrpgId"] = scn.OfrGrpgId;
                    dr["ScnId"] = scn.ScnId;
                    dr["ScnNm"] = scn.ScnNm;
                    if (!string.IsNullOrEmpty(scn.Strusind))
                    {
                        dr["Strusind"] = scn.Strusind == "1" ? "Y" : "N";
                    }
                    dr["Sttm"] = getTime(scn.Sttm);
                    dataTable.BeginLoadData();
                    dataTable.Rows.Add(dr);
                    dataTable.EndLoadData();
                    dataTable.AcceptChanges();
                }
                dataView = new DataView(dataTable);
                refreshGridControl();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// Refuses a save that comes 2 seconds or less after the last accepted one, and shows a
        /// tip. Only accepted saves update the timestamp. Example: accepted at t=0, refused at
        /// t=1.5, accepted at t=2.1.
        /// </summary>
        private bool SavePlugin()
        {
            bool res = false;
            DateTime currentTime = DateTime.Now;
            TimeSpan span = currentTime - lastRefreshPlugin;
            if (span.TotalSeconds > 2)
            {
                lastRefreshPlugin = currentTime;
            }
            else
            {
                res = true;
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", refreshTip);
            }
            return res;
        }
        /// <summary>
        /// Inserts each view row through the service, using the same mapping as ConvertToList
        /// except that no ScnId is set. An exception ends the loop after it is logged.
        /// </summary>
        private void AddView(DataView view)
        {
            try
            {
                for (int i = 0; i < view.Count; i++)
                {
                    if (view[i] != null)
                    {
                        Ats.Model.Blender.ScnDefTbl scn = new Ats.Model.Blender.ScnDefTbl();
                        scn.CcypairEngshtnm = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
                        scn.Dsc = view[i]["Dsc"]?.ToString() ?? "";
                        scn.OfrGrpgId = groupId;
                        scn.ScnNm = view[i]["ScnNm"]?.ToString() ?? "";
                        string type = view[i]["AutoChgScnInd"]?.ToString() ?? "";
                        if (type == "Manual")
                        {
                            scn.AutoChgScnInd = "0";
                            scn.Strusind = (view[i]["Strusind"]?.ToString() ?? "") == "Y" ? "1" : "0";
                        }
                        else
                        {
                            scn.AutoChgScnInd = "1";
                            scn.Sttm = saveTime(view[i]["Sttm"]?.ToString() ?? "");
                            scn.Edtm = saveTime(view[i]["Edtm"]?.ToString() ?? "");
                        }
                        scn.ScnTpcd = "01";
                        iGroupBLLService.Insert_ScnDefTbl(scn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// Deletes each view row by group, pair, scenario name and type "01".
        /// </summary>
        private void DeleteView(DataView view)
        {
            try
            {
                for (int i = 0; i < view.Count; i++)
                {
                    if (view[i] != null)
                    {
                        Ats.Model.Blender.ScnDefTbl scn = new Ats.Model.Blender.ScnDefTbl();
                        scn.OfrGrpgId = groupId;
                        scn.CcypairEngshtnm = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
                        scn.ScnNm = view[i]["ScnNm"]?.ToString() ?? "";
                        scn.ScnTpcd = "01";
                        iGroupBLLService.Delete_ScnDefTbl(scn);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// For each view row, loads the first stored scenario with the same group, pair and name.
        /// Its description, indicator, flag and times are overwritten with the same mapping as
        /// ConvertToList, then it is written back. Rows with no stored match are skipped.
        /// </summary>
        private void UpdateView(DataView view)
        {
            try
            {
                for (int i = 0; i < view.Count; i++)
                {
                    if (view[i] != null)
                    {
                        string pair = view[i]["CcypairEngshtnm"]?.ToString() ?? "";
                        string name = view[i]["ScnNm"]?.ToString() ?? "";
                        List<Ats.Model.Blender.ScnDefTbl> lt = iGroupBLLService.GetScnDefTblByParams(groupId, pair, name, "01");
                        if (lt.Count > 0)
                        {
                            Ats.Model.Blender.ScnDefTbl scn = lt[0];
                            if (scn != null)
                            {
                                scn.Dsc = view[i]["Dsc"]?.ToString() ?? "";
                                string type = view[i]["AutoChgScnInd"]?.ToString() ?? "";
                                if (type == "Manual")
                                {
                                    scn.AutoChgScnInd = "0";
                                    scn.Strusind = (view[i]["Strusind"]?.ToString() ?? "") == "Y" ? "1" : "0";
                                }
                                else
                                {
                                    scn.AutoChgScnInd = "1";
                                    scn.Sttm = saveTime(view[i]["Sttm"]?.ToString() ?? "");
                                    scn.Edtm = saveTime(view[i]["Edtm"]?.ToString() ?? "");
                                }
                                iGroupBLLService.Update_ScnDefTbl(scn);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when a pair's Auto spans do not cover the day as a single chain; the
        /// message has already been shown by then. The pairs come from existlist, and a pair with
        /// no Auto rows gives an empty dictionary and is skipped. Spans are sorted by start. The
        /// first must start at "00:00", the last must end at "24:00", and each end must equal the
        /// next start. Example: 00:00-08:00 then 08:30-24:00 gives 830-800 = 30 &gt; 0, a gap.
        /// 00:00-09:00 then 08:30-24:00 gives 830-900 = -70, an overlap.
        /// </summary>
        private bool checkTimeSpan()
        {
            bool res = false;
            try
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        string symbol = dr["CcypairEngshtnm"]?.ToString() ?? "";
                        if (!string.IsNullOrEmpty(symbol))
                        {
                            if (!existlist.Contains(symbol))
                            {
                                existlist.Add(symbol);
                            }
                        }
                    }
                }
                foreach (string s in existlist)
                {
                    Dictionary<int, string[]> tsDic = InitTimeSpan(s);
                    // InitTimeSpan has already shown the duplicate-start message, so this only
                    // stops the save.
                    if (!timeError)
                    {
                        if (tsDic.Keys.Count > 0)
                        {
                            List<int> sortKey = new List<int>();
                            sortKey.Clear();
                            foreach (int k in tsDic.Keys)
                            {
                                sortKey.Add(k);
                            }
                            sortKey.Sort();
                            // Compares the display strings exactly, so only the first start and
                            // the last end are checked here. Ends of middle spans are checked in
                            // the loop below.
                            if (tsDic[sortKey[0]][0] != "00:00" || tsDic[sortKey[sortKey.Count - 1]][1] != "24:00")
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox((s+ ": "+ LOErrorStrEnd.DisplayCaption));
                                res = true;
                                return res;
                            }
                            else
                            {
                                for (int j = 0; j <= sortKey.Count - 2; j++)
                                {
                                    int last = int.Parse(tsDic[sortKey[j]][1].Replace(":", ""));
                                    int curr = int.Parse(tsDic[sortKey[j + 1]][0].Replace(":", ""));
                                    int space = curr - last;
                                    if (space > 0)
                                    {
                                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(s + ": "+ LOErrorSpace.DisplayCaption);
                                        res = true;
                                        return res;
                                    }
                                    else if (space < 0)
                                    {
                                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(s + ": "+ LOErrorSameTime.DisplayCaption);
                                        res = true;
                                        return res;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        res = true;
                        return res;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }
        /// <summary>
        /// Turns a stored value such as "083000" into "08:30" from its first four characters. Null,
        /// empty or shorter input gives "".
        /// </summary>
        private string getTime(string temp)
        {
            string val = "";
            if (!string.IsNullOrEmpty(temp))
            {
                if (temp.Length >= 4)
                {
                    val = temp.Substring(0, 2) + ":" + temp.Substring(2, 2);
                }
            }
            return val;
        }
        /// <summary>
        /// Removes the colon and appends seconds: "08:30" -&gt; "083000", "24:00" -&gt; "240000".
        /// Empty input stays "".
        /// </summary>
        private string saveTime(string temp)
        {
            string val = "";
            if (!string.IsNullOrEmpty(temp))
            {
                val = temp.Replace(":", "") + "00";
            }
            return val;
        }
        /// <summary>
        /// Collects the spans of one pair from non-deleted Auto rows whose times are not null. Each
        /// span is keyed by its start as an HHMM integer, e.g. "08:30" -&gt; 830. A start that
        /// cannot be parsed is skipped. If two rows share a start, a message is shown, timeError is
        /// set and an empty dictionary is returned. timeError is cleared at entry, so it only
        /// describes the last call.
        /// </summary>
        private Dictionary<int, string[]> InitTimeSpan(string pair)
        {
            timeError = false;
            Dictionary<int, string[]> timespanDic = new Dictionary<int, string[]>();
            timespanDic.Clear();
            try
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if ((dr["CcypairEngshtnm"]?.ToString() ?? "").Equals(pair) && (dr["AutoChgScnInd"]?.ToString() ?? "") == "Auto"
                            && !dr.IsNull("Sttm") && !dr.IsNull("Edtm"))
                        {
                            string[] timeSpan = new string[2];
                            timeSpan[0] = dr["Sttm"]?.ToString() ?? "";
                            timeSpan[1] = dr["Edtm"]?.ToString() ?? "";
                            int tempTime = 0;
                            if (!string.IsNullOrEmpty(timeSpan[0]))
                            {
                                if (int.TryParse(timeSpan[0].Replace(":", ""), out tempTime))
                                {
                                    if (timespanDic.Keys.Contains(tempTime))
                                    {
                                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(pair + ": "+ LOErrorSameTime.DisplayCaption);
                                        timeError = true;
                                        timespanDic.Clear();
                                        return timespanDic;
                                    }
                                    timespanDic.Add(tempTime, timeSpan);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return timespanDic;
        }
        /// <summary>
        /// Reloads from the service and discards every unsaved edit, including rows that were added
        /// or deleted.
        /// </summary>
        private void btReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Init();
        }
        /// <summary>
        /// Returns true when any row has been added, modified or deleted since the last load. This
        /// works because loading accepts every row. It returns false while nothing has been loaded.
        /// </summary>
        public bool isChange()
        {
            bool res = false;
            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    if (!row.RowState.Equals(System.Data.DataRowState.Unchanged))
                    {
                        return true;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Shows the wait cursor during service work and the default cursor otherwise.
        /// </summary>
        private void setCursor(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool s = setCursor;
                Invoke(s, new object[] { flag });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (flag)
                {
                    Cursor = Cursors.WaitCursor;
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Only Save and Reset are switched here. The add and delete buttons follow grid clicks
        /// instead.
        /// </summary>
        private void setBtnEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool s = setBtnEnable;
                Invoke(s, new object[] { flag });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                btSave.Enabled = flag;
                btReset.Enabled = flag;
            }
        }
    }
}
