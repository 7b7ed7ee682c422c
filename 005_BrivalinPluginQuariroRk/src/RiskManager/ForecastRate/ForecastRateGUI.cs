/*
 * Keeps forecast rate rows in a grid, each a pair with 1M, 3M, 6M and 1Y values and a last update
 * time, and lets the user load, filter by pair, add, save, delete and export them. On load a
 * thread-pool task fills the pair combo from a cached configuration table and then reads every row
 * into listFcRate, which is bound to the grid. Edits are tracked in cell, which colours changed
 * cells and blocks the results batch until they are saved. Saving compares the grid with a fresh
 * service read to choose update or insert per row. Work started off the UI thread reaches controls
 * through the Invoke wrappers setUIStatus, setBtn, RefreshPointKeys and RefreshDataTable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Model;
using Ats.Model.RiskManager;
using Ats.DAL.Interface;
using Ats.Message;

using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.Loading;
using System.Collections.Generic;
using Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate.Batch;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.Managers;
using Brivalin.Quariro.Utils.Public;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Threading;
using Ats.Pingo.DataManager.StaticData.Parameters;
using Ats.Foundation.Utils;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    public partial class ForecastRateGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        //货币对信息表
        public static Ats.DAL.Interface.DX.IPointkeysDALServer IPointkeysDALServer { get; set; }

        //报价业务层接口
        public static IForecastrateBLLService iForecastrateBLLService { get; set; }

        /// <summary>
        /// Reads the stored control status of a named batch in InitBatch2 and writes a new status
        /// in sbResults_Click. It is created in the constructor.
        /// </summary>
        private BatchService batchservice;

        /// <summary>
        /// Setting this replaces the backing field, so InitBatch2 and sbResults_Click use whatever
        /// service was set last.
        /// </summary>
        public BatchService Batchservice
        {
            get { return batchservice; }
            set { batchservice = value; }
        }

        /// <summary>
        /// Overlay placed on gridControl1 while setUIStatus(false) is in effect.
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        //查询返回的对象
        IList<Pair> listPairB = null;
        //列表查询预测汇率返回的对象
        List<Ats.Model.RiskManager.Forecastrate> listFcRate = null;
        /// <summary>
        /// sbUpdate_Click declares a local with this same name, and that local hides this field.
        /// </summary>
        List<Ats.Model.RiskManager.Forecastrate> updatelist = null;

        /// <summary>
        /// Holds the result of a search by pair short name. When this instance is the grid's
        /// DataSource, the grid is showing a search result rather than listFcRate, and
        /// selectByGridviewIndex relies on that identity test.
        /// </summary>
        List<Ats.Model.RiskManager.Forecastrate> list = null;
        /// <summary>
        /// Edited cells, stored as column and row handle by gridView1_CellValueChanged.
        /// RowCellStyle paints them, sbUpdate_Click empties the list, and sbResults_Click refuses
        /// to run while it has entries.
        /// </summary>
        List<Cellobj> cell = new List<Cellobj>();

        /// <summary>
        /// Pair names known to be stored by the service. SelectForecastRate rebuilds it and
        /// sbUpdate_Click appends each insert. gridView1_FocusedRowChanged locks the Pair column
        /// for rows whose pair is in this list.
        /// </summary>
        private List<string> listpair = new List<string>();
        /// <summary>
        /// Filled by isrepeatPair with one entry per grid row. sbUpdate_Click clears it before the
        /// duplicate check, then reuses the filled list to check each pair against the combo items.
        /// </summary>
        private List<PairName> listgridPair = new List<PairName>();
        /// <summary>
        /// sbExport_Click compares DisplayCaption with "true" to choose between an English and a
        /// Chinese default file name.
        /// </summary>
        LanguageObject isEnglish = new LanguageObject("true", "false");
        /// <summary>
        /// The search list and the batch service are created before InitializeComponent wires the
        /// control events that use them.
        /// </summary>
        public ForecastRateGUI()
        {
            list = new List<Ats.Model.RiskManager.Forecastrate>();
            batchservice = new BatchService();
            InitializeComponent();
        }
        private void ForecastRateGUI_Load(object sender, EventArgs e)
        {
            // Aligns row text to the near edge, so the numeric rate columns line up with the text
            // columns.
            this.gridView1.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Near;
            //货币对信息表
            IPointkeysDALServer = SpringHelper.GetObject<Ats.DAL.Interface.DX.IPointkeysDALServer>("IPointkeysDALServer");
            //异步处理
            ThreadPool.QueueUserWorkItem(delegate
                {
                    //查询汇款汇率货币对--类型B
                    selectPointKeysPair_typeB();
                    //查询预测汇率
                    SelectForecastRate();
                });
        }

        /// <summary>
        /// Lets RefreshDataTable pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void RefreshDataTableDel();

        /// <summary>
        /// false means busy: it disables the buttons through setBtable and shows the loading
        /// overlay on the grid. true re-enables the buttons and hides the overlay. sbResults and
        /// sbInsertRatio are not touched.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the same method, so the thread-pool
                // task's UI steps happen in the order they are called.
                this.Invoke(new Action<bool>(this.setUIStatus), new object[] { status });
            }
            else
            {
                this.setBtable(status);
                if (status)
                {
                    this.loading.Hide();
                }
                else
                {
                    this.loading.Show(this.gridControl1);
                }
            }
        }

        /// <summary>
        /// Switches six buttons together. It differs from setBtn only in that it includes sbAdd.
        /// </summary>
        private void setBtable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool s = new SimpleBool(setBtable);
                this.Invoke(s, new object[] { flag });
            }
            else
            {
                this.sbExport.Enabled = flag;
                this.sbAdd.Enabled = flag;
                this.sbClear.Enabled = flag;
                this.sbDelete.Enabled = flag;
                this.sbSelect.Enabled = flag;
                sbUpdate.Enabled = flag;

            }
        }
        /// <summary>
        /// 查询 汇款汇 货币对
        /// </summary>
        private void selectPointKeysPair_typeB()
        {
            // The pair list is read from the cached TBL_SYS_PRTCONFIG feed message, which avoids a
            // service call.
            ATSFeedMessage aFeed = DBCacheManager.Instance.GetCacheDate(CacheTables.TBL_SYS_PRTCONFIG) as ATSFeedMessage;
            listPairB = DSKHelper.ATSFeedMessageToObject<Ats.Model.Pair>(aFeed);

            // This runs on the thread-pool task started in Load, so RefreshPointKeys has to
            // marshal to the UI thread.
            RefreshPointKeys();
        }
        /// <summary>
        /// 刷新该汇款汇的货币对
        /// </summary>
        private void RefreshPointKeys()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple s = new Ats.Foundation.Utils.Simple(RefreshPointKeys);
                this.Invoke(s, null);
            }
            else
            {
                // Each Shortname is added only when the combo does not already hold it, so
                // repeated loads add no duplicates. For example, pairs A, B, A give two items. A
                // null or empty list leaves the combo unchanged.
                if (listPairB != null && listPairB.Count > 0)
                {
                    foreach (Ats.Model.Pair p in listPairB)
                    {
                        string strPair = p.Shortname;
                        if (!this.cbePair.Properties.Items.Contains(strPair))
                        {
                            this.cbePair.Properties.Items.Add(strPair);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves sbAdd alone, so a new row can still be added when the list is empty and every
        /// other action is disabled.
        /// </summary>
        private void setBtn(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool s = new SimpleBool(setBtn);
                this.Invoke(s, new object[] { flag });
            }
            else
            {
                this.sbExport.Enabled = flag;
                this.sbClear.Enabled = flag;
                this.sbDelete.Enabled = flag;
                this.sbSelect.Enabled = flag;
                sbUpdate.Enabled = flag;
            }
        }

        /// <summary>
        /// 查询预测汇率列表
        /// </summary>
        private void SelectForecastRate()
        {
            // Rebuilt from scratch on every full reload, so it mirrors only the rows just read.
            listpair.Clear();
            //访问状态
            setUIStatus(false);
            try
            {
                //查询风险管理预测汇率
                listFcRate = iForecastrateBLLService.SelectForecastrate();

                // If the service returns null, this loop throws and the catch below logs the
                // error. listFcRate is then null and the grid binds to null.
                foreach (Ats.Model.RiskManager.Forecastrate fr in listFcRate)
                {
                    listpair.Add(fr.Pair);
                }
                

            }
            catch (Exception ex)
            {
                // The error is logged only. If the service call itself threw, listFcRate keeps its
                // previous value and the grid is rebound to it below.
                LogHelper.Error(ex);
            }
            // The steps run in this order: rebind the grid, re-enable every button, then disable
            // all but Add when there are no rows. Swapping the last two would leave the buttons
            // enabled on an empty list.
            RefreshDataTable();
            setUIStatus(true);
            if (listFcRate != null && listFcRate.Count > 0)
            {
                setBtn(true);
            }
            else
            {
                setBtn(false);
            }

        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void RefreshDataTable()
        {
            // Called from both the thread-pool task and the UI thread, so it invokes itself when
            // needed.
            if (this.InvokeRequired)
            {
                RefreshDataTableDel r = new RefreshDataTableDel(RefreshDataTable);
                this.Invoke(r, null);
            }
            else
            {
                // The list is bound by reference, so grid edits change the same Forecastrate
                // objects that sbUpdate_Click later compares and saves.
                gridControl1.DataSource = listFcRate;
                gridControl1.RefreshDataSource();
            }


        }

        /// <summary>
        /// Editing the same cell twice adds two entries. The paint check only needs one match, so
        /// the duplicate does no harm.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            //修改的数据单元格加上颜色
            if (e.Column != null && e.RowHandle >= 0)
            {
                Cellobj cell = new Cellobj();
                cell.col = e.Column;
                cell.rowHandle = e.RowHandle;
                this.cell.Add(cell);
            }
        }

        /// <summary>
        /// Scans the recorded cells for each painted cell. A match is painted BlueViolet and any
        /// other cell gets the view's row colour, so cells lose their colour once cell is cleared.
        /// </summary>
        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column != null && (e.RowHandle >= 0))
            {
                bool blflag = false;

                foreach (Cellobj cellobj in this.cell)
                {
                    if (e.Column == cellobj.col && e.RowHandle == cellobj.rowHandle)
                    {
                        blflag = true;
                    }
                }
                if (blflag)
                {
                    e.Appearance.BackColor = Color.BlueViolet;
                }
                else
                {
                    e.Appearance.BackColor = this.gridView1.Appearance.Row.BackColor;
                }

            }
        }
        /// <summary>
        /// 查询按钮触发事件
        /// </summary>
        private void sbSelect_Click(object sender, EventArgs e)
        {
            // Runs the search first, then clears any message left by an earlier action.
            selectByPairshortname();
            lcMsg.Text = "";
        }

        /// <summary>
        /// 按条件查预测汇率
        /// </summary>
        private void selectByPairshortname()
        {
            //清除原有的list里的对象
            if (list != null && list.Count > 0)
            {
                // The list is emptied in place rather than replaced, so the DataSource identity
                // test in selectByGridviewIndex keeps referring to the same instance.
                list.Clear();
            }
            try
            {
                // Blank combo text falls back to a full reload through SelectForecastRate.
                if (!string.IsNullOrEmpty(this.cbePair.Text.Trim()))
                {
                    //按货币对快捷名称查预测汇率
                    string pairshrtname = this.cbePair.Text.Trim();
                    // Returns at most one row per short name, so the search result has zero or one
                    // rows.
                    Ats.Model.RiskManager.Forecastrate fr = iForecastrateBLLService.SelectForecastrateByShortName(pairshrtname);
                    //加载到list
                    if (fr != null)
                    {
                        list.Add(fr);
                    }

                    // Only the grid switches to the search result. listFcRate itself is left as it
                    // was.
                    gridControl1.DataSource = list;
                    gridControl1.RefreshDataSource();

                }

                else
                {
                    // This call happens on the UI thread, so the Invoke wrappers inside
                    // SelectForecastRate run directly.
                    SelectForecastRate();
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }
        /// <summary>
        /// 清空按钮触发事件
        /// </summary>
        private void sbClear_Click(object sender, EventArgs e)
        {
            // Only the filter text and the message are reset. The grid keeps what it shows until
            // the next query.
            lcMsg.Text = "";
            this.cbePair.Text = "";
        }
        /// <summary>
        /// 新增按钮触发事件
        /// </summary>
        private void sbAdd_Click(object sender, EventArgs e)
        {
            // Adds a row to the view, then appends a placeholder Forecastrate to listFcRate and
            // rebinds. The empty Pair is what delete and FocusedRowChanged use to tell that a row
            // has never been saved.
            lcMsg.Text = "";
            this.gridView1.AddNewRow();
            //新增
            string pair = "";
            // The placeholder takes the current time as its last update time. sbUpdate_Click
            // restamps it when the row is saved.
            DateTime lastupdatetime = new DateTime();
            lastupdatetime = DateTime.Now;
            Ats.Model.RiskManager.Forecastrate fr = new Ats.Model.RiskManager.Forecastrate();
            fr.Pair = pair;
            fr.OneMonth = 0;
            fr.ThreeMonth = 0;
            fr.SixMonth = 0;
            fr.OneYear = 0;
            fr.Lastupdatetime = lastupdatetime;
            // listFcRate is null when the load failed, so a fresh list is created to hold the
            // first row.
            if (listFcRate == null)
            {
                listFcRate = new List<Ats.Model.RiskManager.Forecastrate>();
            }
            listFcRate.Add(fr);
            gridControl1.DataSource = listFcRate;
            gridControl1.RefreshDataSource();
            // Enables saving and unlocks the Pair column so the user can type the new row's pair.
            this.sbUpdate.Enabled = true;
            this.grPair.OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// isrepeatPair判断grid中Pair是否有重复
        /// </summary>
        /// <returns></returns>
        private bool isrepeatPair()
        {
            // Appends every grid row's pair to listgridPair without clearing the list first, so
            // callers that need a fresh check must clear it before calling, as sbUpdate_Click
            // does.
            foreach (Ats.Model.RiskManager.Forecastrate fr in listFcRate)
            {
                PairName pair = new PairName();
                pair.Pairshrtname = fr.Pair;
                listgridPair.Add(pair);
            }


            // Groups the entries by short name and keeps groups that have more than one member.
            // For example, pairs A, B, A give one group, A, so the result is true. Two unsaved
            // rows with empty pairs also count as a duplicate.
            var pairrepeat = listgridPair.GroupBy(x => x.Pairshrtname).Where(x => x.Count() > 1).ToList();

            bool existrepeat;

            if (pairrepeat.Count() > 0)
            {
                existrepeat = true;
            }
            else
            {
                existrepeat = false;
            }
            return existrepeat;
        }
        /// <summary>
        /// 修改按钮触发事件
        /// </summary>
        private void sbUpdate_Click(object sender, EventArgs e)
        {
            // Locks the Pair column again before saving, whatever the outcome.
            this.grPair.OptionsColumn.AllowEdit = false;
            lcMsg.Text = "";
            cell.Clear();//清空修改的数据单元格
            listgridPair.Clear();//清除原先的货币对
            //下拉框的货币对是否存在
            bool flagpair = true;
            // With no rows nothing is checked or saved.
            if (listFcRate != null && listFcRate.Count > 0)
            {
                bool repeat = isrepeatPair();//判断grid中Pair是否有重复
                if (repeat == true)
                {
                    // On a duplicate the user is warned and the grid is reloaded from the service,
                    // which discards every unsaved edit.
                    MsgBox.WarnMsgBox("Warning!", new string[] { "The Pair has been there!", "货币对不能重复，货币对要保持唯一性" });
                    SelectForecastRate();
                }
                else
                {
                    // flagpair is still true at this point, so the combo check always runs.
                    if (flagpair)
                    {
                        // Every grid pair, including an empty one left by Add, has to be an item
                        // in the pair combo. Otherwise the save is refused and the grid is
                        // reloaded.
                        foreach (PairName pair in listgridPair)
                        {
                            bool exist = this.cbePair.Properties.Items.Contains(pair.Pairshrtname);
                            if (exist == false)
                            {
                                flagpair = false;
                                break;
                            }
                        }
                    }
                    if (flagpair == false)
                    {
                        MsgBox.WarnMsgBox("Warning!", new string[] { "The Pair has not been there or null，Please make a revision after confirmation", "修改的货币对不存在或者为空,请确认后再进行修改" });
                        SelectForecastRate();
                    }
                    else
                    {
                        // A fresh read from the service is the baseline for telling changed rows
                        // from unchanged ones.
                        List<Ats.Model.RiskManager.Forecastrate> updatelist = null;
                        updatelist = iForecastrateBLLService.SelectForecastrate();
                        // A row counts as unchanged when some stored row has the same pair and the
                        // same four values. Lastupdatetime is not compared.
                        foreach (Ats.Model.RiskManager.Forecastrate fr in listFcRate)
                        {
                            bool flag = true;
                            foreach (Ats.Model.RiskManager.Forecastrate up in updatelist)
                            {
                                // For example, stored A has 1M 1.0 and the grid's A has 1M 1.2. No
                                // stored row matches, so flag stays true and A, which exists, is
                                // updated.
                                if (up.Pair.Equals(fr.Pair) && up.OneMonth.Equals(fr.OneMonth) && up.ThreeMonth.Equals(fr.ThreeMonth) && up.SixMonth.Equals(fr.SixMonth) && up.OneYear.Equals(fr.OneYear))
                                {
                                    flag = false;
                                    break;
                                }
                            }
                            if (flag)
                            {
                                // Only changed rows are restamped, so unchanged rows keep their
                                // stored time.
                                fr.Lastupdatetime = DateTime.Now;

                                bool flagupdate = true;
                                // Insert versus update is decided per row: a changed row whose pair
                                // is already stored is updated, any other changed row is inserted.
                                if (updatelist.Any(up => up.Pair.Equals(fr.Pair)))
                                {
                                    // The service returns true on success, and only then are the
                                    // grid and buttons refreshed.
                                    flagupdate = iForecastrateBLLService.Update_Forecastrate(fr);
                                }
                                else
                                {
                                    flagupdate = iForecastrateBLLService.Insert_Forecastrate(fr);
                                    // Recording the new pair makes FocusedRowChanged lock its Pair
                                    // column from now on.
                                    this.listpair.Add(fr.Pair);
                                }
                                if (flagupdate)
                                {
                                    gridControl1.RefreshDataSource();

                                    setBtn(true);
                                }
                            }
                        }
                        // Every row of the search result is sent as an update, whether or not it
                        // changed.
                        if (list != null && list.Count > 0)
                        {
                            foreach (Ats.Model.RiskManager.Forecastrate fr in list)
                            {
                                bool flagupdate = iForecastrateBLLService.Update_Forecastrate(fr);
                                if (flagupdate)
                                {
                                    gridControl1.RefreshDataSource();

                                    setBtn(true);

                                }
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 删除按钮触发操作
        /// </summary>
        private void sbDelete_Click(object sender, EventArgs e)
        {
            // The filter text is cleared before the delete runs.
            lcMsg.Text = "";
            this.cbePair.Text = "";
            selectByGridviewIndex();
        }
        /// <summary>
        /// 按照列表的索引删除预测汇率
        /// </summary>
        private void selectByGridviewIndex()
        {
            // Nothing happens unless the user confirms with OK.
            DialogResult dr = MsgBox.InfoMsgBox("Warning", new string[] { "Whether you need to delete?", "是否需要删除？" }, MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                int rowHandle = this.gridView1.FocusedRowHandle;
                // The focused handle is checked against listFcRate, and that bound is used even
                // when the search list is shown.
                if (rowHandle < 0 || rowHandle >= listFcRate.Count) return;
                try
                {
                    // A non-empty list bound to the grid means it is showing a search result, so
                    // the delete acts on that list rather than on listFcRate.
                    if (list != null && list.Count > 0 && gridControl1.DataSource == list)
                    {
                        // With the search result shown, the focused handle indexes the search
                        // list.
                        Ats.Model.RiskManager.Forecastrate fr = list[rowHandle];
                        if (fr != null)
                        {
                            if (iForecastrateBLLService.Delete_Forecastrate(fr))
                            {
                                list.Remove(fr);
                                // Removing the row from listFcRate by pair keeps the full list in
                                // step with the deletion.
                                listFcRate.RemoveAll(x => x.Pair == fr.Pair);
                                MsgBox.InfoMsgBox("Info", new string[] { "Delete Successly", "删除成功" });
                            }
                            else
                            {
                                MsgBox.InfoMsgBox("Info", new string[] { "Delete Failure", "删除失败" });
                            }
                        }

                        gridControl1.DataSource = list;
                        gridControl1.RefreshDataSource();
                    }
                    else
                    {
                        // In the full view the handle indexes listFcRate directly, because that
                        // list is the DataSource.
                        Ats.Model.RiskManager.Forecastrate fr = listFcRate[rowHandle];
                        if (fr != null)
                        {
                            // An empty Pair marks a row added by sbAdd and never saved, so it is
                            // only removed locally.
                            if (fr.Pair.Equals(""))
                            {
                                listFcRate.Remove(fr);
                                MsgBox.InfoMsgBox("Info", new string[] { "Delete Successly", "删除成功" });
                            }
                            else
                            {
                                // Looks up the stored record by pair and last update time. A null
                                // result means no stored record has that time, so only the local
                                // row is removed and the service is not called.
                                Ats.Model.RiskManager.Forecastrate fr_item = iForecastrateBLLService.SelectFrByShortNameandLastupdatetime(fr.Pair, fr.Lastupdatetime);
                                if (fr_item == null)
                                {
                                    listFcRate.Remove(fr);
                                    MsgBox.InfoMsgBox("Info", new string[] { "Delete Successly", "删除成功" });
                                }
                                else
                                {
                                    bool fr_delete = iForecastrateBLLService.Delete_Forecastrate(fr_item);
                                    if (fr_delete)
                                    {
                                        listFcRate.Remove(fr);
                                        MsgBox.InfoMsgBox("Info", new string[] { "Delete Successly", "删除成功" });
                                    }
                                    else
                                    {
                                        MsgBox.InfoMsgBox("Info", new string[] { "Delete Failure", "删除失败" });
                                    }
                                }
                            }
                        }
                        // Button state follows the number of rows left. With none left, only Add
                        // stays enabled.
                        if (listFcRate.Count > 0)
                        {
                            setBtn(true);

                        }
                        else
                        {
                            setBtn(false);
                        }
                        gridControl1.DataSource = listFcRate;
                        gridControl1.RefreshDataSource();

                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);

                }

            }
        }

        /// <summary>
        /// Lets setStatusBar pass itself to Invoke when called off the UI thread.
        /// </summary>
        private delegate void SimpleStr(string str);

        /// <summary>
        /// 更新状态栏
        /// </summary>
        /// <param name="str"></param>
        public void setStatusBar(string str)
        {
            // Writes to lcMsg from any thread by invoking itself on the UI thread.
            if (this.InvokeRequired)
            {
                SimpleStr s = new SimpleStr(setStatusBar);
                this.Invoke(s, new object[] { str });
            }
            else
            {
                lcMsg.Text = str;
            }
        }
        /// <summary>
        /// 导出按钮触发事件
        /// </summary>
        private void sbExport_Click(object sender, EventArgs e)
        {
            // The buttons are disabled at once. BeginInvoke queues the export to run on the UI
            // thread after this click handler returns.
            this.setBtable(false);
            this.BeginInvoke(new Action(() =>
            {
                // The status texts come from the ExportMsg captions, and the result and error
                // captions take a format argument.
                setStatusBar(ExportMsg.PreMsg.DisplayCaption);

                setUIStatus(false);
                try
                {

                    // The default file name ends with an eight-digit year-month-day date.
                    string datetime = DateTime.Now.ToString("yyyyMMdd");
                    //Excel文件存成XLS格式
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Title = "导出Excel";
                    dialog.Filter = "Excel文件(*.xls)|*.xls";
                    dialog.FileName = isEnglish.DisplayCaption.Equals("true") == true ? "ForecastRateGUI" + datetime : "预测汇率_" + datetime;
                    DialogResult result = dialog.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        // The grid exports what it currently shows, so a search result exports
                        // only the searched rows.
                        DevExpress.XtraPrinting.XlsExportOptions options = new DevExpress.XtraPrinting.XlsExportOptions();
                        //处理文件列表结果
                        this.gridControl1.ExportToXls(dialog.FileName, options);
                        XtraMessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The row count is reported even when the save dialog was cancelled.
                    setStatusBar(string.Format(ExportMsg.ResultMsg.DisplayCaption, this.gridView1.RowCount));
                }
                catch (Exception ex)
                {
                    setStatusBar(string.Format(ExportMsg.ErrorMsg.DisplayCaption, ex.Message));
                    LogHelper.Error(ex);
                }
                finally
                {

                    // Runs on success, failure or cancel, so the buttons and overlay are always
                    // restored.
                    this.setUIStatus(true);
                    this.setBtable(true);
                }

            }));
        }

        /// <summary>
        /// FocusedRowChanged行改变
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            bool flag = isrepeatPair();

            // Handles outside listFcRate, such as negative handles, leave the column's edit state
            // unchanged.
            if (listFcRate.Count <= e.FocusedRowHandle || e.FocusedRowHandle < 0)
            {
                return;
            }
            else
            {


                // The Pair column is editable only when the focused row's pair is empty or not yet
                // stored, that is, not in listpair.
                string pair = gridView1.GetRowCellValue(e.FocusedRowHandle, grPair).ToString();
                if (pair.Equals(""))
                {
                    this.grPair.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    var existcol = listpair.Contains(pair);
                    if (existcol)
                    {
                        this.grPair.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        this.grPair.OptionsColumn.AllowEdit = true;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the batch status through InitBatch, asks the user to confirm today's run, and
        /// returns true only on Yes while the stored control status is not Run. The "{0:M}" pattern
        /// gives the month and day.
        /// </summary>
        private bool OnBtnsClicked()
        {
            string[] info = null;
            string dateString = string.Format("{0:M}", DateTime.Now);
            InitBatch();
            info = new string[] { string.Format("do you want to go on " + dateString + "Date Batch operating?"), string.Format("是否执行" + dateString + "的跑批操作？") };
            DialogResult executeFlag = MsgBox.InfoMsgBox("Information", info, MessageBoxButtons.YesNo);
            if (executeFlag == DialogResult.Yes)
            {
                // A batch already running blocks a second run even after the user has confirmed.
                if (ServiceBatchControlStatus.Run.Equals(_controlStatus))
                {
                    info = new string[] { string.Format("An batch has already running, Please wait "), string.Format("一个手工批处理已经在执行，请等待") };
                    MsgBox.InfoMsgBox("Information", info);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The status that sbResults_Click writes. InitBatch2 sets it to Contine when the stored
        /// status is Run and to Start when it is End, and any other status keeps the previous
        /// value.
        /// </summary>
        private string _status = ServiceBatchControlStatus.Start;
        private string _controlStatus = "";

        private void InitBatch()
        {
            // Every check here concerns the batch named "ForecastRateBatch".
            InitBatch2("ForecastRateBatch");
        }

        private void InitBatch2(String serverName)
        {
            batchservice.ServerName = serverName;
            batchservice.getServiceBatch();

            // A missing batch record counts as Start.
            _controlStatus = batchservice.ServiceBatchPo == null ? ServiceBatchControlStatus.Start : batchservice.ServiceBatchPo.Controlstatus;
            if (!String.IsNullOrEmpty(_controlStatus))
            {
                if (_controlStatus.Equals(ServiceBatchControlStatus.Run))
                {
                    _status = ServiceBatchControlStatus.Contine;
                }
                else if (_controlStatus.Equals(ServiceBatchControlStatus.End))
                {

                    _status = ServiceBatchControlStatus.Start;
                }
            }

        }

        /// <summary>
        /// 预测结果按钮触发事件
        /// </summary>
        private void sbResults_Click(object sender, EventArgs e)
        {
            // Unsaved cell edits block the batch, so the results are built only from rows that
            // have been saved.
            if (this.cell != null && this.cell.Count > 0)
            {
                string[] info = new string[] { "The modified data is not saved, please click [update] to perform the operation! ", "改动的数据未保存,请点击[修改]后再执行该操作!" };
                MsgBox.InfoMsgBox("Information", info);
            }
            else
            {


                if (OnBtnsClicked())
                {
                    // The batch status is written before the results dialog opens, and the dialog
                    // is shown only when that write succeeds.
                    bool flag = batchservice.updateBatch(_status, "ForecastRateBatch");//更新批处理状态 
                    if (flag)
                    {
                        ForecastResults forecastresults = new ForecastResults();
                        // The results dialog receives listFcRate itself, not a copy of its rows.
                        forecastresults.ListForecastClient = this.listFcRate;
                        DialogResult result = forecastresults.ShowDialog();

                    }
                }

            }
        }

        /// <summary>
        /// 价差调整按钮
        /// </summary>
        private void sbInsertRatio_Click(object sender, EventArgs e)
        {
            // The dialog collects the two ratio values that are written as one parameter.
            InsertRatio insertratio = new InsertRatio();
            Ats.Model.DataManager.StaticData.Parameters para_Ratio = null;
            string newratio = "";
            if (insertratio.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Reads the stored system parameter named "ratio". Nothing is written if the
                    // read fails or does not convert.
                    ATSFeedMessage aFeedMessage = ParametersServer.SelectByName("ratio");
                    if (WebServicesUtils.CheckResult(aFeedMessage, true))
                    {
                        para_Ratio = DSKHelper.ATSFeedMessageToObject2<Ats.Model.DataManager.StaticData.Parameters>(aFeedMessage);
                        if (para_Ratio != null)
                        {
                            // The value is stored as ReuterRatio, a colon, then IxridexRatio. For
                            // example, 7 and 3 give "7:3".
                            newratio = insertratio.ReuterRatio + ":" + insertratio.IxridexRatio;

                            para_Ratio.ParameterValue = newratio;
                            // The updated parameter is serialized and wrapped in a Body element
                            // before it is sent back to the server.
                            string strpara_ratio_xml = "<Body>" + DSKHelper.ObjectToXml(para_Ratio) + "</Body>";

                            //调用服务端修改参数方法
                            ATSFeedMessage aMeidyFeedMessage = ParametersServer.UpdateSystemParameters(strpara_ratio_xml);
                            // The success or failure box depends only on the server's result
                            // check.
                            if (WebServicesUtils.CheckResult(aMeidyFeedMessage, true))
                            {
                                MsgBox.InfoMsgBox("Info", new string[] { "Adjust Successly", "比率调整成功" });
                            }
                            else
                            {
                                MsgBox.InfoMsgBox("Info", new string[] { "Adjust Failure", "比率调整失败" });
                            }
                        }


                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }

            }

        }
    }
}
