/*
 * Drives and monitors a settlement run. On load it reads the system trade date, the latest
 * settlement batches and the batch task list from iYmStlTaskControlBLLService, and builds one
 * SettlementProcess row per task. If a batch has status "R", it lays that batch's task statuses
 * over the rows and marks the failed task's row. It then subscribes to the service, and
 * OnStlTaskChanage turns each pushed batch, task-control or message update into grid, label and
 * memo changes. The start button and the retry and ignore buttons call the service on pool
 * threads. State shared across these paths is stlTask (the bound list), row and editStatus (which
 * row's action buttons are live) and taskControl (the record shown by the detail button), and the
 * helpers that write to controls check InvokeRequired and re-run themselves on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Brivalin.YG.Plugin.Settlement.model;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;

using Ats.Foundation.Utils;
using Ats.Model.Settlement;
using Ats.Model;
using Ats.Model.Order;

using Brivalin.Common;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Brivalin.YG.Plugin.Settlement.UI;
using System.Reflection.Emit;
using Brivalin.YG.Plugin.Settlement.base_q;
using System.Globalization;

namespace Brivalin.YG.Plugin.Settlement.SettlementTool {
    /// <summary>
    /// 结算处理界面
    /// 出现的问题：
    /// 1.结算批次表可能会出现有两条状态为结算中，页面只有最大的展示出来。T+1可能会导致这个问题。可不处理
    /// </summary>
    public class SettlementProcessUI : UserControl {
        
        /// <summary>
        /// Must be assigned before the control loads, because Load, Disposed and the button
        /// handlers call it directly.
        /// </summary>
        public IYmStlTaskControlBLLService iYmStlTaskControlBLLService { get; set; }

        /// <summary>
        /// Latest task-control record. SelectMax sets it to the failed record it selects, and
        /// TaskControl sets it to every incoming record. ribDetail_Click shows its TaskInfo, and
        /// because it starts as an empty instance that read works before any record arrives.
        /// </summary>
        private YmStlTaskControl taskControl = new YmStlTaskControl(); //临时的任务信息缓存，使用“详细”按钮时带出的对象。
        /// <summary>
        /// The list bound to the grid, in the order returned by Select_StlBatchTask. The same
        /// instance stays bound and is changed in place, so its index equals the grid's data-source
        /// row index.
        /// </summary>
        private List<SettlementProcess> stlTask = null;  //已经进行了一次结算的任务状态，这里可以加载
        /// <summary>
        /// Filled by toPo. TaskControl uses it to put the task name in front of each memo line; the
        /// first name seen for a TaskSeq is kept.
        /// </summary>
        private Dictionary<decimal, string> dicTaskName = null;  //任务编号和任务名称，这里是提前加载的任务名称
        /// <summary>
        /// Grid row handle of the failed task whose action buttons are armed, or -1 for none.
        /// gerRowHander sets it, and it is reset to -1 when a task starts, succeeds or is ignored,
        /// or when the batch finishes.
        /// </summary>
        private int row = -1;   //行号，使用重试、详细、忽略按钮会用到
        /// <summary>
        /// False until SelectMax has filled stlTask; until then CustomRowCellEdit leaves every cell
        /// with its default editor.
        /// </summary>
        private bool stlUIStatus = false;   //窗口加载标记，用来控制重试、详细、忽略按钮的出现时可操作行
        /// <summary>
        /// Turned on by gridView1_CustomDrawCell when it paints a cell of row, and cleared together
        /// with row. The retry, detail, ignore and posting handlers do nothing while it is false.
        /// </summary>
        private bool editStatus = false;    //当按钮是激活状态时，通过行号获取对应的数据，如果可以获取且激活状态对应的数据，可以重试、查看详细、忽略操作；如果不一致，激活无效
        private YmSystemStatus ymSystem = null;
        /// <summary>
        /// Maps non-success result codes from Operation to the reason text shown in the failure
        /// dialog; filled by init.
        /// </summary>
        private Dictionary<string, string> dicCode = null;
        private LanguageObject Executing = new LanguageObject("Executing","执行中");
        private LanguageObject Success = new LanguageObject("Success","成功");
        private LanguageObject Failed = new LanguageObject("Failed","失败");
        private LanguageObject Ignored = new LanguageObject("Ignored","忽略");
        /// <summary>
        /// TaskControl sets it to 1 when a task enters status E, and TaskMsg increments it for each
        /// non-empty message.
        /// </summary>
        private int i = 0;
        

        /// <summary>
        /// Applies the current main color and theme right away, so the buttons are styled before
        /// any change event fires, and ties the service unsubscribe to disposal.
        /// </summary>
        public SettlementProcessUI() {
            InitializeComponent();
            Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            Frame.Utils.ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;

            ThemeAndMainColor_MainColorChanged(null, null);
            ThemeAndMainColor_ThemeChanged(null, null);
            this.Disposed += SettlementProcessUI_Disposed;
        }
        /// <summary>
        /// Ends the subscription that SettlementProcessUI_Load opened.
        /// </summary>
        private void SettlementProcessUI_Disposed(object sender,EventArgs e)
        {
            iYmStlTaskControlBLLService.UnSubScribeSettlementSvr();
        }

        /// <summary>
        /// 设置页面的主色调
        /// </summary>
        private void ThemeAndMainColor_MainColorChanged(object sender, Frame.Utils.StyleEventArgs e) {
            // The comparison is lowercased. Any value other than the two known names keeps the
            // engaging color.
            string mainColor = Frame.Utils.ThemeAndMainColor.MainColor;
            Color colorObj = PublicConsts.EngagingBaseColor;
            if (mainColor.ToLower() == "engaging")
            {
                colorObj = PublicConsts.EngagingBaseColor;
            }

            if (mainColor.ToLower() == "blushful")
            {
                colorObj = PublicConsts.BlushfulBaseColor;
            }

            //GridView表格颜色跟随主色调变化;
            AppearanceObject rAO = ribPosition.Buttons[0].Appearance;
            AppearanceObject rAO1 = ribSettlementPrice.Buttons[0].Appearance;
            AppearanceObject rAO2 = ribPass.Buttons[0].Appearance;
            AppearanceObject rAO3 = ribRetry.Buttons[0].Appearance;

            ribPosting.Buttons[0].Appearance.BackColor = ribDetail.Buttons[0].Appearance.BackColor = rAO3.BackColor = rAO2.BackColor = rAO1.BackColor = rAO.BackColor = colorObj;
        }
        /// <summary>
        /// 根据主题色换不一样的按钮形状样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ThemeAndMainColor_ThemeChanged(object sender, Frame.Utils.StyleEventArgs e) {
            // "black" gives the start button the default border and "white" gives it UltraFlat,
            // while the grid buttons are UltraFlat in both cases. Any other theme leaves all
            // styles unchanged.
            switch (Frame.Utils.ThemeAndMainColor.Theme.ToLower()) {
                case "black":
                    btnBegin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    ribDetail.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribPass.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribRetry.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribPosition.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribSettlementPrice.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribPosting.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    break;
                case "white":
                    btnBegin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;        
                    ribDetail.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribPass.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribRetry.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribPosition.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribSettlementPrice.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    ribPosting.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    break;
            }
        }
        /// <summary>
        /// 窗口加载事件，
        /// 查询结算主表里面最大的批次号和结算任务表的所有信息
        /// </summary>
        private void SettlementProcessUI_Load(object sender, EventArgs e) {
            // The collections are recreated before SelectMax appends to them. The subscription
            // comes last, so pushed updates only arrive once the grid rows exist.
            ymSystem = new YmSystemStatus();
            stlTask = new List<SettlementProcess>();
            dicTaskName = new Dictionary<decimal, string>();
            init();
            SelectMax();
            iYmStlTaskControlBLLService.SubScribeSettlementSvr();
        }

        private void init() {
            dicCode = new Dictionary<string, string>();
            dicCode.Add("1004", "参数不匹配");
            dicCode.Add("1003", "未知错误");
            dicCode.Add("1005", "没有权限");
        }

        /// <summary>
        /// 查询最大的批次号和批次任务表的所有信息，初始加载的显示
        /// </summary>
        private void SelectMax() {
            // A value of 0 means no batch with status "R" was found.
            decimal batchId = 0;
            string TradeDate = "";
            // An eight-digit yyyyMMdd trade date is shown as yyyy/MM/dd. A parse failure is
            // swallowed and leaves the label as it was.
            ymSystem = iYmStlTaskControlBLLService.Get();
            try
            {
                if (!string.IsNullOrEmpty(ymSystem.TradeDate))
                {
                    string tdt = DateTime.ParseExact(ymSystem.TradeDate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                    llTradingDate.Text = tdt;
                }
            }
            catch (Exception)
            {
            }
            // Each batch with status "R" overwrites batchId, TradeDate and the date label, so the
            // last such batch in the returned order wins.
            List<YmStlBatch> ymStlBatch = iYmStlTaskControlBLLService.SelectMax();
            foreach(YmStlBatch y in ymStlBatch) {
                if(y.StlBatchStatus == "R") {
                    batchId = y.BatchId;
                    TradeDate = y.TradeDate;
                    llTradingDate.Text = getDate(y.TradeDate);
                }
            }

            // toPo gives each row the not-executed status text; rows keep it unless the running
            // batch has a record for their TaskSeq.
            List<YmStlBatchTask> ymStlBatchTask = iYmStlTaskControlBLLService.Select_StlBatchTask();
            foreach(YmStlBatchTask y in ymStlBatchTask) {
                SettlementProcess ymStlTask_New = new SettlementProcess();
                ymStlTask_New = toPo(y);
                stlTask.Add(ymStlTask_New);
            }

            if(batchId > 0) {
                //说明该批次的交易日存在结算中的任务队列里面有任务
                List<YmStlTaskControl> ymStlTaskControl = iYmStlTaskControlBLLService.select(batchId.ToString(), TradeDate);
                labelText(batchId);
                BeginStatus(false);
                // Holds the status of the first record seen for each TaskSeq; later records with
                // the same sequence are ignored.
                Dictionary<decimal, string> taskControls = new Dictionary<decimal, string>();
                decimal TaskSeq = 0;
                foreach(YmStlTaskControl y in ymStlTaskControl) {
                    if(!taskControls.ContainsKey(y.TaskSeq)) {
                        taskControls.Add(y.TaskSeq, y.TaskStatus);
                    }
                    // The candidate failed task is tracked while scanning. A record whose sequence
                    // is not below the tracked value replaces it: status F sets it to that
                    // sequence and stores the record, and any other status sets it to -1. For
                    // example, records (1,S),(2,F) end at 2, while (1,F),(2,S) end at -1, so no
                    // row is marked.
                    if(TaskSeq <= y.TaskSeq) {
                        if(y.TaskStatus == "F") {
                            TaskSeq = y.TaskSeq;
                            this.taskControl = y;
                        } else {
                            TaskSeq = -1;
                        }
                    }
                }

                foreach(SettlementProcess y in stlTask) {
                    if(taskControls.ContainsKey(y.TaskSeq)) {
                        // Record letters are turned into display captions; rows with no record
                        // keep the not-executed text.
                        y.TaskStatus = getStatus(taskControls[y.TaskSeq]);
                    }
                }
                setDataSource(stlTask);
                // Points row at the failed task. When TaskSeq is -1 or matches no row, row stays
                // -1.
                gerRowHander(TaskSeq);
            } else {
                setDataSource(stlTask);
            }
            // From here on CustomRowCellEdit swaps in the action and tool editors.
            stlUIStatus = true;
        }

        /// <summary>
        /// 样式为 YYYY/MM/DD
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private string getDate(string date) {
            // Null or empty input is returned unchanged. Any other input must be yyyyMMdd, or
            // ParseExact throws FormatException.
            if(!string.IsNullOrEmpty(date)) {
                date = DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
            }
            return date;
        }

        /// <summary>
        /// 后台传递过来的模型和前台展示的模型  转换
        /// </summary>
        /// <param name="ym"></param>
        /// <returns></returns>
        private SettlementProcess toPo(YmStlBatchTask ym) {
            // Maps a service task to a grid row. Retry1, Detail and Pass get fixed texts that
            // CustomRowCellEdit compares against, while the Retry and Ignore flags ("Y"/"N")
            // decide which button editor a row gets.
            SettlementProcess ymStlTask_New = new SettlementProcess();

            ymStlTask_New.TaskSeq = ym.TaskSeq;
            ymStlTask_New.TaskClassName = ym.TaskClassName;
            ymStlTask_New.TaskClassParas = ym.TaskClassParas;
            ymStlTask_New.TaskName = ym.TaskName;
            ymStlTask_New.TaskToolName = ym.TaskToolName;

            ymStlTask_New.Retry = ym.Retry;
            ymStlTask_New.Ignore = ym.Ignore;
            ymStlTask_New.TaskStatus = "未执行";

            ymStlTask_New.Retry1 = "重试";
            ymStlTask_New.Detail = "详细";
            ymStlTask_New.Pass = "忽略";
            if(!dicTaskName.ContainsKey(ymStlTask_New.TaskSeq)) {
                dicTaskName.Add(ymStlTask_New.TaskSeq, ymStlTask_New.TaskName);
            }
            return ymStlTask_New;
        }

        /// <summary>
        /// Null, empty or unknown letters are returned unchanged and shown as they are.
        /// </summary>
        private string getStatus(string status) {
            if(!string.IsNullOrEmpty(status)) {
                if(status == "F") {
                    status = Failed.DisplayCaption;
                } else if(status == "S") {
                    status = Success.DisplayCaption;
                } else if(status == "I") {
                    status = Ignored.DisplayCaption;
                } else if(status == "E") {
                    status = Executing.DisplayCaption;
                }
            }
            return status;
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="ymStlTask"></param>
        private void setDataSource(List<SettlementProcess> ymStlTask) {
            // Rebinding the same list and calling RefreshDataSource makes the grid reread the
            // objects changed in place.
            if(InvokeRequired) {
                Invoke(new dataControl(setDataSource), new object[] { ymStlTask });
            } else {
                gridControl1.DataSource = ymStlTask;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// 启动的按钮状态
        /// </summary>
        private void BeginStatus(bool status) {
            if(InvokeRequired) {
                Invoke(new SimpleBool(BeginStatus), new object[] { status });
            } else {
                btnBegin.Enabled = status;
            }
        }

        /// <summary>
        /// 订阅回调方法
        /// </summary>
        /// <param name="o"></param>
        public void OnStlTaskChanage(object o) {
            // The argument is cast to StlTaskControl. Only one part of it is handled per call, in
            // priority order: batch, then task control, then message.
            LogHelper.Debug("StlTaskControl:" + o?.ToString());
            string stl = "";
            StlTaskControl stlc = o as StlTaskControl;
            if(stlc.YM_STL_BATCH != null) {
                StlBatch(stlc.YM_STL_BATCH);
            } else if(stlc.YM_STL_TASK_CONTROL != null) {
                TaskControl(stlc.YM_STL_TASK_CONTROL);
            } else if(stlc.TASKMSG != null) {
                TaskMsg(stlc.TASKMSG);
            }
            setMemoText(stl);
        }

        /// <summary>
        /// 设置批次号显示
        /// </summary>
        private void labelText(decimal s) {
            if(InvokeRequired) {
                Invoke(new SimpleDec(labelText), new object[] { s });
            } else {
                llBatchNo.Text = s.ToString();
            }
        }

        /// <summary>
        /// 设置交易日标签显示
        /// </summary>
        private void setTradeDate(string s) {
            if(InvokeRequired) {
                Invoke(new SimpleStr(setTradeDate), new object[] { s });
            } else {
                llTradingDate.Text = s;
            }
        }

        private void TaskControl(YmStlTaskControl ym) {
            string t = "";
            if(dicTaskName.ContainsKey(ym.TaskSeq)) {
                t = dicTaskName[ym.TaskSeq];
            }
            if(ym.TaskStatus == "E") {
                row = -1;
                editStatus = false;
                t += "   执行中\r\n";
                updateGridview(ym.TaskSeq, "执行中");
                i = 1;
                this.taskControl = ym;
            } else if(ym.TaskStatus == "F") {
                t += "   任务失败\r\n";
                gerRowHander(ym.TaskSeq);
                updateGridview(ym.TaskSeq, "失败");
                this.taskControl = ym;
            } else if(ym.TaskStatus == "I") {
                row = -1;
                editStatus = false;
                t += "   任务忽略\r\n";
                updateGridview(ym.TaskSeq, "忽略");
                this.taskControl = ym;
            } else if(ym.TaskStatus == "S") {
                row = -1;
                editStatus = false;
                t += "   任务成功\r\n";
                updateGridview(ym.TaskSeq, "成功");
                this.taskControl = ym;
            }
            setMemoText(t);
        }

        /// <summary>
        /// Empty messages add nothing to the memo.
        /// </summary>
        private void TaskMsg(TaskMsg msg) {
            string m = msg.msg;
            if(!string.IsNullOrEmpty(m)) {
                m = msg.msg + "\r\n";
                setMemoText(m);
                i++;
            }
        }

        /// <summary>
        /// Status "R" starts a run: it shows the batch date and number and resets every row to
        /// not-executed. "S" and "E" end the run and re-enable the start button. updateGridview(-1,
        /// …) only changes rows whose TaskSeq is -1.
        /// </summary>
        private void StlBatch(YmStlBatch ym) {
            if(ym.StlBatchStatus == "R") {
                setTradeDate(getDate(ym.TradeDate));
                labelText(ym.BatchId);
                upStatus();
                setMemoText("结算开始\r\n");
            } else if(ym.StlBatchStatus == "S") {
                row = -1;
                editStatus = false;
                setMemoText("结算成功\r\n");
                updateGridview(-1, "结算完成：成功");
                BeginStatus(true); //结算完成
            } else if(ym.StlBatchStatus == "E") {
                row = -1;
                editStatus = false;
                setMemoText("结算成功，但有错误\r\n");
                updateGridview(-1, "结算完成：但有错误");
                BeginStatus(true); //结算完成
            }
        }

        /// <summary>
        /// 追加结果窗口文本
        /// </summary>
        /// <param name="stl"></param>
        private void setMemoText(string stl) {
            // Appends the text, then moves the caret to the end and scrolls so the newest line is
            // visible.
            if(this.InvokeRequired) {
                Invoke(new SimpleStr(setMemoText), new object[] {
                    stl
                });
            } else {
                memoEdit1.Text += stl;
                memoEdit1.SelectionStart = memoEdit1.Text.Length;
                memoEdit1.ScrollToCaret();
            }
        }

        /// <summary>
        /// 点击启动
        /// </summary>
        private void btnBegin_Click(object sender, EventArgs e) {
            // The memo is cleared and the trade date is read fresh from the service on the UI
            // thread. The button is disabled before OpenStl is queued. A result code other than
            // "0000" re-enables it; otherwise it stays disabled until StlBatch receives status S
            // or E. The catch only covers queueing, not the work item itself.
            Clear();
            Batch batch = new Batch();
            batch.tradedate = iYmStlTaskControlBLLService.Get().TradeDate;
            try {
                BeginStatus(false);
                ThreadPoolHelper.QueueUserWorkItem(new WaitCallback((object o) => {
                    Back back = iYmStlTaskControlBLLService.OpenStl(batch);
                    if(back.code != "0000") {
                        BeginStatus(true);
                    }
                }));
            } catch(Exception ex) {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// 每次点击按钮先清空结果窗口
        /// </summary>
        private void Clear() {
            if(InvokeRequired) {
                Invoke(new Simple(Clear));
            } else {
                memoEdit1.Text = "";
            }
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        private void updateGridview(decimal TaskSeq, string status) {
            // Every row whose TaskSeq matches gets the text, and the grid is then refreshed.
            foreach(SettlementProcess y in stlTask) {
                if(y.TaskSeq == TaskSeq) {
                    y.TaskStatus = status;
                }
            }
            setDataSource(stlTask);
        }

        /// <summary>
        /// 行状态变化
        /// </summary>
        /// <param name="TaskSeq"></param>
        private void gerRowHander(decimal TaskSeq) {
            // Finds the list index of the last row with this TaskSeq and turns it into a grid row
            // handle. If no row matches, row keeps its previous value.
            int index = -1;
            List<SettlementProcess> lists = stlTask.Where(o => {
                if(o.TaskSeq == TaskSeq) {
                    return true;
                } else
                    return false;
            }).ToList();

            if(lists.Count > 0) {
                foreach(SettlementProcess ymStlTask in lists) {
                    index = stlTask.IndexOf(ymStlTask);
                }
            }
            if(index >= 0) {
                row = gridView1.GetRowHandle(index);
            }
        }

        /// <summary>
        /// 设置失败按钮激活
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            // Painting any cell of the armed row is what sets editStatus. The three action cells
            // and the tool cell are painted red, and the row is focused.
            if(e.RowHandle == row) {
                editStatus = true;
                if(e.Column.FieldName == "Retry" || e.Column.FieldName == "Detail" || e.Column.FieldName == "Pass") {
                    e.Appearance.BackColor = Color.Red;
                    //设置当前Row 达到选中效果
                    gridView1.FocusedRowHandle = row;
                }

                if(e.Column.Equals(gcEmergencyTool)) {
                    e.Appearance.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Resets every row to the not-executed text when a new batch starts.
        /// </summary>
        private void upStatus() {
            foreach(SettlementProcess ymStlTask in stlTask) {
                ymStlTask.TaskStatus = "未执行";
            }
            setDataSource(stlTask);
        }

        /// <summary>
        /// 重试\详细\忽略按钮显示的控制
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
            // Chooses the editor for each cell by its data-source row. Retry "Y" or Ignore "Y"
            // gets the active button and "N" gets the N variant; any other flag keeps the column's
            // default editor. The tool column picks its button by the TaskToolName text and falls
            // back to ribdefault.
            if(stlUIStatus) {
                int a = gridView1.GetDataSourceRowIndex(e.RowHandle);
                if(a >= 0) {
                    SettlementProcess ymStlTask = stlTask[a];
                    if(ymStlTask != null) {
                        if(e.Column.FieldName == "Retry") {
                            if(ymStlTask.Retry1 == "重试") {
                                if(ymStlTask.Retry == "N") {
                                    e.RepositoryItem = ribRetryN;
                                } else if(ymStlTask.Retry == "Y") {
                                    e.RepositoryItem = ribRetry;
                                }
                            }
                        }
                        if(e.Column.FieldName == "Detail") {
                            if(ymStlTask.Detail == "详细") {
                                e.RepositoryItem = ribDetail;
                            }
                        }
                        if(e.Column.FieldName == "Pass") {
                            if(ymStlTask.Pass == "忽略") {
                                if(ymStlTask.Ignore == "N") {
                                    e.RepositoryItem = ribPassN;
                                } else if(ymStlTask.Ignore == "Y") {
                                    e.RepositoryItem = ribPass;
                                }
                            }
                        }
                        if(e.Column.FieldName == "TaskToolName") {
                            if(ymStlTask.TaskToolName == "结算价工具") {
                                e.RepositoryItem = ribSettlementPrice;
                            } else if(ymStlTask.TaskToolName == "交易调整工具") {
                                e.RepositoryItem = ribPosition;
                            } else if(ymStlTask.TaskToolName == "资金调整工具") {
                                e.RepositoryItem = ribPosting;
                            } else {
                                e.RepositoryItem = ribdefault;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 使用重试按钮
        /// </summary>
        private void ribRetry_Click(object sender, EventArgs e) {
            // The task sent comes from row, the armed failed row, not from the cell that was
            // clicked. The service call runs on a pool thread; if the code is not "0000", a dialog
            // shows the reason when the code is in dicCode.
            if(editStatus) {
                StlTask stlTask = new StlTask();
                stlTask.flag = 1; //1重试；2忽略
                int a = gridView1.GetDataSourceRowIndex(row);
                SettlementProcess ymStlTask = this.stlTask[a];
                stlTask.taskSeq = (int)ymStlTask.TaskSeq;
                ThreadPoolHelper.QueueUserWorkItem(new WaitCallback((object o) => {
                    Back back = iYmStlTaskControlBLLService.Operation(stlTask);
                    if(back.code != "0000") {
                        string s = "";
                        if(dicCode.ContainsKey(back.code)) {
                            s = "原因：" + dicCode[back.code];
                        }
                        DialogResult result = MsgBox.InfoMsgBox("info", new string[] { "", "点击重试按钮失败。" + s }, MessageBoxButtons.OK);
                    }
                }));
            }
        }

        /// <summary>
        /// 使用详细按钮
        /// </summary>
        private void ribDetail_Click(object sender, EventArgs e) {
            // Shows taskControl, the most recent task record, not necessarily the clicked row. Any
            // exception is swallowed.
            try {
                if(editStatus) {
                    DetailsUI detailsUI = new DetailsUI();
                    detailsUI.setDetail(this.taskControl.TaskInfo);
                    detailsUI.Show();
                }
            } catch(Exception) {
            }
        }

        /// <summary>
        /// 使用忽略按钮
        /// </summary>
        private void ribPass_Click(object sender, EventArgs e) {
            // Same flow as ribRetry_Click but with flag 2, and likewise targets the task at row.
            if(editStatus) {
                StlTask stlTask = new StlTask();
                int a = gridView1.GetDataSourceRowIndex(row);
                SettlementProcess ymStlTask = this.stlTask[a];
                stlTask.taskSeq = (int)ymStlTask.TaskSeq;
                stlTask.flag = 2; //1重试；2忽略
                ThreadPoolHelper.QueueUserWorkItem(new WaitCallback((object o) => {
                    Back back = iYmStlTaskControlBLLService.Operation(stlTask);
                    if(back.code != "0000") {
                        string s = "";
                        if(dicCode.ContainsKey(back.code)) {
                            s = "原因：" + dicCode[back.code];
                        }
                        DialogResult result = MsgBox.InfoMsgBox("info", new string[] { "", "点击忽略按钮失败。" + s }, MessageBoxButtons.OK);
                    }
                }));
            }
        }

        /// <summary>
        /// 使用交易调整工具
        /// </summary>
        private void ribPosition_Click(object sender, EventArgs e) {
            try {
            } catch(Exception) {
            }
        }

        /// <summary>
        /// 使用资金调整工具
        /// </summary>
        private void ribPosting_Click(object sender, EventArgs e) {
            // Opens a new PostingUI window only while a failed row is armed; exceptions are
            // swallowed.
            try {
                if(editStatus) {
                    PostingUI postingUI = new PostingUI();
                    postingUI.Show();
                }
            } catch(Exception) {
            }
        }

        /// <summary>
        /// 使用结算价工具
        /// </summary>
        private void ribSettlementPrice_Click(object sender, EventArgs e) {
            try {
                if(editStatus) {
                }
            } catch(Exception) {
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container; the service unsubscribe happens in the Disposed
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a vertical split: the top holds a header row (start button, batch and date
        /// labels) and the task grid, and the bottom holds the read-only memo. It registers twelve
        /// repository items and attaches the grid's CustomRowCellEdit and CustomDrawCell handlers.
        /// Click handlers go to ribRetry, ribDetail, ribPass, ribPosition, ribPosting and
        /// ribSettlementPrice, while ribRetryN, ribPassN and ribdefault get none. Captions and
        /// layout values come from the resource file.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettlementProcessUI));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBegin = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.llBatchNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.llTradingDate = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcTaskSeq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTaskName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTaskStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRetry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEmergencyTool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribRetry = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribDetail = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribPass = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricbTool = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ribdefault = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribPosition = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribPosting = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribSettlementPrice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribRetryN = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribPassN = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribRetry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribdefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPosting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribSettlementPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribRetryN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPassN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.memoEdit1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.ScrollBarSmallChange = 1;
            this.splitContainerControl1.SplitterPosition = 304;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnBegin, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.llBatchNo, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.llTradingDate, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnBegin
            // 
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnBegin.Appearance.BackColor")));
            this.btnBegin.Appearance.Options.UseBackColor = true;
            this.btnBegin.Image = ((System.Drawing.Image)(resources.GetObject("btnBegin.Image")));
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // llBatchNo
            // 
            resources.ApplyResources(this.llBatchNo, "llBatchNo");
            this.llBatchNo.Name = "llBatchNo";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // llTradingDate
            // 
            resources.ApplyResources(this.llTradingDate, "llTradingDate");
            this.llTradingDate.Name = "llTradingDate";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ribRetry,
            this.ribDetail,
            this.ribPass,
            this.repositoryItemButtonEdit1,
            this.repositoryItemComboBox1,
            this.ricbTool,
            this.ribdefault,
            this.ribPosition,
            this.ribPosting,
            this.ribSettlementPrice,
            this.ribRetryN,
            this.ribPassN});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTaskSeq,
            this.gcTaskName,
            this.gcTaskStatus,
            this.gcRetry,
            this.gcDetail,
            this.gcPass,
            this.gcEmergencyTool,
            this.gridColumn1});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // gcTaskSeq
            // 
            resources.ApplyResources(this.gcTaskSeq, "gcTaskSeq");
            this.gcTaskSeq.FieldName = "TaskSeq";
            this.gcTaskSeq.Name = "gcTaskSeq";
            this.gcTaskSeq.OptionsColumn.AllowEdit = false;
            this.gcTaskSeq.OptionsColumn.AllowMove = false;
            this.gcTaskSeq.OptionsColumn.AllowShowHide = false;
            this.gcTaskSeq.OptionsColumn.AllowSize = false;
            this.gcTaskSeq.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTaskSeq.OptionsFilter.AllowAutoFilter = false;
            this.gcTaskSeq.OptionsFilter.AllowFilter = false;
            // 
            // gcTaskName
            // 
            resources.ApplyResources(this.gcTaskName, "gcTaskName");
            this.gcTaskName.FieldName = "TaskName";
            this.gcTaskName.Name = "gcTaskName";
            this.gcTaskName.OptionsColumn.AllowEdit = false;
            this.gcTaskName.OptionsColumn.AllowMove = false;
            this.gcTaskName.OptionsColumn.AllowShowHide = false;
            this.gcTaskName.OptionsColumn.AllowSize = false;
            this.gcTaskName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTaskName.OptionsFilter.AllowAutoFilter = false;
            this.gcTaskName.OptionsFilter.AllowFilter = false;
            // 
            // gcTaskStatus
            // 
            resources.ApplyResources(this.gcTaskStatus, "gcTaskStatus");
            this.gcTaskStatus.FieldName = "TaskStatus";
            this.gcTaskStatus.Name = "gcTaskStatus";
            this.gcTaskStatus.OptionsColumn.AllowEdit = false;
            this.gcTaskStatus.OptionsColumn.AllowMove = false;
            this.gcTaskStatus.OptionsColumn.AllowShowHide = false;
            this.gcTaskStatus.OptionsColumn.AllowSize = false;
            this.gcTaskStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTaskStatus.OptionsFilter.AllowAutoFilter = false;
            this.gcTaskStatus.OptionsFilter.AllowFilter = false;
            // 
            // gcRetry
            // 
            this.gcRetry.AppearanceCell.Options.UseTextOptions = true;
            this.gcRetry.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcRetry, "gcRetry");
            this.gcRetry.FieldName = "Retry";
            this.gcRetry.Name = "gcRetry";
            this.gcRetry.OptionsColumn.AllowMove = false;
            this.gcRetry.OptionsColumn.AllowShowHide = false;
            this.gcRetry.OptionsColumn.AllowSize = false;
            this.gcRetry.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcRetry.OptionsFilter.AllowAutoFilter = false;
            this.gcRetry.OptionsFilter.AllowFilter = false;
            // 
            // gcDetail
            // 
            this.gcDetail.AppearanceCell.Options.UseTextOptions = true;
            this.gcDetail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDetail, "gcDetail");
            this.gcDetail.FieldName = "Detail";
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.OptionsColumn.AllowMove = false;
            this.gcDetail.OptionsColumn.AllowShowHide = false;
            this.gcDetail.OptionsColumn.AllowSize = false;
            this.gcDetail.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDetail.OptionsFilter.AllowAutoFilter = false;
            this.gcDetail.OptionsFilter.AllowFilter = false;
            // 
            // gcPass
            // 
            this.gcPass.AppearanceCell.Options.UseTextOptions = true;
            this.gcPass.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcPass, "gcPass");
            this.gcPass.FieldName = "Pass";
            this.gcPass.Name = "gcPass";
            this.gcPass.OptionsColumn.AllowMove = false;
            this.gcPass.OptionsColumn.AllowShowHide = false;
            this.gcPass.OptionsColumn.AllowSize = false;
            this.gcPass.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPass.OptionsFilter.AllowAutoFilter = false;
            this.gcPass.OptionsFilter.AllowFilter = false;
            // 
            // gcEmergencyTool
            // 
            this.gcEmergencyTool.AppearanceCell.Options.UseTextOptions = true;
            this.gcEmergencyTool.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcEmergencyTool, "gcEmergencyTool");
            this.gcEmergencyTool.FieldName = "TaskToolName";
            this.gcEmergencyTool.Name = "gcEmergencyTool";
            this.gcEmergencyTool.OptionsColumn.AllowMove = false;
            this.gcEmergencyTool.OptionsColumn.AllowShowHide = false;
            this.gcEmergencyTool.OptionsColumn.AllowSize = false;
            this.gcEmergencyTool.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcEmergencyTool.OptionsFilter.AllowAutoFilter = false;
            this.gcEmergencyTool.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            // 
            // ribRetry
            // 
            resources.ApplyResources(this.ribRetry, "ribRetry");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.ribRetry.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribRetry.Buttons"))), resources.GetString("ribRetry.Buttons1"), ((int)(resources.GetObject("ribRetry.Buttons2"))), ((bool)(resources.GetObject("ribRetry.Buttons3"))), ((bool)(resources.GetObject("ribRetry.Buttons4"))), ((bool)(resources.GetObject("ribRetry.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribRetry.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("ribRetry.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribRetry.Buttons8"))))});
            this.ribRetry.Name = "ribRetry";
            this.ribRetry.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribRetry.Click += new System.EventHandler(this.ribRetry_Click);
            // 
            // ribDetail
            // 
            resources.ApplyResources(this.ribDetail, "ribDetail");
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Options.UseBackColor = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            this.ribDetail.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribDetail.Buttons"))), resources.GetString("ribDetail.Buttons1"), ((int)(resources.GetObject("ribDetail.Buttons2"))), ((bool)(resources.GetObject("ribDetail.Buttons3"))), ((bool)(resources.GetObject("ribDetail.Buttons4"))), ((bool)(resources.GetObject("ribDetail.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribDetail.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("ribDetail.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribDetail.Buttons8"))))});
            this.ribDetail.Name = "ribDetail";
            this.ribDetail.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribDetail.Click += new System.EventHandler(this.ribDetail_Click);
            // 
            // ribPass
            // 
            resources.ApplyResources(this.ribPass, "ribPass");
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            serializableAppearanceObject3.Options.UseBackColor = true;
            serializableAppearanceObject3.Options.UseForeColor = true;
            this.ribPass.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribPass.Buttons"))), resources.GetString("ribPass.Buttons1"), ((int)(resources.GetObject("ribPass.Buttons2"))), ((bool)(resources.GetObject("ribPass.Buttons3"))), ((bool)(resources.GetObject("ribPass.Buttons4"))), ((bool)(resources.GetObject("ribPass.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribPass.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("ribPass.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribPass.Buttons8"))))});
            this.ribPass.Name = "ribPass";
            this.ribPass.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribPass.Click += new System.EventHandler(this.ribPass_Click);
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBox1.Items"),
            resources.GetString("repositoryItemComboBox1.Items1"),
            resources.GetString("repositoryItemComboBox1.Items2")});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // ricbTool
            // 
            resources.ApplyResources(this.ricbTool, "ricbTool");
            this.ricbTool.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbTool.Buttons"))))});
            this.ricbTool.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricbTool.Items"), ((object)(resources.GetString("ricbTool.Items1"))), ((int)(resources.GetObject("ricbTool.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricbTool.Items3"), ((object)(resources.GetString("ricbTool.Items4"))), ((int)(resources.GetObject("ricbTool.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricbTool.Items6"), ((object)(resources.GetString("ricbTool.Items7"))), ((int)(resources.GetObject("ricbTool.Items8"))))});
            this.ricbTool.Name = "ricbTool";
            // 
            // ribdefault
            // 
            resources.ApplyResources(this.ribdefault, "ribdefault");
            this.ribdefault.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribdefault.Buttons"))))});
            this.ribdefault.Name = "ribdefault";
            this.ribdefault.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ribPosition
            // 
            resources.ApplyResources(this.ribPosition, "ribPosition");
            resources.ApplyResources(serializableAppearanceObject4, "serializableAppearanceObject4");
            serializableAppearanceObject4.Options.UseBackColor = true;
            serializableAppearanceObject4.Options.UseForeColor = true;
            this.ribPosition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribPosition.Buttons"))), resources.GetString("ribPosition.Buttons1"), ((int)(resources.GetObject("ribPosition.Buttons2"))), ((bool)(resources.GetObject("ribPosition.Buttons3"))), ((bool)(resources.GetObject("ribPosition.Buttons4"))), ((bool)(resources.GetObject("ribPosition.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribPosition.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("ribPosition.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribPosition.Buttons8"))))});
            this.ribPosition.Name = "ribPosition";
            this.ribPosition.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribPosition.Click += new System.EventHandler(this.ribPosition_Click);
            // 
            // ribPosting
            // 
            resources.ApplyResources(this.ribPosting, "ribPosting");
            resources.ApplyResources(serializableAppearanceObject5, "serializableAppearanceObject5");
            serializableAppearanceObject5.Options.UseBackColor = true;
            serializableAppearanceObject5.Options.UseForeColor = true;
            this.ribPosting.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribPosting.Buttons"))), resources.GetString("ribPosting.Buttons1"), ((int)(resources.GetObject("ribPosting.Buttons2"))), ((bool)(resources.GetObject("ribPosting.Buttons3"))), ((bool)(resources.GetObject("ribPosting.Buttons4"))), ((bool)(resources.GetObject("ribPosting.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribPosting.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("ribPosting.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribPosting.Buttons8"))))});
            this.ribPosting.Name = "ribPosting";
            this.ribPosting.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribPosting.Click += new System.EventHandler(this.ribPosting_Click);
            // 
            // ribSettlementPrice
            // 
            resources.ApplyResources(this.ribSettlementPrice, "ribSettlementPrice");
            resources.ApplyResources(serializableAppearanceObject6, "serializableAppearanceObject6");
            serializableAppearanceObject6.Options.UseBackColor = true;
            serializableAppearanceObject6.Options.UseForeColor = true;
            this.ribSettlementPrice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribSettlementPrice.Buttons"))), resources.GetString("ribSettlementPrice.Buttons1"), ((int)(resources.GetObject("ribSettlementPrice.Buttons2"))), ((bool)(resources.GetObject("ribSettlementPrice.Buttons3"))), ((bool)(resources.GetObject("ribSettlementPrice.Buttons4"))), ((bool)(resources.GetObject("ribSettlementPrice.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribSettlementPrice.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("ribSettlementPrice.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribSettlementPrice.Buttons8"))))});
            this.ribSettlementPrice.Name = "ribSettlementPrice";
            this.ribSettlementPrice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribSettlementPrice.Click += new System.EventHandler(this.ribSettlementPrice_Click);
            // 
            // ribRetryN
            // 
            resources.ApplyResources(this.ribRetryN, "ribRetryN");
            this.ribRetryN.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribRetryN.Buttons"))), resources.GetString("ribRetryN.Buttons1"), ((int)(resources.GetObject("ribRetryN.Buttons2"))), ((bool)(resources.GetObject("ribRetryN.Buttons3"))), ((bool)(resources.GetObject("ribRetryN.Buttons4"))), ((bool)(resources.GetObject("ribRetryN.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribRetryN.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString("ribRetryN.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribRetryN.Buttons8"))))});
            this.ribRetryN.Name = "ribRetryN";
            this.ribRetryN.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ribPassN
            // 
            resources.ApplyResources(this.ribPassN, "ribPassN");
            this.ribPassN.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribPassN.Buttons"))), resources.GetString("ribPassN.Buttons1"), ((int)(resources.GetObject("ribPassN.Buttons2"))), ((bool)(resources.GetObject("ribPassN.Buttons3"))), ((bool)(resources.GetObject("ribPassN.Buttons4"))), ((bool)(resources.GetObject("ribPassN.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribPassN.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, resources.GetString("ribPassN.Buttons7"), ((object)(null)), ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("ribPassN.Buttons8"))))});
            this.ribPassN.Name = "ribPassN";
            this.ribPassN.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // memoEdit1
            // 
            resources.ApplyResources(this.memoEdit1, "memoEdit1");
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ContextMenu = this.contextMenu;
            // 
            // SettlementProcessUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "SettlementProcessUI";
            this.Load += new System.EventHandler(this.SettlementProcessUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribRetry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbTool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribdefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPosting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribSettlementPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribRetryN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribPassN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Its row handles differ from list indexes; GetRowHandle and GetDataSourceRowIndex convert
        /// between them.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnBegin;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl llTradingDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl llBatchNo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraGrid.Columns.GridColumn gcTaskSeq;
        private DevExpress.XtraGrid.Columns.GridColumn gcTaskName;
        private DevExpress.XtraGrid.Columns.GridColumn gcTaskStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcRetry;
        private DevExpress.XtraGrid.Columns.GridColumn gcDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gcPass;
        private DevExpress.XtraGrid.Columns.GridColumn gcEmergencyTool;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribRetry;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribDetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribPass;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricbTool;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribdefault;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribPosition;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribSettlementPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribPosting;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Assigned by CustomRowCellEdit to rows whose Retry or Ignore flag is "N"; no Click
        /// handler is attached to them.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribRetryN;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribPassN;
        private System.Windows.Forms.ContextMenu contextMenu;

        /// <summary>
        /// Signature that setDataSource passes to Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void dataControl(List<SettlementProcess> ymStlTask);
    }
}
