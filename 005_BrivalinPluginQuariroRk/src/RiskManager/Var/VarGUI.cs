/*
 * Hosts the VaR views of a risk plugin: a tab control whose pages receive the controls in
 * PropertiesUI, a toolbar combo for choosing a stored VaR report, a configuration dialog and a
 * button that requests a manual batch run. Loading runs on a pool thread that reads the position
 * configurations, fills the tabs through a UI-thread call, then binds the report list on the UI
 * thread. Report choices pass through ReportMap, which links report ids to display texts, and
 * reach listeners through ReportChanged. A successful manual run request starts a ten-second timer
 * that polls the batch table until the run ends, then offers to reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;
using Ats.DAL.Interface.DataManager.StaticData;
using System.Data;
using Ats.Model.RiskManager;
using DevExpress.XtraTab;
using System.Threading;
using Ats.Foundation.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraTab.ViewInfo;
using Brivalin.Plugin.Quariro.Rk.RiskManager.utils;
using DevExpress.XtraBars;
using Ats.DAL.Interface.Admin;
using Ats.Model.Admin;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.UI.ManualBatch.MessageProcessor;
using Brivalin.Common.UI.ManualBatch.Model;
using Brivalin.Common.UI.ManualBatch.Utils;
using com.adaptiveMQ2.message;
using Brivalin.Quariro.Utils;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    public partial class VarGUI : IPluginDevImpl
    {
        /// <summary>
        /// Supplies configurations and reports; it is called on the load worker thread, inside
        /// BandReport on the UI thread, and by the configuration button.
        /// </summary>
        public IVarBLLService IVarBLLService { get; set; }

        /// <summary>
        /// Passed on to the configuration dialog before it opens.
        /// </summary>
        public Brivalin.Common.Data.IAdbChoices IAdbChoices { get; set; }

        /// <summary>
        /// Used by both the status poll and the manual batch form; when null the poll always
        /// returns an empty status, so the timer does not stop by itself.
        /// </summary>
        public IServicebatchDALServer IServicebatchDALServer { get; set; }

        /// <summary>
        /// Handed to the report picker dialog opened from the ...more... entry.
        /// </summary>
        public Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition.IOverallPositionBLLService  iOverallPositionBLLService { get; set; }

        private IManualServiceBatchDALServer iManualServiceBatchDALServer;
        
        /// <summary>
        /// When this is null, the execute button still asks the user to confirm but sends no
        /// request and shows no result.
        /// </summary>
        public IManualServiceBatchDALServer IManualServiceBatchDALServer
        {
            get { return iManualServiceBatchDALServer; }
            set { iManualServiceBatchDALServer = value; }
        }

        private IList<Control> propertiesUI = new List<Control>();

        /// <summary>
        /// Controls placed into the tab pages by position; the setter ignores null, so InitTab can
        /// always enumerate the list.
        /// </summary>
        public IList<Control> PropertiesUI
        {
            get { return propertiesUI; }
            set
            {
                if (value != null)
                {
                    propertiesUI = value;
                }
            }
        }

        /// <summary>
        /// One dialog instance shared by the configuration button and the Overview, Comparision and
        /// BackTesting views, which all receive this same reference.
        /// </summary>
        private VarConfig config = new VarConfig();

        /// <summary>
        /// Service name used by the status query, the batch request, the manual batch form and MQ
        /// message parsing, so all four refer to the same batch.
        /// </summary>
        private string serverName = "VaRServiceTask";    
        
        /// <summary>
        /// Configuration linked to the selected report, or the one read by the configuration
        /// button; null when no link is found.
        /// </summary>
        public Varposconfig Varposconfig;
        /// <summary>
        /// Filled on the load worker thread and searched by GetVarposconfig.
        /// </summary>
        private List<Varposconfig> configList;
        /// <summary>
        /// Null until BandReport runs; GetVarposconfig iterates it.
        /// </summary>
        private List<Varposreport> repottlist;

        /// <summary>
        /// Maps a report id (first side) to the display text shown in the combo (second side).
        /// </summary>
        public BidirectionalMapping<string, string> ReportMap = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Report id of the current choice, looked up through ReportMap.
        /// </summary>
        public string value = "";
        /// <summary>
        /// Display text of the last ordinary choice, put back when the more-reports dialog is not
        /// accepted.
        /// </summary>
        private string oldChecked;
        public VarGUI()
        {


            this.InitializeComponent();
            // Changes are handled at two levels: the in-place combo editor and the bar item that
            // holds its value.
            this.ComReport.EditValueChanged += ComReport_EditValueChanged;
            this.barReport.EditValueChanged += barReport_EditValueChanged;
        }


        #region 手工批处理判断处理流程结束，刷新界面
        private System.Windows.Forms.Timer _RefreshSearch = null;
        /// <summary>
        /// Creates the polling timer once and leaves it stopped; ExecTimer starts it after a batch
        /// request succeeds.
        /// </summary>
        private void RefreshSearchTimer()
        {
            if (this._RefreshSearch == null)
            {
                this._RefreshSearch = new System.Windows.Forms.Timer();
                // 10,000 ms, so the batch status is polled every ten seconds.
                this._RefreshSearch.Interval = 10000;
                this._RefreshSearch.Tick += RefreshSearch_Tick;
            }
        }

        private void RefreshSearch_Tick(object sender, EventArgs e)
        {
            String status = GetServiceBatchStatus();
            if ("E".Equals(status))
            {
                // Stopping before the modal prompt keeps later ticks, which still fire while the
                // prompt is open, from stacking more prompts.
                ExecTimer(false);
                System.Windows.Forms.DialogResult dr = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("手工跑批完成，是否刷新界面？", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // Reruns the full load, which rereads configurations, refills the tabs and
                    // rebinds the report list.
                    VarGUI_Load(null, null);
                }
            }
        }



        /// <summary>
        /// 查询跑批状态
        /// </summary>
        private String GetServiceBatchStatus()
        {
            // Stays empty when the service is missing, the call fails or no row matches.
            String status = "";
            if (IServicebatchDALServer != null)
            {
                // Selects the manual batch row for this service at the local location.
                Condition condition = new Condition();
                condition.TableName = "Servicebatch";
                condition.AndCondition("Servicename", serverName);
                condition.AndCondition("Processname", "MANUAL_BATCH");
                condition.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
                AtsMsg<List<Servicebatch>> msg = IServicebatchDALServer.Select(condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    // Only the first matching row is read.
                    if (msg.Body != null && msg.Body.Count > 0)
                    {
                        Servicebatch serviceBatch = msg.Body[0];
                        status = serviceBatch.Controlstatus;
                    }
                }

            }
            return status;
        }
        #endregion

        #region 执行事件

        /// <summary>
        /// Starts (true) or stops (false) the polling timer, marshalling to the UI thread when
        /// called from another thread; does nothing before RefreshSearchTimer has created the
        /// timer.
        /// </summary>
        private void ExecTimer(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(ExecTimer), new object[] { status });
            }
            else
            {
                if (this._RefreshSearch != null)
                    this._RefreshSearch.Enabled = status;
            }
        }

        #endregion



        /// <summary>
        /// A value containing ...more... opens the full report picker instead of being taken as a
        /// report. For ordinary values, ReportChanged is raised here only when isinit is set, and
        /// the flag is cleared before raising so it fires once per value set in code.
        /// </summary>
        void barReport_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraBars.BarEditItem comboBoxEdit = sender as DevExpress.XtraBars.BarEditItem;
            if (!string.IsNullOrEmpty(comboBoxEdit.EditValue.ToString()))
            {
                  if (!comboBoxEdit.EditValue.ToString().Contains("...more..."))
                {
                    oldChecked = (comboBoxEdit.EditValue).ToString();
                    value = ReportMap.GetT1(comboBoxEdit.EditValue.ToString()); 
                    if (isinit)
                    {
                        isinit = false;
                        if (ReportChanged != null)
                            ReportChanged(value, comboBoxEdit.EditValue.ToString());
                    }
                }
                else
                {
                    // The picker lists every display text in ReportMap, including reports beyond
                    // the ten shown in the combo.
                    showMoreReport show = new showMoreReport(ReportMap.GetAllT2(),"V");
                    show.iOverallPositionBLLService = iOverallPositionBLLService ;
                    show.ShowDialog();
                    if (show.DialogResult.Equals( System.Windows.Forms.DialogResult.OK))
                    {
                        isinit = true;
                        // Setting EditValue re-enters this handler with isinit set, which raises
                        // ReportChanged for the chosen report. Any other result restores the
                        // previous selection the same way.
                        comboBoxEdit.EditValue   = show.CheckReport;
                     }
                    else
                    {
                        isinit =true;
                        comboBoxEdit.EditValue  = oldChecked;
                     }

                }
                
            }
                
            
        }
        /// <summary>
        /// Turns the chosen text back into a report id, looks up its configuration and raises
        /// ReportChanged without checking isinit.
        /// </summary>
        void ComReport_EditValueChanged(object sender, EventArgs e)
        {

            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit = sender as DevExpress.XtraEditors.ComboBoxEdit;
            value = ReportMap.GetT1( comboBoxEdit.EditValue.ToString());  
            Varposconfig = GetVarposconfig(value);
           
                if (ReportChanged != null)
                    ReportChanged(value, comboBoxEdit.EditValue.ToString());
            
        }

        /// <summary>
        /// Finds the report whose id equals str in repottlist, then the configuration whose Id, as
        /// a string, equals that report's MultiposconfigId; the first match wins. Example: a report
        /// with MultiposconfigId "7" yields the configuration whose Id is 7. Returns null when no
        /// report is selected or either lookup fails.
        /// </summary>
        private Varposconfig GetVarposconfig(string str)
        {
            if (barReport.EditValue != null)
            {
                foreach (Varposreport t in repottlist)
                {
                    if (t.ReportId.Equals(str))
                    {
                        foreach (Varposconfig V in configList)
                        {
                            if (V.Id.ToString().Equals(t.MultiposconfigId))
                            {
                                return V;
                            }
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Listeners receive the report id as Value and the display text as Id.
        /// </summary>
        public event ReportIdChanged ReportChanged;
        public delegate void ReportIdChanged(string Value ,string Id);




        /// <summary>
        /// Also called with null arguments from the polling tick to reload. The try covers only the
        /// scheduling call; the queued work runs outside it.
        /// </summary>
        private void VarGUI_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshSearchTimer();
                // Configurations are read first so they exist before BandReport links the first
                // report to one; InitTab switches itself to the UI thread and BandReport is
                // invoked there afterwards, so the tabs are filled before the report list.
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                       configList = IVarBLLService.SelectAllVarposconfig();
                       InitTab();
                       this.Invoke(new Action(BandReport));
                });
               
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }


        /// <summary>
        /// Runs on the UI thread: rereads reports, rebuilds ReportMap and the combo, selects the
        /// first report and links its configuration.
        /// </summary>
        private void BandReport()
        {
            repottlist =IVarBLLService.SelectVarposreport();
            ComReport.Items.Clear();
            this.ReportMap.Clear();
            foreach (Varposreport t in repottlist)
            {
                // A report whose id is already mapped is skipped, so each id appears once.
                if (!ReportMap.ContainsT1(t.ReportId))
                {
                    ReportMap.Add(t.ReportId, string.Format("{0}-{1}-by {2}", t.Reportname, t.Reporttime, t.Generatedby));
                    // Only the first ten unique reports become combo items; the eleventh adds the
                    // ...more... entry, and later ones exist only in ReportMap. Example: 15
                    // reports give 10 report items plus ...more..., 11 items in all, and all 15
                    // can be reached through the picker.
                    if (ComReport.Items.Count < 10)
                    {

                        ComReport.Items.Add(string.Format("{0}-{1}-by {2}", t.Reportname, t.Reporttime, t.Generatedby));
                    }
                    else if (ComReport.Items.Count == 10)
                    {
                        ComReport.Items.Add("...more...");
                    }
                }
            }

            if (ComReport.Items.Count > 0)
            {
                isinit = true;
                // With isinit set, the bar handler raises ReportChanged for this first report when
                // the value actually changes.
                barReport.EditValue = ComReport.Items[0] as string;
                // The same report as before raises nothing, so the flag is cleared here too, or the
                // user's next pick would raise ReportChanged a second time.
                isinit = false;
                Varposconfig = GetVarposconfig(ReportMap.GetAllT1()[0]);
                
            }
        }
        /// <summary>
        /// Set just before code places a value into barReport, so that the bar handler raises
        /// ReportChanged for it.
        /// </summary>
        private bool isinit=false;
        /// <summary>
        /// Places each control of PropertiesUI in the tab page at the same index, so the list order
        /// must follow the tab order Overview, Comparision, Distribution, Simulation, Backtesting.
        /// A control that has no page at its index ends the loop, and the error is logged.
        /// </summary>
        private void InitTab()
        {
                        
            try
            {
                // Called from the load worker, so it reinvokes itself on the UI thread before
                // touching any control.
                if (this.InvokeRequired)
                {
                    Simple s = new Simple(InitTab);
                    base.Invoke(s, null);

                }
                else
                {
                    int i = 0;
                    foreach (Control con in propertiesUI)
                    {
                        con.Dock = DockStyle.Fill;
                        XtraTabPage page = this.VarTabControl.TabPages[i];
                        page.Dock = DockStyle.Fill;
                        // Views recognised by Name receive this form. All of them except
                        // SimulationUI also receive the shared config and the current
                        // Varposconfig. During load InitTab runs before BandReport, so these views
                        // get the configuration held before the report list is rebound. Any other
                        // control is added unchanged.
                        if (con.Name.Equals("OverViewUI"))
                        {
                            OverViewUI t = con as OverViewUI;
                            t.VarGUI = this;
                            t.VarConfig = config;
                            t.Varposconfig = this.Varposconfig;
                            page.Controls.Add(t);
                        }
                        else if (con.Name.Equals("ComparisionUI"))
                        {
                            ComparisionUI t = con as ComparisionUI;
                            t.VarGUI = this;
                            t.VarConfig = config;
                            t.Varposconfig = this.Varposconfig;
                            page.Controls.Add(t);
                        }
                        else if (con.Name.Equals("SimulationUI"))
                        {
                            SimulationUI t = con as SimulationUI;
                            t.VarGUI = this;
                            page.Controls.Add(t);
                        }
                        else if (con.Name.Equals("BackTestingUI"))
                        {
                            BackTestingUI t = con as BackTestingUI;
                            t.VarGUI = this;
                            t.VarConfig = config;
                            t.Varposconfig = this.Varposconfig;
                            page.Controls.Add(t);
                        }
                        else page.Controls.Add(con);
                        i++;
                    }
                    VarTabControl.TabPages[0].Tag = "1";
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }


        }


         
        /// <summary>
        /// Reads a configuration from the service, replacing the one linked to the chosen report,
        /// and shows it in the shared dialog whose reference the tab views also hold.
        /// </summary>
        private void btConfigration_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Varposconfig = IVarBLLService.SelectVarposconfig();
            config.IVarBLLService = IVarBLLService;
            config.iAdbChoices = this.IAdbChoices;
            config.Varposconfig = Varposconfig;
            config.ShowDialog();
        }




        //手工批处理
        CMTMForm cmtmForm = null;
        /// <summary>
        /// English and Chinese captions for the manual batch form; DisplayCaption is used when it
        /// is not empty, otherwise the English caption.
        /// </summary>
        Brivalin.Quariro.Utils.Public.Objects.LanguageObject Title = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Manual generation of Var", "手动生成VaR");
        private void initCMTMForm()
        {
            cmtmForm = new CMTMForm();
            cmtmForm.ServerName = serverName;
            cmtmForm.IServicebatchDALServer = IServicebatchDALServer;
            cmtmForm.DisplayTitle = !string.IsNullOrEmpty(Title.DisplayCaption) ? Title.DisplayCaption : Title.ENCaption;
            // Flow messages from the batch arrive through this event.
            cmtmForm.MQAllArries += new CMTMForm.DelMQAllArries(cmtmForm_MQAllArries);
        }

        /// <summary>
        /// One parser is reused for every message; ServerName is set before each parse.
        /// </summary>
        MQMessageUtils m = new MQMessageUtils();



        /// <summary>
        /// After the user confirms, asks the batch service to run this task with the current user
        /// name and today's date. Only a reply code of 0000 counts as success and starts the status
        /// polling timer.
        /// </summary>
        private void btnExecute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The form must exist before OnBtnsClicked, which reads its batch status; it is
                // rebuilt after it has been closed and disposed.
                if (cmtmForm == null || cmtmForm.IsDisposed)
                {
                    initCMTMForm();
                }
                if (OnBtnsClicked())
                {
                    if (cmtmForm != null)
                    {
                        if (iManualServiceBatchDALServer != null)
                        {
                            var request = new ManualServiceBatchRequest();
                            request.PARAMETER = Brivalin.Common.LocalEnv.UserInfo.UserName;
                            request.SERVICENAME = serverName;
                            request.UPDATEDATE = DateTime.Now.ToString("yyyy-MM-dd");
                            var reJob = iManualServiceBatchDALServer.ReqServiceBatch(request);
                            if (reJob != null && reJob.Header != null && "0000".Equals(reJob.Header.Code))
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("手工跑批执行成功");
                                ExecTimer(true);
                            }
                            else
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.WarnMsgBox("手工跑批执行失败");
                            }
                        }
                    }    
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Only a flow log of type F prompts the user; accepting rebinds the report list but leaves
        /// the tabs as they are.
        /// </summary>
        void cmtmForm_MQAllArries(com.adaptiveMQ2.message.Message msg)
        {
            m.ServerName = serverName;
            ServiceFlowLog log = m.GetMessages(msg);
            if (log != null)
            {
                if (log.LogType.Equals("F"))
                {
                    DialogResult dr = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning", new string[] { "Are you sure to Load?",
                "跑批完成，是否加载?"}, System.Windows.Forms.MessageBoxButtons.OKCancel);

                    if (dr == DialogResult.OK)
                    {
                        this.BandReport();
                    }


                }
            }
        }

        /// <summary>
        /// 在批处理开始之前初始化相关数据
        /// </summary>
        private void InitCutDayDatas()
        {
            // Refreshes the batch row through the form; with no row the status counts as Start. A
            // Run status sets _status to Contine and End sets it to Start; any other status leaves
            // _status unchanged. If this fails, the error is logged and _controlStatus keeps its
            // previous value.
            try
            {
                cmtmForm.getServiceBatch();
                _controlStatus = null == cmtmForm.ServiceBatch ? ServiceBatchControlStatus.Start : cmtmForm.ServiceBatch.Controlstatus;
                if (!string.IsNullOrEmpty(_controlStatus))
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
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e);
            }

        }




        private string _status = ServiceBatchControlStatus.Start;
        private string _controlStatus = "";
        /// <summary>
        /// Returns true only when the user confirms and the batch is not already running; a running
        /// batch gets a wait notice and false.
        /// </summary>
        private bool OnBtnsClicked()
        {
            // Refreshes _controlStatus first, so the running check below sees the current row.
            InitCutDayDatas();

           
            string[] msginfo = new string[] { "do you want to go on operating?","是否执行操作？" };
            //确认执行操作
            DialogResult dr = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("", msginfo, System.Windows.Forms.MessageBoxButtons.YesNo);

            if (dr == DialogResult.Yes)
            {
                if (ServiceBatchControlStatus.Run.Equals(_controlStatus))
                {
                    //弹出提示
                    msginfo = new string[] { "An batch has already running, Please wait", "手工批处理正在执行，请等待" };
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("", msginfo);
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;

        }
    }
}
