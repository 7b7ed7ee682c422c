/*
 * Screen for reviewing floating-rate fixings. One tab lists one rate per floating-rate name for
 * the chosen fix date, and the user can edit and confirm that value. The other tab lists cash-flow
 * fixing events for deals, filtered by folder, deal date range, deal id range and fix date. Button
 * clicks and the Load handler queue SearchRate or SearchDeal on the thread pool under searchLock;
 * both fill the shared rate dictionaries, build new row lists and swap them into the grid-bound
 * lists through Invoke-marshalled helpers. The execute button checks the filters, asks for
 * confirmation and passes the filter as a pipe-separated string to a batch form. After that modal
 * form closes, it reloads the run times on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Frame.Utils;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.Managers;
using Ats.Pingo;
using Ats.Pingo.Revaluation;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;
using Brivalin.UI.Loading;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.MessageProcessor;
using Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils;
using Brivalin.Quariro.Utils.UI;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Plugin.Quariro.Pn.CMTMRevaluation;
using Ats.Message;
using System.Threading;
using System.Text.RegularExpressions;

namespace Brivalin.Plugin.Quariro.Rk.FixingProgress
{
    public partial class FixingRateProcessUI : IPluginDevImpl
    {
        /// <summary>
        /// Rows bound to gridControl2 for deal fixings. The grid keeps this exact instance, so
        /// searches refill it through ReplaceRows and never reassign it.
        /// </summary>
        private List<DealFixingRatePo> dataSource = null;
        /// <summary>
        /// Rows bound to gridControl1, one per floating rate. Like dataSource, it is only cleared
        /// and refilled, never replaced.
        /// </summary>
        private List<FloatingRatePo> rateDataSource = null;
        /// <summary>
        /// Validated adjusted rates for the fix date, keyed by floating-rate short name. Both
        /// searches clear and refill it, which is why they run under searchLock.
        /// </summary>
        private Dictionary<string, YieldcurveFrsvaluesAdj> dic_VRates = null;
        /// <summary>
        /// Market rates for the fix date, keyed by short name. SearchRate uses them when no
        /// validated rate exists for a name.
        /// </summary>
        private Dictionary<string, Floatingratesvalues> dic_MRates = null;
        private bool searchDeal = true;
        /// <summary>
        /// Read by SearchRate: when false, validated rates are not loaded, so every rate row comes
        /// from market rates with Pending status. The market-rate button clears it; the history and
        /// search buttons set it.
        /// </summary>
        private bool selectValidateRate = true;
        /// <summary>
        /// Held by every queued search, so two background searches never clear and fill dic_VRates
        /// at the same time.
        /// </summary>
        private readonly object searchLock = new object();



        /// <summary>
        /// Batch progress form, created by setParams during Load and disposed in Dispose together
        /// with the designer components.
        /// </summary>
        private CMTMForm cmtmForm = null;
        /// <summary>
        /// Parsed from Parameter. It supplies the batch service name, the form titles and the key
        /// passed to SelectRevaluationParams.
        /// </summary>
        private Params revalParams = new Params();
        private string serverName = "";
        /// <summary>
        /// Accepts one to ten digits, optionally followed by a dot and up to six decimals: "12.5"
        /// and "3." match, while "-1", ".5" and "1.1234567" do not. Used both when editing
        /// RateValue and before confirming a rate.
        /// </summary>
        private Regex rg = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
        /// <summary>
        /// Status handed to updateBatch. InitCutDayDatas switches it between Start and Contine
        /// according to the server's control status.
        /// </summary>
        private string _status = ServiceBatchControlStatus.Start;
        /// <summary>
        /// Last control status read through the batch form; a Run value blocks a new execution in
        /// OnBtnsClicked.
        /// </summary>
        private string _controlStatus = "";
        /// <summary>
        /// LASTDATE value from the most recent ParseMsg. OnBtnsClicked compares it with today to
        /// choose the overwrite prompt.
        /// </summary>
        private string lastRevalTime = "";
        /// <summary>
        /// Loading overlay, shown by setLoading(false) and hidden by setLoading(true).
        /// </summary>
        private Loading load = new Loading();

        public FixingRateProcessUI()
        {
            InitializeComponent();
            dic_VRates = new Dictionary<string, YieldcurveFrsvaluesAdj>();
            dic_MRates = new Dictionary<string, Floatingratesvalues>();
            dataSource = new List<DealFixingRatePo>();
            rateDataSource = new List<FloatingRatePo>();
            // The grids keep references to these exact lists; ReplaceRows mutates them in place
            // and RefreshGridControl makes the grids reread them.
            this.gridControl2.DataSource = dataSource;
            this.gridControl1.DataSource = rateDataSource;
            this.gridView1.CustomDrawGroupRow += gridView1_CustomDrawGroupRow;
            // Filling the editors and the first searches wait for the Load event, which reads
            // revalParams, so a Parameter assigned before Load decides the server name and form
            // titles.
            this.Load += FixingRateProcessUI_Load;
            BindEvent();
        }

        private void BindEvent()
        {
            btn_HistoryRate.Click += btn_HistoryRate_Click;
            btn_Excute.Click += btn_Excute_Click;
            Btn_MarketRate.Click += Btn_MarketRate_Click;
            Btn_Search.Click += Btn_Search_Click;
            this.repositoryItemButtonEdit1.Click += repositoryItemButtonEdit1_Click;
            this.gridView1.ValidatingEditor += gridView1_ValidatingEditor;
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
        }


        #region

        /// <summary>
        /// Setting the parameter string also reparses it into revalParams; an empty string yields
        /// default Params.
        /// </summary>
        public override string Parameter
        {
            get { return base.Parameter; }
            set
            {
                base.Parameter = value;
                revalParams = XML2Params(value);
            }
        }

        /// <summary>
        /// Wraps the raw text in a fresh ATSFeedMessage. The empty message is serialized, split on
        /// the Body tags, and the parts before and after are rejoined around value so it becomes
        /// the message body. The rebuilt XML is then parsed back and converted to Params. reqStr[1]
        /// is read unconditionally, so the empty message's XML must have text on both sides of the
        /// Body tags.
        /// </summary>
        private Params XML2Params(string value)
        {
            Params ret = new Params();
            if (!string.IsNullOrEmpty(value))
            {
                ATSFeedMessage msg = new ATSFeedMessage();
                string xml = msg.ToXML();
                string[] validateString = { "<Body>", "</Body>" };
                // With an empty body, RemoveEmptyEntries drops the empty string between the
                // adjacent tags, leaving the prefix at index 0 and the suffix at index 1.
                string[] reqStr = xml.Split(validateString, int.MaxValue, StringSplitOptions.RemoveEmptyEntries);
                xml = reqStr[0] + "<Body>" + value + "</Body>" + reqStr[1];
                msg.FromXml(xml);
                ret = DSKHelper.ATSFeedMessageToObject2<Params>(msg);
                return ret;
            }
            else
                return ret;
        }

        /// <summary>
        /// Runs on the UI thread, re-invoking itself through SimpleObj when called from another
        /// thread. Given Params, it records the batch service name, sets the shared form titles and
        /// creates a new cmtmForm bound to that server.
        /// </summary>
        private void setParams(object param)
        {
            if (this.InvokeRequired)
            {
                var m = new SimpleObj(setParams);
                this.Invoke(m, param);
            }
            else
            {
                Params p = param as Params;
                if (p != null)
                {
                    this.serverName = p.BatchServiceName;
                    CMTMFormHelper.DisplayTitle.CNCaption = p.CMTMFormTitleCN;
                    CMTMFormHelper.DisplayTitle.ENCaption = p.CMTMFormTitleEN;
                    cmtmForm = new CMTMForm();
                    cmtmForm.ServerName = this.serverName;
                }
            }
        }
        /// <summary>
        /// Only the RateValue column is checked, and a value failing rg is marked invalid with an
        /// error text. With no selected rows, the edit is not checked at all.
        /// </summary>
        private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (gridView1.GetSelectedRows().Length == 0)
                return;

            var column = gridView1.FocusedColumn;
            if (column == RateValue)
            {
                // A null value becomes an empty string, which rg rejects.
                string value = e.Value?.ToString() ?? "";
                if (!rg.IsMatch(value))
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                }
            }
        }
        /// <summary>
        /// Confirm button of the focused rate row. It stores the row's rate in the adjusted-rate
        /// table, shows the result, then marks the rate row and the matching deal rows as
        /// Validated. Exceptions are only logged, and the overlay is hidden in finally on every
        /// path, including the early returns.
        /// </summary>
        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            setLoading(false);
            try
            {
                int rowIndex = gridView1.FocusedRowHandle;
                var rowData = gridView1.GetRow(rowIndex) as FloatingRatePo;
                if (null != rowData)
                {
                    var valueStr = rowData.RateValue;
                    // A value that does not match rg is ignored without any message.
                    if (!rg.IsMatch(valueStr))
                        return;
                    // Removing dots and zeros detects an all-zero value: "0.00" becomes empty and
                    // is not confirmed, while "0.05" leaves "5" and proceeds.
                    valueStr = valueStr.Replace(".", "").Replace("0", "");
                    if (string.IsNullOrEmpty(valueStr))
                    {
                        return;
                    }


                    // Displayed dates lose their slashes to return to digit-only form. The
                    // validation date is today and the user is the current login.
                    var po = new YieldcurveFrsvaluesAdj
                    {
                        FloatingratesId = Convert.ToDecimal(rowData.RateId),
                        FloatingratesShortname = rowData.FloatingRate,
                        Frdate = rowData.RateDate.Replace("/", ""),
                        Rate = Convert.ToDecimal(rowData.RateValue),
                        Capturedate = rowData.CaptureDate.Replace("/", ""),
                        Username = LocalEnv.UserInfo.UserName,
                        Status = validated,
                        Validationdate = DateTime.Now.ToString("yyyyMMdd"),
                        Location = rowData.Location
                    };

                    bool space = false;
                    // A row already Validated has a stored record, so that record is updated;
                    // otherwise a new one is inserted.
                    if (validated.Equals(rowData.Status))
                    {
                        space = FixingRateProcessBLLService.Update_YieldcurveFrsvaluesAdj(po);
                    }
                    else
                    {
                        space = FixingRateProcessBLLService.Insert_YieldcurveFrsvaluesAdj(po);
                    }
                    string[] promptStr = { "Confirm success!", "核对成功!" };
                    if (space)
                    {
                        MsgBox.InfoMsgBox("Information", promptStr, MessageBoxButtons.OK);
                        // Only the first rate row with the same RateId is changed.
                        foreach (var vo in rateDataSource)
                        {
                            if (Equals(vo.RateId, rowData.RateId))
                            {
                                vo.User = LocalEnv.UserInfo.UserName;
                                vo.Status = validated;
                                break;
                            }
                        }
                        RefreshGridControl(gridControl1);
                        // Deal rows for the same floating rate take the confirmed value and
                        // Validated status.
                        foreach (var vo in dataSource)
                        {
                            if (Equals(vo.FloatingRate, rowData.FloatingRate))
                            {
                                if (!Equals(vo.FloatingRateDate, rowData.RateDate))
                                {
                                    break;
                                }
                                vo.FloatingRateValue = rowData.RateValue;
                                vo.FloatingRateStatus = validated;
                            }
                        }
                        RefreshGridControl(gridControl2);
                    }
                    else
                    {
                        MessageBox.Show("核对失败!");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            finally
            {
                setLoading(true);
            }
        }

        /// <summary>
        /// Runs SearchDeal on the thread pool. The overlay is shown here and hidden by SearchDeal's
        /// finally block.
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            setLoading(false);
            selectValidateRate = true;
            ThreadPool.QueueUserWorkItem(o =>
            {
                lock (searchLock)
                {
                    SearchDeal();
                }
            });
        }

        /// <summary>
        /// Shows rates from the market table only: with selectValidateRate cleared, SearchRate
        /// skips validated rates, so every row is Pending.
        /// </summary>
        private void Btn_MarketRate_Click(object sender, EventArgs e)
        {
            setLoading(false);
            selectValidateRate = false;
            ThreadPool.QueueUserWorkItem(o =>
            {
                lock (searchLock)
                {
                    SearchRate();
                }
            });
        }
        /// <summary>
        /// Starts the revaluation batch. The date and deal-id ranges must be ordered and the user
        /// must confirm; the filter is then joined into KEY=value pairs separated by '|'.
        /// </summary>
        private void btn_Excute_Click(object sender, EventArgs e)
        {
            if (!CheckDate()) return;
            if (!CheckDealId()) return;
            if (OnBtnsClicked())
            {
                Dictionary<string, string> condition = GetCondition();
                string reval_condition = "";
                foreach (string key in condition.Keys)
                {
                    reval_condition += key + "=" + condition[key] + "|";
                }
                // GetCondition always adds the three date keys, so the string is never empty here.
                // For KEY1=a and KEY2=b the loop yields "KEY1=a|KEY2=b|", and this drops the final
                // '|'.
                reval_condition = reval_condition.Substring(0, reval_condition.Length - 1);

                if (cmtmForm != null)
                {
                    cmtmForm.ServerParam = reval_condition;
                    // The dialog is shown only if updateBatch reports success.
                    bool space = cmtmForm.updateBatch(_status, serverName); 
                    if (space)//弹一个进度条窗口，进度条保持走表示进程跑，结束表示进程完毕
                    {

                        // The execution times are fetched on a background thread only after the
                        // progress form is closed.
                        cmtmForm.ShowDialog();//阻塞进程
                        Thread thread = new Thread(new ThreadStart(UpdateExecuteTime));
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
            }
        }
         /// <summary>
         /// Same as the market-rate button, but validated rates are loaded first, so names already
         /// confirmed for the fix date show their validated value.
         /// </summary>
         void btn_HistoryRate_Click(object sender, EventArgs e)
        {
            setLoading(false);
            selectValidateRate = true;
            ThreadPool.QueueUserWorkItem(o =>
            {
                lock (searchLock)
                {
                        SearchRate();
                }
            });
        }

        /// <summary>
        /// Fills the filter editors and creates the batch form from revalParams. Then, on the
        /// thread pool, it reads the run times and loads both grids inside one locked block.
        /// </summary>
        private void FixingRateProcessUI_Load(object sender, EventArgs e)
        {
            InitInterface();
            setLoading(false);
            setParams(revalParams);
            ThreadPool.QueueUserWorkItem(o =>
            {
                InitExecuteTime();
                lock (searchLock)
                {
                    SearchRate();
                    // SearchRate and SearchDeal each hide the overlay in their finally blocks.
                    SearchDeal();
                }
            });
        }



        public void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
        }

        /// <summary>
        /// Group rows of gridView1, which is grouped by the Ccy column, show only the group value,
        /// without the column caption.
        /// </summary>
        void gridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            info.GroupText = info.GroupValueText;
        }

        /// <summary>
        /// Requests the revaluation parameters named by revalParams.RevalParams and shows the
        /// returned run times. Errors are only logged.
        /// </summary>
        private void InitExecuteTime()
        {
            try
            {
                ATSFeedMessage msg = RevaluationServer.SelectRevaluationParams(new string[] { revalParams.RevalParams });
                ParseMsg(msg);
            }
            catch (Exception e)
            {
                LogHelper.Error("FixingRateProcess initExecuteTime error:" + e);
            }
        }

        /// <summary>
        /// Runs after the batch dialog closes and refreshes the labels and lastRevalTime from the
        /// server's reply; errors are only logged.
        /// </summary>
        private void UpdateExecuteTime()
        {
            try
            {
                ATSFeedMessage msg = RevaluationServer.ExecuteFixRateRevaluation(null);
                ParseMsg(msg);
            }
            catch (Exception e)
            {
                LogHelper.Error("FixingRateProcess updateExecuteTime error:" + e);
            }
        }

        /// <summary>
        /// Code "0000" marks success: every field of every component is scanned, and LASTDATE and
        /// PREVIOUSDATE update their labels, with LASTDATE also stored in lastRevalTime. Any other
        /// code is logged together with the Exception header field. A null message is ignored.
        /// </summary>
        private void ParseMsg(ATSFeedMessage msg)
        {
            if (msg == null)
                return;
            if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                while (msg.NextComponent() != null)
                {
                    IField field = null;
                    while ((field = msg.Next()) != null)
                    {
                        switch (field.GetFieldName())
                        {
                            case "LASTDATE":
                                ChangeLabelText(lb_LastExeTime, field.GetFieldValue());
                                lastRevalTime = field.GetFieldValue();
                                break;
                            case "PREVIOUSDATE":
                                ChangeLabelText(lb_PreExeTime, field.GetFieldValue());
                                break;
                        }
                    }
                }
            }
            else
            {
                LogHelper.Error(msg.GetHeaderField("Code").GetFieldValue() + msg.GetHeaderField("Exception").GetFieldValue());
            }
        }

        private delegate void DelLabelTextChange(LabelControl label, string time);
        /// <summary>
        /// Sets a label's text on the UI thread; Invoke blocks the calling worker until the update
        /// has run.
        /// </summary>
        private void ChangeLabelText(LabelControl label, string text)
        {
            if (label.InvokeRequired)
            {
                DelLabelTextChange labelDel = ChangeLabelText;
                this.Invoke(labelDel, label, text);
            }
            else
            {
                label.Text = text;
            }
        }

        /// <summary>
        /// 按钮监听方法
        /// </summary>
        /// <returns>true代表程序可以继续执行，false代表退出</returns>
        private bool OnBtnsClicked()
        {
            // Refreshes _controlStatus and _status from the server before prompting, so the Run
            // check below sees the current state.
            InitCutDayDatas();
            //是否进行操作
          
            string[] str = { "do you want to go on operating?", "是否执行操作？" };
            string[] str2 = str;
            string[] str3 = { "Have done today reval whether to overwrite the previous results?", "今天已经做过重估，是否继续执行操作？" };
            // If the last run time parses to today's date, the prompt asks whether to overwrite
            // today's results instead of showing the plain confirmation.
            if (!string.IsNullOrEmpty(lastRevalTime))
            {
                DateTime date = DateTime.Now;
                if (DateTime.TryParse(lastRevalTime, out date))
                {
                    if (date.ToString("yyyyMMdd").Equals(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        str2 = str3;
                    }
                }
            }
            DialogResult result = MsgBox.InfoMsgBox("Information", str2, MessageBoxButtons.YesNo);
            // Yes while a batch is in Run state shows a wait message and returns false; No also
            // returns false.
            if (result == DialogResult.Yes)
            {
                if (ServiceBatchControlStatus.Run.Equals(_controlStatus))
                {
                    string[] str4 = { "An batch has already running, Please wait ", "一个手工批处理已经在执行，请等待" };
                    MsgBox.InfoMsgBox("Information", str4);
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
        /// Reads the batch record through cmtmForm. No record counts as Start, Run makes the next
        /// call continue with Contine, End restarts with Start, and any other status leaves _status
        /// as it was. Exceptions are discarded, keeping the previous values.
        /// </summary>
        private void InitCutDayDatas()
        {
            try
            {
                cmtmForm.getServiceBatch();
                _controlStatus = cmtmForm.ServiceBatch == null ? ServiceBatchControlStatus.Start : cmtmForm.ServiceBatch.Controlstatus;
                if (!string.IsNullOrEmpty(_controlStatus))
                {
                    if (_controlStatus.Equals(ServiceBatchControlStatus.Run))//手工批处理运行状态
                    {
                        _status = ServiceBatchControlStatus.Contine;
                    }
                    else if (_controlStatus.Equals(ServiceBatchControlStatus.End))
                    {
                        _status = ServiceBatchControlStatus.Start;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// false shows the overlay over this control and true hides it; calls from worker threads
        /// are marshalled with Invoke.
        /// </summary>
        private void setLoading(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> f = setLoading;
                this.Invoke(f, flag);
            }
            else
            {
                if (!flag)
                {
                    load.Show(this);
                }
                else
                {
                    load.Hide();
                }
            }
        }


        /// <summary>
        /// Rejects a start deal date later than the end date; equal dates pass.
        /// </summary>
        private bool CheckDate()
        {
            DateTime startDate = dateEdit_DealDateStart.DateTime;
            DateTime endDate = dateEdit_DealDateEnd.DateTime;
            if (startDate > endDate)
            {
                MessageBox.Show("交易开始日期不能大于交易截止日期!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Empty or non-numeric ids count as 0. An empty start with end "5" passes, while start
        /// "10" with an empty end gives 10 &gt; 0 and is rejected.
        /// </summary>
        private bool CheckDealId()
        {
            decimal startId = Str2Decimal(textEdit_DealIdStart.Text);
            decimal endId = Str2Decimal(textEdit_DealIdEnd.Text);
            if (startId > endId)
            {
                MessageBox.Show("交易开始号不能大于交易结束号!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 0 for any text Convert.ToDecimal cannot parse, including empty text.
        /// </summary>
        private decimal Str2Decimal(string str)
        {
            decimal result = 0;
            try
            {
                result = Convert.ToDecimal(str);
            }
            catch
            {

            }
            return result;
        }

        /// <summary>
        /// Execution type choices; SearchDeal always labels its rows with the first entry.
        /// </summary>
        private static List<string> exeType = new List<string>() { "Deals", "Securities" };
        /// <summary>
        /// Status text stored with confirmed rates and compared with a row's status to choose
        /// update or insert.
        /// </summary>
        private static string validated = "Validated";
        private static string pending = "Pending";

        /// <summary>
        /// Sets all three date editors to today, fills the folder checklist from the cached Folder
        /// table and selects the first execution type.
        /// </summary>
        private void InitInterface()
        {
            string nowDate = DateTime.Now.ToString("yyyy/MM/dd");
            dateEdit_DealDateStart.Text = nowDate;
            dateEdit_DealDateEnd.Text = nowDate;
            dateEdit_FixDate.Text = nowDate;
            List<string> folder = getFolder();//所有folder
            List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();
            foreach (string temp in folder)
            {
                CheckedListBoxItem item = new CheckedListBoxItem();
                item.Description = temp;
                item.Value = temp;
                items.Add(item);
            }
            checkedComboBox_Folder.Properties.Items.AddRange(items.ToArray());
            comboBoxEdit_ExeType.Properties.Items.AddRange(exeType);
            comboBoxEdit_ExeType.SelectedIndex = 0;
        }

        //获得所有folder
        private List<string> getFolder()
        {
            // Collects SHORTNAME values from the cached Folder table in first-seen order, skipping
            // empty values and duplicates. On error it logs and returns whatever was gathered; an
            // empty result is logged as a warning.
            string xml = null;
            List<string> s = new List<string>();
            try
            {
                ATSFeedMessage msg = new ATSFeedMessage();
                msg = (ATSFeedMessage)DBCacheManager.Instance.GetCacheDate(CacheTables.Folder);
                xml = msg.ToXML();
                while (msg.NextComponent() != null)
                {
                    string t = "";
                    IField field = null;
                    while ((field = msg.Next()) != null)
                    {
                        if (field.GetFieldName() == "SHORTNAME")
                        {
                            if (s.IndexOf(field.GetFieldValue()) < 0)
                            {
                                t = field.GetFieldValue();
                                if (!string.IsNullOrEmpty(t))
                                {
                                    s.Add(t);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            if (s.Count == 0)
            {
                LogHelper.Warn(string.Format("{0}:list size 0", this.GetType().FullName));
            }
            return s;
        }

        /// <summary>
        /// 获得查询条件
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetCondition()
        {
            // Only non-empty values become entries. The three dates, formatted yyyyMMdd, are
            // always present, while FOLDER and the deal id bounds are left out when their editors
            // are empty.
            Dictionary<string, string> condition = new Dictionary<string, string>();
            string body = checkedComboBox_Folder.Text;
            if (!string.IsNullOrEmpty(body))
            {
                condition.Add("FOLDER", body);
            }
            body = dateEdit_DealDateStart.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
            if (!string.IsNullOrEmpty(body))
            {
                condition.Add("DEALDATESTART", body);
            }
            body = dateEdit_DealDateEnd.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
            if (!string.IsNullOrEmpty(body))
            {
                condition.Add("DEALDATEEND", body);
            }
            body = textEdit_DealIdStart.Text;
            if (!string.IsNullOrEmpty(body))
            {
                condition.Add("DEALIDSTART", body);
            }
            body = textEdit_DealIdEnd.Text;
            if (!string.IsNullOrEmpty(body))
            {
                condition.Add("DEALIDEND", body);
            }
            body = dateEdit_FixDate.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
            if (!string.IsNullOrEmpty(body))
            {
                condition.Add("FIXDATE", body);
            }
            return condition;
        }


        /// <summary>
        /// Builds the deal grid. It checks the ranges, fetches cash-flow events for the full
        /// filter, loads validated rates for the fix date and makes one row per event that names a
        /// floating rate. Errors are logged and leave the grid unchanged; the overlay is hidden in
        /// finally.
        /// </summary>
        private void SearchDeal()
        {
            try
            {
                var space = CheckDate();
                if (!space) return;
                space = CheckDealId();
                if (!space) return;

                var rows = new List<DealFixingRatePo>();
                // Cleared here and refilled by InitValidatedRates only when events are found.
                dic_VRates.Clear();

                Dictionary<string, string> condition = GetCondition();
                List<EventPo> eventList = FixingRateProcessBLLService.SelectCashFlowEvent(condition);
                if (eventList != null && eventList.Count > 0)
                {
                    String fixDate = dateEdit_FixDate.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
                    InitValidatedRates(fixDate);
                    string nowDate = DateTime.Now.ToString("yyyy/MM/dd");
                    foreach (EventPo event_ in eventList)
                    {
                        if (string.IsNullOrEmpty(event_.FLOATINGRATE_NAME))
                        {
                            continue;
                        }
                        DealFixingRatePo vo = new DealFixingRatePo();
                        vo.DealId = event_.DEAL_ID.ToString() ?? "";
                        // FIXING_DATE is expected as eight digits. From "12345678", the first
                        // Insert gives "1234/5678", and the second, at index 7 of the longer
                        // string, gives "1234/56/78".
                        vo.ProcessDate = event_.FIXING_DATE.Insert(4, "/").Insert(7, "/");
                        vo.ExeType = exeType[0];
                        vo.FixingDate = event_.FIXING_DATE.Insert(4, "/").Insert(7, "/");
                        vo.FloatingRateDate = event_.FIXING_DATE.Insert(4, "/").Insert(7, "/");
                        vo.FloatingRate = event_.FLOATINGRATE_NAME;
                        // A validated rate for the same name supplies the value; otherwise the row
                        // shows "0.00" as Pending.
                        if (dic_VRates.ContainsKey(vo.FloatingRate))
                        {
                            vo.FloatingRateValue = dic_VRates[vo.FloatingRate].Rate.ToString() ?? "";
                            vo.FloatingRateStatus = validated;
                        }
                        else
                        {
                            vo.FloatingRateValue = "0.00";
                            vo.FloatingRateStatus = pending;
                        }
                        rows.Add(vo);
                    }
                }
                // The old rows are replaced on the UI thread, so the bound list is not changed
                // from this worker thread.
                ReplaceRows(dataSource, rows);
                RefreshGridControl(gridControl2);
            }
            catch (Exception e)
            {
                LogHelper.Error(e);

            }
            finally
            {
                setLoading(true);
            }
        }

        /// <summary>
        /// Builds the rate grid for the fix date, with one row per distinct floating-rate name
        /// among that date's events. A row is valued from the validated table when
        /// selectValidateRate is set and a validated rate exists, otherwise from the market table.
        /// Names found in neither table get no row.
        /// </summary>
        private void SearchRate()
        {
            try
            {
                var rateRows = new List<FloatingRatePo>();
                dic_VRates.Clear();
                dic_MRates.Clear();

                String fixDate = dateEdit_FixDate.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
                Dictionary<string, string> condition = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(fixDate))
                {
                    condition.Add("FIXDATE", fixDate);
                }

                List<EventPo> eventList = FixingRateProcessBLLService.SelectCashFlowEvent(condition);
                if (eventList != null && eventList.Count > 0)
                {
                    if (selectValidateRate)
                    {
                        InitValidatedRates(fixDate);
                    }
                    InitMarketRates(fixDate);
                    string nowDate = DateTime.Now.ToString("yyyy/MM/dd");
                    Dictionary<string, string> dealIdDic = new Dictionary<string, string>();
                    foreach (EventPo event_ in eventList)
                    {
                        if (string.IsNullOrEmpty(event_.FLOATINGRATE_NAME))
                        {
                            continue;
                        }
                        FloatingRatePo vo = new FloatingRatePo();
                        vo.Currency = event_.CCY;
                        vo.Ccy = event_.CCY;
                        vo.FloatingRate = event_.FLOATINGRATE_NAME;
                        vo.CaptureDate = nowDate;

                        string date = "";
                        // Validated rates take precedence and keep the stored user and rate date;
                        // market rates are Pending and carry the current user.
                        if (dic_VRates.ContainsKey(vo.FloatingRate))
                        {
                            date = dic_VRates[vo.FloatingRate].Frdate;
                            vo.RateDate = date.Insert(4, "/").Insert(7, "/");
                            vo.RateValue = dic_VRates[vo.FloatingRate].Rate.ToString() ?? "";
                            vo.Status = validated;
                            vo.ValidationDate = nowDate;
                            vo.RateId = dic_VRates[vo.FloatingRate].FloatingratesId.ToString() ?? "";
                            vo.User = dic_VRates[vo.FloatingRate].Username;
                        }
                        else
                        {
                            if (dic_MRates.ContainsKey(vo.FloatingRate))
                            {
                                vo.RateDate = dic_MRates[vo.FloatingRate].Frdate.Insert(4, "/").Insert(7, "/");
                                vo.RateValue = dic_MRates[vo.FloatingRate].Rate.ToString() ?? "";
                                vo.Status = pending;
                                vo.ValidationDate = nowDate;
                                vo.RateId = dic_MRates[vo.FloatingRate].FloatingratesId.ToString() ?? "";
                                vo.User = LocalEnv.UserInfo.UserName;
                            }
                        }

                        // Only the first event per floating-rate name produces a row; three events
                        // on the same rate give one row.
                        if (!dealIdDic.ContainsKey(vo.FloatingRate))
                        {
                            if (dic_MRates.ContainsKey(vo.FloatingRate) || dic_VRates.ContainsKey(vo.FloatingRate))
                            {
                                dealIdDic.Add(vo.FloatingRate, vo.FloatingRate);
                                rateRows.Add(vo);
                            }
                        }
                    }
                }
                ReplaceRows(rateDataSource, rateRows);
                RefreshGridControl(gridControl1);
            }
            catch (Exception e)
            {
                LogHelper.Error(e);

            }
            finally
            {
                setLoading(true);
            }
        }

        /// <summary>
        /// Adds validated adjusted rates for fixDate to dic_VRates; for a repeated short name the
        /// first record wins. It does not clear the dictionary, so callers clear it first.
        /// </summary>
        private void InitValidatedRates(string fixDate)
        {
            Condition condition = new Condition();
            condition.TableName = "Yieldcurve_Frsvalues_Adj";
            condition.AndCondition("Frdate", fixDate, ConditionOperator.Equal);
            IList<YieldcurveFrsvaluesAdj> list_ = FixingRateProcessBLLService.SelectValidatedFloatingRates(condition);
            if (list_ != null)
            {
                foreach (YieldcurveFrsvaluesAdj vo in list_)
                {
                    if (!dic_VRates.ContainsKey(vo.FloatingratesShortname))
                    {
                        dic_VRates.Add(vo.FloatingratesShortname, vo);
                    }
                }
            }
        }

        /// <summary>
        /// Works like InitValidatedRates, but reads the market rate table and fills dic_MRates.
        /// </summary>
        private void InitMarketRates(string fixDate)
        {
            Condition condition = new Condition();
            condition.TableName = "Floatingratesvalues";
            condition.AndCondition("Frdate", fixDate, ConditionOperator.Equal);
            IList<Floatingratesvalues> list_ = FixingRateProcessBLLService.SelectFloatingRates(condition);
            if (list_ != null)
            {
                foreach (Floatingratesvalues vo in list_)
                {
                    if (!dic_MRates.ContainsKey(vo.FloatingratesShortname))
                    {
                        dic_MRates.Add(vo.FloatingratesShortname, vo);
                    }
                }
            }
        }

        private delegate void RefreshDataDel(DevExpress.XtraGrid.GridControl gridControl);
        /// <summary>
        /// Makes the grid reread its bound list, always on the UI thread.
        /// </summary>
        private void RefreshGridControl(DevExpress.XtraGrid.GridControl gridControl)
        {
            if (gridControl.InvokeRequired)
            {
                RefreshDataDel refreshDel = RefreshGridControl;
                this.Invoke(refreshDel, gridControl);
            }
            else
            {
                gridControl.RefreshDataSource();
            }
        }

        private delegate void SimpleObj(object obj);

        /// <summary>
        /// Clears target and copies rows into it on the UI thread, keeping the list instance the
        /// grid is bound to.
        /// </summary>
        private void ReplaceRows<T>(List<T> target, List<T> rows)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => ReplaceRows(target, rows)));
            }
            else
            {
                target.Clear();
                target.AddRange(rows);
            }
        }
    }
    #endregion
}
