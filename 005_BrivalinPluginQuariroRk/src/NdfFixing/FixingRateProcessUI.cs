/*
 * Runs a control for checking floating rates on a fixing date, confirming them one by one, listing
 * the deals whose cash-flow events use them, and starting a batch revaluation. The rate buttons,
 * the search button and Load queue SearchRate or SearchDeal on the thread pool. Both take
 * searchLock, rebuild their rows from the BLL service, copy them into the lists bound to the grids
 * through ReplaceRows, and hide the loading overlay when they finish. Confirming a rate saves it
 * and patches both grids in memory. Parameter is read only at Load, so a value set after Load
 * never reaches setParams, serverName or cmtmForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.Frame.Utils;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Quariro.Utils.Managers;
using Brivalin.Quariro.Utils.UI.Dialog;

using DevExpress.XtraEditors;
using Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.MessageProcessor;

using Ats.Message;
using Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Pingo.Revaluation;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using Ats.Model.DX;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Params = Brivalin.Plugin.Quariro.Rk.FixingProgress.Params;

namespace Brivalin.Plugin.Quariro.Rk.NdfFixing
{
    public partial class FixingRateProcessUI : IPluginDevImpl
    {
        /// <summary>
        /// Row list bound to the deal grid (gridControl2) in the constructor; its contents are
        /// replaced in place and the list object itself is never swapped.
        /// </summary>
        private List<DealFixingRatePo> dataSource = null;
        /// <summary>
        /// Row list bound to the rate grid (gridControl1); like dataSource, it is refilled in place
        /// so the binding stays on the same object.
        /// </summary>
        private List<FloatingRatePo> rateDataSource = null;
        /// <summary>
        /// Validated rates keyed by floating rate short name, filled by InitValidatedRates.
        /// SearchRate and SearchDeal both clear it, which is one reason they run under searchLock.
        /// </summary>
        private Dictionary<string, YieldcurveFrsvaluesAdj> dic_VRates = null;
        /// <summary>
        /// Market rates keyed by data key short name, filled by InitMarketRates and read only by
        /// SearchRate.
        /// </summary>
        private Dictionary<string, DxYieldcurveDatavalues> dic_MRates = null;
        private bool searchDeal = true;
        /// <summary>
        /// True for the history and search buttons, false for the market button. SearchRate reads
        /// it to decide whether validated rates are loaded before market ones.
        /// </summary>
        private bool selectValidateRate = true;
        /// <summary>
        /// Created by setParams and used by the execute flow; the designer Dispose also disposes
        /// it.
        /// </summary>
        private CMTMForm cmtmForm = null;
        /// <summary>
        /// Set by the Parameter setter and passed to setParams and InitExecuteTime during Load.
        /// </summary>
        private Params revalParams = new Params();
       
        private FixingRateProcessBLLService frBll = new FixingRateProcessBLLService();
        /// <summary>
        /// Serializes SearchDeal and SearchRate, which share dic_VRates and the bound row lists and
        /// can be queued from several buttons at once.
        /// </summary>
        private readonly object searchLock = new object();

        private string serverName = "";
        /// <summary>
        /// Choices for the execution type combo; SearchDeal always writes the first entry into each
        /// deal row.
        /// </summary>
        private static List<string> exeType = new List<string>() { "Deals", "Securities" };
        private static string validated = "Validated";
        private static string pending = "Pending";
        /// <summary>
        /// Accepts 1 to 10 digits, optionally followed by a dot and up to 6 decimals. For example
        /// "12.5" and "12." match, while ".5" and "1.1234567" do not.
        /// </summary>
        private static System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex("^(\\d){1,10}(\\.\\d{0,6}){0,1}$");

        #region 重算相关变量定义
        /// <summary>
        /// Status passed to cmtmForm.updateBatch; InitCutDayDatas changes it according to the batch
        /// control status read from the server.
        /// </summary>
        private string _status = ServiceBatchControlStatus.Start;
        private string _controlStatus = "";
        /// <summary>
        /// Last execution time as text, set by ParseMsg from the LASTDATE field; OnBtnsClicked
        /// checks whether it falls on today.
        /// </summary>
        private string lastRevalTime = "";
        #endregion

        Brivalin.UI.Loading.Loading load = new Brivalin.UI.Loading.Loading();
        
        /// <summary>
        /// Quotes from the last successful LoadPairsQuotes2 reply. It keeps its old value when a
        /// later reply fails or comes back null.
        /// </summary>
        private IList spotQuotesList = null;
        /// <summary>
        /// Spot quote rows shown in gridControlSpotQuotes; btn_Excute_Click also appends each entry
        /// as a pair=rate item to the batch parameter string.
        /// </summary>
        private List<NdfRatePo> NpList = new List<NdfRatePo>();

        public FixingRateProcessUI()
        {
            // Controls must exist before the lists are bound and handlers attached below.
            InitializeComponent();

            dic_VRates = new Dictionary<string, YieldcurveFrsvaluesAdj>();
            dic_MRates = new Dictionary<string, DxYieldcurveDatavalues>();
            dataSource = new List<DealFixingRatePo>();
            rateDataSource = new List<FloatingRatePo>();
            // Binding the same list objects that ReplaceRows later refills lets a
            // RefreshDataSource call show new rows without rebinding.
            this.gridControl2.DataSource = dataSource;
            this.gridControl1.DataSource = rateDataSource;
            // Handlers are attached here, before the Load event runs the first searches.
            gridView1.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(gridView1_CustomDrawGroupRow);
            this.Load += new System.EventHandler(this.FixingRateProcessUI_Load);
            this.BindEvent();
            //获取现价设置数据
            BindSpotQuotesGridControl();
        }

        private void BindEvent()
        {
            this.btn_HistoryRate.Click += new System.EventHandler(this.btn_HistoryRate_Click);
            this.btn_Excute.Click += new System.EventHandler(this.btn_Excute_Click);
            this.Btn_MarketRate.Click += new System.EventHandler(this.Btn_MarketRate_Click);
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            this.repositoryItemButtonEdit1.Click += new EventHandler(repositoryItemButtonEdit1_Click);
            gridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(gridView1_ValidatingEditor);
            ThemeAndMainColor.ThemeChanged += new EventHandler<StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            ThemeAndMainColor_ThemeChanged(null, null);
            
        }
        /// <summary>
        /// Besides storing the raw value, the setter parses it into revalParams. Nothing else
        /// reacts to the change until Load.
        /// </summary>
        public override string Parameter
        {
            get
            {
                return base.Parameter;
            }
            set
            {
                base.Parameter = value;
                revalParams = XML2Params(value);
            }
        }

        /// <summary>
        /// Converts the XML body text into Params by placing it inside an otherwise empty feed
        /// message and reusing the message deserializer. An empty or null value gives a default
        /// Params.
        /// </summary>
        private Params XML2Params(string value)
        {
            Params s1 = new Params();
            if (!string.IsNullOrEmpty(value))
            {
                ATSFeedMessage msg = new ATSFeedMessage();
                string xml = msg.ToXML();
                // Splits the serialized empty message around its Body element. The code relies on
                // the first two pieces being the text before and after it, with RemoveEmptyEntries
                // dropping the empty body.
                string[] arrStr = xml.Split(new string[] { "<Body>", "</Body>" }, Int32.MaxValue, StringSplitOptions.RemoveEmptyEntries);
                // Rebuilds the message with the given value as its body, so FromXml can parse it
                // as if it had come from the server.
                xml = arrStr[0] + "<Body>" + value + "</Body>" + arrStr[1];
                msg.FromXml(xml);
                s1 = DSKHelper.ATSFeedMessageToObject2<Params>(msg);
                return s1;
            }
            return s1;
        }

        delegate void SimpleObj(Object obj);

        /// <summary>
        /// 通过接口调用接口传参进行类初始化时使用
        /// </summary>
        /// <param name="param"></param>
        private void setParams(object param)
        {
            // Load calls this on the UI thread, but the check lets it run from any thread by
            // re-entering through Invoke.
            if (this.InvokeRequired)
            {
                SimpleObj s = new SimpleObj(setParams);
                this.Invoke(s, param);
            }
            else
            {
                Params param1 = param as Params;
                // Anything that is not a Params object is ignored, and cmtmForm then stays null.
                if (param1 != null)
                {
                    this.serverName = param1.BatchServiceName;
                    // These titles are written to static members, so they apply to every form that
                    // uses CMTMFormHelper.DisplayTitle and not only to this cmtmForm.
                    Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils.CMTMFormHelper.DisplayTitle.CNCaption = param1.CMTMFormTitleCN;
                    Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils.CMTMFormHelper.DisplayTitle.ENCaption = param1.CMTMFormTitleEN;
                    cmtmForm = new CMTMForm();
                    cmtmForm.ServerName = this.serverName;
                }
            }
        }

        void gridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Returns early when no row is selected, so nothing is validated in that case.
            if (gridView1.GetSelectedRows().Length == 0)
                return;
            DevExpress.XtraGrid.Columns.GridColumn col = gridView1.FocusedColumn;
            // Only the RateValue column is checked; its text must match rg, and a null value is
            // checked as an empty string, which fails.
            if (col == this.RateValue)
            {
                string val = (e.Value == null) ? "" : e.Value.ToString();
                if (!rg.IsMatch(val))
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                }
                    
            }
        }

        void repositoryItemButtonEdit1_Click(object sender, System.EventArgs e)
        {
            // Shows the loading overlay; the finally block hides it again on every path, including
            // the early returns.
            setLoading(false);
            try
            {
                int focusedRowHandle = gridView1.FocusedRowHandle;
                FloatingRatePo ratePo = gridView1.GetRow(focusedRowHandle) as FloatingRatePo;
                if (ratePo != null)
                {
                    string val = ratePo.RateValue;
                    // A value that fails rg is dropped silently, without a message.
                    if (!rg.IsMatch(val))
                        return;                   
                    // Removing every dot and zero leaves nothing only for zero values: "0.00"
                    // becomes "" and the method returns, while "1.05" becomes "15" and is saved.
                    val = val.Replace(".", "").Replace("0", "");
                    if (string.IsNullOrEmpty(val))
                    {
                        return;//设置为0，所以不需要核对                    
                    }
                    // Dates go from yyyy/MM/dd to yyyyMMdd by removing the slashes. The validation
                    // date is today, and the current user is stored as the validator.
                    YieldcurveFrsvaluesAdj frs = new YieldcurveFrsvaluesAdj()
                    {
                        FloatingratesId = strTodecimal(ratePo.RateId),
                        FloatingratesShortname = ratePo.FloatingRate,
                        Frdate = ratePo.RateDate.Replace("/", ""),
                        Rate = Convert.ToDecimal(ratePo.RateValue),
                        Capturedate = ratePo.CaptureDate.Replace("/", ""),
                        Username = LocalEnv.UserInfo.UserName,
                        Status = validated,
                        Validationdate = DateTime.Now.ToString("yyyyMMdd"),
                        Location = ratePo.Location
                    };
                    bool result = false;
                    // A row that is already Validated has a stored record and is updated; any
                    // other status inserts a new one.
                    if (validated.Equals(ratePo.Status))
                    {
                        result = FixingRateProcessBLLService.Update_YieldcurveFrsvaluesAdj(frs);
                    }
                    else
                    {
                        result = FixingRateProcessBLLService.Insert_YieldcurveFrsvaluesAdj(frs);
                    }
                    string[] infoContent = { "Confirm success!", "核对成功!" };
                    if (result)
                    {
                        MsgBox.InfoMsgBox("Information", infoContent, System.Windows.Forms.MessageBoxButtons.OK);
                        // Updates the matching rate row in memory, so the grid shows the new user
                        // and status without a new server query.
                        foreach (FloatingRatePo po in rateDataSource)
                        {
                            if (po.RateId == ratePo.RateId)
                            {
                                po.User = LocalEnv.UserInfo.UserName;
                                po.Status = validated;
                                break;
                            }
                        }
                        RefreshGridControl(this.gridControl1);

                        // Copies the confirmed value to deal rows with the same floating rate. The
                        // loop stops at the first such row whose floating rate date differs from
                        // the rate date.
                        foreach (DealFixingRatePo deal in dataSource)
                        {
                            if (deal.FloatingRate == ratePo.FloatingRate)
                            {
                                if (deal.FloatingRateDate != ratePo.RateDate)
                                {
                                    break;
                                }
                                else
                                {
                                    deal.FloatingRateValue = ratePo.RateValue;
                                    deal.FloatingRateStatus = validated;
                                }
                            }
                        }
                        RefreshGridControl(this.gridControl2);
                    }
                    else
                    {
                        MessageBox.Show("核对失败!");
                    }
                }

            }
            catch (Exception err)
            {
                LogHelper.Error(err);
            }
            finally
            {
                setLoading(true);
            }
        }

        /// <summary>
        /// Returns null for null or empty text. Other text goes through Convert.ToDecimal, which
        /// throws on a bad number; the confirm handler's catch logs that.
        /// </summary>
        Decimal? strTodecimal(string str)
        {
            if (string.IsNullOrEmpty(str))
                return null;
            return Convert.ToDecimal(str);
        }

        /// <summary>
        /// Runs SearchDeal on the thread pool. The overlay shown here is hidden by SearchDeal's
        /// finally block.
        /// </summary>
        void Btn_Search_Click(object sender, EventArgs e)
        {
            setLoading(false);
            selectValidateRate = true;
            foreach (NdfRatePo item in NpList)
            {
                if (item.Rate == 1)
                {
                    break;
                }
            }
            
            ThreadPool.QueueUserWorkItem((o) => { SearchDeal(); });
            
        }

        /// <summary>
        /// Clearing selectValidateRate makes SearchRate skip validated rates, so every row it shows
        /// comes from market data with Pending status.
        /// </summary>
        void Btn_MarketRate_Click(object sender, EventArgs e)
        {
            setLoading(false);
            selectValidateRate = false;
            ThreadPool.QueueUserWorkItem((o) => { SearchRate(); });
        }

        /// <summary>
        /// Validates the date and deal id ranges and asks for confirmation, then sends the
        /// conditions and spot rates to the batch service and shows the batch form.
        /// </summary>
        void btn_Excute_Click(object sender, System.EventArgs e)
        {
            if (!CheckDate())
                return;
            if (!CheckDealId())
                return;
            if (OnBtnsClicked())
            {
                // The date keys are always present, because a formatted DateTime is never empty.
                // The string therefore always ends with a '|', which the Substring removes.
                Dictionary<string, string> dic = GetCondition();
                string str = "";
                // Builds KEY=value items joined by '|'. With DEALIDSTART "1", DEALIDEND "9" and
                // one quote "AB" at 7.1, the text contains "DEALIDSTART=1|DEALIDEND=9|…|AB=7.1".
                foreach (string key in dic.Keys)
                {
                    str += key + "=" + dic[key] + "|";
                }
                foreach (NdfRatePo item in NpList)
                {
                    str += item.Pair + "=" + item.Rate.ToString() + "|";
                }
                str = str.Substring(0, str.Length - 1);
                // cmtmForm is only created in setParams when a Params object is supplied, so it is
                // checked before it is used.
                if (cmtmForm != null)
                {
                    cmtmForm.ServerParam = str;
                    // The dialog is shown only when the batch update returns true.
                    bool b = cmtmForm.updateBatch(_status, serverName);//启动程序
                    if (b)
                    {
                        cmtmForm.ShowDialog();
                        // UpdateExecuteTime starts only after the modal dialog closes. It runs on
                        // a background thread so the server call does not block the UI; the labels
                        // are updated through Invoke.
                        System.Threading.Thread thread = new System.Threading.Thread(new ThreadStart(UpdateExecuteTime));
                        thread.IsBackground = true;
                        thread.Start();
                    }                       
                }
            }
        }

        /// <summary>
        /// Keeps selectValidateRate true, so SearchRate prefers stored validated rates over market
        /// rates.
        /// </summary>
        void btn_HistoryRate_Click(object sender, System.EventArgs e)
        {
            setLoading(false);
            selectValidateRate = true;
            ThreadPool.QueueUserWorkItem((o) => { SearchRate(); });
        }

        private void FixingRateProcessUI_Load(object sender, System.EventArgs e)
        {
            // Without the FixingRateProcess Tab.Show right, the rate confirmation tab is removed
            // before any data is loaded into it.
            if (!AuthorisedConstants.Instance().IsActionAuthorised("FixingRateProcess", "Tab.Show"))
            {
                this.xtraTabControl1.TabPages.Remove(this.xtraTabPage1);
            }
            InitInterface();
            setLoading(false);
            // This is the only place revalParams reaches setParams, so the Parameter value must be
            // set before Load.
            setParams(revalParams);
            // InitExecuteTime, SearchRate and SearchDeal run in that order on one worker.
            // SearchRate hides the overlay when it finishes, before SearchDeal runs.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                //初始化ExecuteTime
                InitExecuteTime();
            
                //初始化默认数据
                SearchRate();
                SearchDeal();
            });
        }
        #region private functions
        public void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {

        }
        /// <summary>
        /// Group rows of the rate grid show only the group value, without the column caption in
        /// front of it.
        /// </summary>
        void gridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            info.GroupText = info.GroupValueText;
        }

        //定义委托刷新RefreshDataSource
        public delegate void Refersh();

        /// <summary>
        /// 初始化执行时间
        /// </summary>
        private void InitExecuteTime()
        {
            try
            {
                // Asks the server for the revaluation parameters named in revalParams and hands
                // the reply to ParseMsg, which fills both execution time labels. Errors are only
                // logged.
                ATSFeedMessage msg = RevaluationServer.SelectRevaluationParams(new string[] { revalParams.RevalParams });
                ParseMsg(msg);
            }
            catch (Exception e)
            {
                LogHelper.Error("FixingRateProcess initExecuteTime error:" + e);
            }

        }
        private void UpdateExecuteTime()
        {
            try
            {
                // Runs the fixing rate revaluation on the server and reads the returned execution
                // times from the reply.
                ATSFeedMessage msg = RevaluationServer.ExecuteFixRateRevaluation(null);
                ParseMsg(msg);
            }
            catch (Exception e)
            {
                LogHelper.Error("FixingRateProcess updateExecuteTime error:" + e);
            }
        }

        /// <summary>
        /// 解析信息
        /// </summary>
        /// <param name="msg"></param>
        private void ParseMsg(ATSFeedMessage msg)
        {
            if (null == msg)
                return;
            // Only code "0000" is treated as success; any other code is logged with the reply's
            // Exception header and leaves the labels unchanged.
            if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                while ((msg.NextComponent()) != null)
                {
                    IField f = null;
                    while (null != (f = msg.Next()))
                    {
                        switch (f.GetFieldName())
                        {
                            case "LASTDATE":
                                // LASTDATE updates both the label and lastRevalTime, and
                                // OnBtnsClicked later compares lastRevalTime with today.
                                ChangeLabelText(this.lb_LastExeTime, f.GetFieldValue());
                                lastRevalTime = f.GetFieldValue();
                                break;
                            case "PREVIOUSDATE":
                                ChangeLabelText(this.lb_PreExeTime, f.GetFieldValue());
                                break;
                        }

                    }
                }
            }
            else
                LogHelper.Error(msg.GetHeaderField("Code").GetFieldValue() + msg.GetHeaderField("Exception").GetFieldValue());
        }

        /// <summary>
        /// 执行时间更新
        /// </summary>
        /// <param name="label"></param>
        /// <param name="text"></param>

        private delegate void DelLabelTextChange(DevExpress.XtraEditors.LabelControl label, string time);
        /// <summary>
        /// May be called from the worker threads above; it re-enters on the UI thread through
        /// Invoke before it sets the text.
        /// </summary>
        private void ChangeLabelText(DevExpress.XtraEditors.LabelControl label, string text)
        {
            if (label.InvokeRequired)
            {
                DelLabelTextChange d = new DelLabelTextChange(ChangeLabelText);
                this.Invoke(d, label, text);
            }
            else
            {
                label.Text = text;
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes and the batch control status is not Run.
        /// </summary>
        private bool OnBtnsClicked()
        {
            // Refreshes _controlStatus and _status before the prompt.
            InitCutDayDatas();
            string[] infoContent = { "do you want to go on operating?", "是否执行操作？" };
            string[] tipContent = { "Have done today reval whether to overwrite the previous results?", "今天已经做过定息处理，是否继续执行操作？" };
            if (!string.IsNullOrEmpty(lastRevalTime))
            {
                DateTime date = DateTime.Now;
                // If the last execution time parses to today's date, the prompt warns that the
                // results will be overwritten. Text that does not parse keeps the default prompt.
                if (DateTime.TryParse(lastRevalTime, out date))
                {
                    if (date.ToString("yyyyMMdd").Equals(DateTime.Now.ToString("yyyyMMdd")))
                    { // exsite revaluation
                        infoContent = tipContent;
                    }
                }
            }

            DialogResult drSel = MsgBox.InfoMsgBox("Information", infoContent, System.Windows.Forms.MessageBoxButtons.YesNo);
            if (drSel == DialogResult.Yes)
            {
                // A running batch blocks a new start even after the user confirms.
                if (ServiceBatchControlStatus.Run.Equals(_controlStatus))
                {
                    infoContent = new string[] { "An batch has already running, Please wait ", "一个手工批处理已经在执行，请等待" };
                    MsgBox.InfoMsgBox("Information", infoContent);
                    return false;
                }
            }
            else return false;
            return true;
        }

        /// <summary>
        /// 初始化所有的日重估批处理数据
        /// </summary>
        private void InitCutDayDatas()
        {
            try
            {
                // If cmtmForm is null this throws, and the empty catch then leaves _status and
                // _controlStatus unchanged.
                cmtmForm.getServiceBatch();
                //取出状态，如果状态为空则为第一次启动，否则根据状态来进行下一步操作
                _controlStatus = (cmtmForm.ServiceBatch == null) ? ServiceBatchControlStatus.Start : cmtmForm.ServiceBatch.Controlstatus;
                // Run maps to Contine and End maps to Start. Any other status leaves _status as it
                // was.
                if (!string.IsNullOrEmpty(_controlStatus))
                {
                    if (_controlStatus.Equals(ServiceBatchControlStatus.Run))
                        _status = ServiceBatchControlStatus.Contine;
                    else if (_controlStatus.Equals(ServiceBatchControlStatus.End))
                        _status = ServiceBatchControlStatus.Start;
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Passing false shows the overlay and true hides it. Calls from worker threads re-enter on
        /// the UI thread through Invoke.
        /// </summary>
        private void setLoading(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> a = new Action<bool>(setLoading);
                this.Invoke(a, flag);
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

        private bool CheckDate()
        {
            // Both date pickers disallow null input, so DateTime always holds a value to compare.
            DateTime date1= this.dateEdit_DealDateStart.DateTime;
            DateTime date2 = this.dateEdit_DealDateEnd.DateTime;
            if (date1 > date2)
            {
                MessageBox.Show("定价开始日期不能大于交易截止日期!");
                return false;
            }
            return true;
        }

        private bool CheckDealId()
        {
            // Text that is empty or does not parse counts as 0. For example, start "100" with an
            // empty end compares 100 > 0 and fails.
            decimal id1 = Str2Decimal(textEdit_DealIdStart.Text);
            decimal id2 = Str2Decimal(textEdit_DealIdEnd.Text);
            if (id1 > id2)
            {
                MessageBox.Show("交易开始号不能大于交易结束号!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 for text Convert.ToDecimal cannot parse, instead of throwing.
        /// </summary>
        private decimal Str2Decimal(string str)
        {
            decimal ret = 0;
            try
            {
                ret = Convert.ToDecimal(str);
            }
            catch
            {
            }

            return ret;
        }

        private void InitInterface()
        {
            // Writing the dates as yyyy/MM/dd text lets the pickers parse them; GetCondition later
            // reads them back through DateTime.
            string dtStr = DateTime.Now.ToString("yyyy/MM/dd");
            this.dateEdit_DealDateStart.Text = dtStr;
            this.dateEdit_DealDateEnd.Text = dtStr;
            this.dateEdit_FixDate.Text = dtStr;
            List<string> folders = getFolder();
            List<CheckedListBoxItem> folderList = new List<CheckedListBoxItem>();
            foreach (string str in folders)
            {
                CheckedListBoxItem item = new CheckedListBoxItem();
                item.Description = str;
                item.Value = str;
                folderList.Add(item);
            }
            this.checkedComboBox_Folder.Properties.Items.AddRange(folderList.ToArray());
            // Index 0 selects the first type, "Deals".
            this.comboBoxEdit_ExeType.Properties.Items.AddRange(exeType);
            this.comboBoxEdit_ExeType.SelectedIndex = 0;
        }

        private List<string> getFolder()
        {
            string val = null;
            List<string> list = new List<string>();
            try
            {
                ATSFeedMessage msg = new ATSFeedMessage();
                // Reads the cached folder table and collects each distinct, non-empty SHORTNAME
                // value in order of first appearance.
                msg =(ATSFeedMessage)DBCacheManager.Instance.GetCacheDate(CacheTables.DYAFFOLDER);
                val = msg.ToXML();              
                while ((msg.NextComponent()) != null)
                {
                    string str = "";

                    IField f = null;
                    while (null != (f = msg.Next()))
                    {
                        if (f.GetFieldName() == "SHORTNAME")
                        {
                            if (list.IndexOf(f.GetFieldValue()) < 0)
                            {
                                str = f.GetFieldValue();
                                if (!string.IsNullOrEmpty(str))
                                {
                                    list.Add(str);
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

            if (list.Count == 0)
            {
                LogHelper.Warn(string.Format("{0}:list size 0", GetType().FullName));
            }
            return list;
        }

        private Dictionary<string, string> GetCondition()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The checked combo's text lists the checked folders, and it is sent as one FOLDER
            // value; the key is left out when nothing is checked.
            string str = checkedComboBox_Folder.Text;
            if (!string.IsNullOrEmpty(str))
            {
                dic.Add("FOLDER", str);
            }
            // Date values are sent as yyyyMMdd. Deal id keys are added only when the text box
            // holds text.
            str = this.dateEdit_DealDateStart.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-","");
            if (!string.IsNullOrEmpty(str))
            {
                dic.Add("DEALDATESTART", str);
            }
            str = this.dateEdit_DealDateEnd.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
            if (!string.IsNullOrEmpty(str))
            {
                dic.Add("DEALDATEEND", str);
            }
            str = textEdit_DealIdStart.Text;
            if (!string.IsNullOrEmpty(str))
            {
                dic.Add("DEALIDSTART", str);
            }
            str = textEdit_DealIdEnd.Text;
            if (!string.IsNullOrEmpty(str))
            {
                dic.Add("DEALIDEND", str);
            }
            str = this.dateEdit_FixDate.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
            if (!string.IsNullOrEmpty(str))
            {
                dic.Add("FIXDATE", str);
            }
            return dic;
        }

        private void SearchDeal()
        {
            // Held until the finally block, so an early return from the range checks still
            // releases it and hides the overlay.
            System.Threading.Monitor.Enter(searchLock);
            try
            {
                bool flag = CheckDate();
                if (!flag)
                    return;
                flag = CheckDealId();
                if (!flag)
                    return;
                List<DealFixingRatePo> rows = new List<DealFixingRatePo>();
                dic_VRates.Clear();
                Dictionary<string, string> dic = GetCondition();
                List<EventPo> list = FixingRateProcessBLLService.SelectCashFlowEvent(dic);
                if (list != null && list.Count > 0)
                {
                    // Validated rates for the fix date are looked up by floating rate name; deals
                    // without one show "0.00" with Pending status.
                    string fixDate = this.dateEdit_FixDate.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");
                    InitValidatedRates(fixDate);
                    string captureDate = DateTime.Now.ToString("yyyy/MM/dd");
                    foreach(EventPo po in list)
                    {
                        // Events without a floating rate name are skipped, because they need no
                        // rate confirmation.
                        if(string.IsNullOrEmpty(po.FLOATINGRATE_NAME))
                        {
                            continue;//定息的不需要确认
                        }
                        DealFixingRatePo deal = new DealFixingRatePo();
                        deal.DealId = po.DEAL_ID.ToString();
                        // FIXING_DATE is expected as yyyyMMdd. Inserting '/' at 4 gives yyyy/MMdd,
                        // and the next insert at 7 gives yyyy/MM/dd.
                        deal.ProcessDate = po.FIXING_DATE.Insert(4, "/").Insert(7, "/");
                        deal.ExeType = exeType[0];//目前先写死
                        deal.FixingDate = po.FIXING_DATE.Insert(4, "/").Insert(7, "/");
                        deal.FloatingRateDate = po.FIXING_DATE.Insert(4, "/").Insert(7, "/");
                        deal.FloatingRate = po.FLOATINGRATE_NAME;
                        if (dic_VRates.ContainsKey(deal.FloatingRate))
                        {
                            deal.FloatingRateValue = dic_VRates[deal.FloatingRate].Rate.ToString() ?? "";
                            deal.FloatingRateStatus = validated;
                        }
                        else
                        {
                            deal.FloatingRateValue = "0.00";
                            deal.FloatingRateStatus = pending;
                        }
                        rows.Add(deal);
                    }
                }
                // The worker thread builds the rows; dataSource is refilled on the UI thread, then
                // the grid is refreshed through Invoke.
                ReplaceRows(dataSource, rows);
                RefreshGridControl(this.gridControl2);            
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            finally
            {
                System.Threading.Monitor.Exit(searchLock);
                setLoading(true);
            }

        }

        /// <summary>
        /// Builds one row per floating rate name used by the fix date's cash-flow events,
        /// preferring a validated rate over a market rate.
        /// </summary>
        private void SearchRate()
        {
            System.Threading.Monitor.Enter(searchLock);
            try
            {
                List<FloatingRatePo> rateRows = new List<FloatingRatePo>();
                dic_VRates.Clear();
                dic_MRates.Clear();
                
                string fixDate = this.dateEdit_FixDate.DateTime.ToString("yyyyMMdd").Replace("/", "").Replace("-", "");

                // Events are filtered only by FIXDATE, not by the deal tab's conditions.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(fixDate))
                {
                    dic.Add("FIXDATE", fixDate);
                }
                List<EventPo> list = FixingRateProcessBLLService.SelectCashFlowEvent(dic);
                if (list != null && list.Count > 0)
                {
                    if (selectValidateRate)
                    {
                        InitValidatedRates(fixDate);
                    }
                    InitMarketRates(fixDate);
                    string captureDate = DateTime.Now.ToString("yyyy/MM/dd");
                    Dictionary<string, string> count = new Dictionary<string, string>();
                    foreach (EventPo po in list)
                    {
                        if (string.IsNullOrEmpty(po.FLOATINGRATE_NAME))
                        {
                            continue;//定息的不需要确认
                        }
                        FloatingRatePo rate = new FloatingRatePo();
                        // Ccy is the field the rate grid groups and sorts by; Currency fills the
                        // visible column.
                        rate.Currency = po.CCY;
                        rate.Ccy = po.CCY;
                        rate.FloatingRate = po.FLOATINGRATE_NAME;
                        rate.CaptureDate = captureDate;
                        string date = "";
                        if (dic_VRates.ContainsKey(rate.FloatingRate))
                        {
                            date = dic_VRates[rate.FloatingRate].Frdate;
                            rate.RateDate = date.Insert(4, "/").Insert(7, "/");
                            rate.RateValue = dic_VRates[rate.FloatingRate].Rate.ToString() ?? "";
                            rate.Status = validated;
                            rate.ValidationDate = captureDate;
                            rate.RateId = dic_VRates[rate.FloatingRate].FloatingratesId.ToString();
                            rate.User = dic_VRates[rate.FloatingRate].Username;
                        }
                        else
                        {
                            if (dic_MRates.ContainsKey(rate.FloatingRate))
                            {
                                // Market rows use the first eight characters of Updatetime as
                                // yyyyMMdd, formatted as yyyy/MM/dd, and take the current user.
                                rate.RateDate = dic_MRates[rate.FloatingRate].Updatetime.Substring(0,8).Insert(4, "/").Insert(7, "/");
                                rate.RateValue = dic_MRates[rate.FloatingRate].Rate.ToString() ?? "";
                                rate.Status = pending;
                                rate.ValidationDate = captureDate;
                                rate.RateId = dic_MRates[rate.FloatingRate].FloatingratesId.ToString();
                                rate.User = LocalEnv.UserInfo.UserName;
                            }
                        }
                        // Only the first event per floating rate name adds a row, and only when a
                        // validated or market rate exists for it. Events with neither add nothing.
                        if (!count.ContainsKey(rate.FloatingRate))
                        {
                            if (dic_MRates.ContainsKey(rate.FloatingRate) || dic_VRates.ContainsKey(rate.FloatingRate))
                            {
                                count.Add(rate.FloatingRate, rate.FloatingRate);
                                rateRows.Add(rate);
                            }
                            
                        }
                        
                    }

                }
                ReplaceRows(rateDataSource, rateRows);
                RefreshGridControl(this.gridControl1);     
                // The spot quotes are reloaded on every rate search as well as in the constructor.
                BindSpotQuotesGridControl();
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            finally
            {
                System.Threading.Monitor.Exit(searchLock);
                setLoading(true);
            }

        }

        /// <summary>
        /// Loads the stored validated rates whose Frdate equals the fix date (yyyyMMdd). If a name
        /// appears more than once, the first record is kept.
        /// </summary>
        private void InitValidatedRates(string fixDate)
        {
            Ats.Foundation.Condition.Condition con = new Ats.Foundation.Condition.Condition();
            con.TableName = "Yieldcurve_Frsvalues_Adj";
            con.AndCondition("Frdate", fixDate, Ats.Foundation.Condition.ConditionOperator.EqualTo);
            IList<YieldcurveFrsvaluesAdj> list = FixingRateProcessBLLService.SelectValidatedFloatingRates(con);
            if (list != null)
            {
                foreach (YieldcurveFrsvaluesAdj adj in list)
                {
                    if (!dic_VRates.ContainsKey(adj.FloatingratesShortname))
                        dic_VRates.Add(adj.FloatingratesShortname, adj);
                }
            }
        }
        /// <summary>
        /// Loads market data values for the fix date keyed by data key short name; later duplicates
        /// are ignored.
        /// </summary>
        private void InitMarketRates(string fixDate)
        {
            List<DxYieldcurveDatavalues> list = frBll.SelectDYDV(fixDate);
            foreach (DxYieldcurveDatavalues adj in list)
            {
                if (!dic_MRates.ContainsKey(adj.DatakeysShortname))
                    dic_MRates.Add(adj.DatakeysShortname, adj);
            }
        }

        private delegate void RefreshDataDel(DevExpress.XtraGrid.GridControl gridControl);
        /// <summary>
        /// Marshals to the UI thread through the synchronous Invoke, so the caller continues only
        /// after the grid has redrawn.
        /// </summary>
        private void RefreshGridControl(DevExpress.XtraGrid.GridControl gridControl)
        {
            if (gridControl.InvokeRequired)
            {
                RefreshDataDel d = new RefreshDataDel(RefreshGridControl);
                this.Invoke(d, gridControl);
            }
            else
            {
                gridControl.RefreshDataSource();
            }
        }

        /// <summary>
        /// Refills the list in place on the UI thread, so the grid keeps its bound object. Invoke
        /// waits for completion, so the refresh that follows sees the new rows.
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

        //即期获取数据
        private void BindSpotQuotesGridControl()
        {
            try
            {
                ATSFeedMessage msgFeed = RevaluationServer.LoadPairsQuotes2(null);           
                // Codes "0000" and "4101" are both accepted as usable replies; any other reply
                // keeps the previous spotQuotesList.
                if (msgFeed != null && (msgFeed.GetHeaderField("Code").GetFieldValue() == "0000"
                    || msgFeed.GetHeaderField("Code").GetFieldValue() == "4101"))
                {
                    spotQuotesList = DSKHelper.ATSFeedMessageToObject(msgFeed, typeof(PairsQuotes));                   
                }
                List<Ats.Model.DataManager.StaticData.Ndfbasis> listBN = NdfFixingBLLServices.SelectAllNdfbasis();
                // NpList is cleared and rebuilt only when both the NDF basis list and the quotes
                // are non-empty; otherwise the previous rows stay.
                if (listBN != null && listBN.Count > 0 && spotQuotesList != null && spotQuotesList.Count > 0)
                {
                    NpList.Clear();
                    foreach (Ats.Model.DataManager.StaticData.Ndfbasis o in listBN)
                    {
                        foreach (var item in spotQuotesList)
                        {
                            // One row is added for each quote of type "F" whose pair matches an
                            // NDF basis pair. It holds the basis fixing source and the quote's
                            // spot bid as the rate.
                            if (o.Pair.Equals(((PairsQuotes)item).Pair) && "F".Equals(((PairsQuotes)item).QuoteType))
                            {
                                NdfRatePo n = new NdfRatePo();
                                n.Pair = o.Pair;
                                n.FixingSource = o.Fixingsource;
                                n.Rate = ((PairsQuotes)item).SpotBid;
                                NpList.Add(n);
                            }
                        }
                    }
                    RefreshDataSource();
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Unlike RefreshGridControl, this uses BeginInvoke, so the worker does not wait for the
        /// spot grid to rebind.
        /// </summary>
        private void RefreshDataSource()
        {
            if (this.InvokeRequired)
            {
                Refersh re = new Refersh(RefreshDataSource);
                this.BeginInvoke(re, null);
            }
            else
            {
                this.gridControlSpotQuotes.DataSource = NpList;
                this.gridControlSpotQuotes.RefreshDataSource();
            }
        }
        #endregion


    }
}
