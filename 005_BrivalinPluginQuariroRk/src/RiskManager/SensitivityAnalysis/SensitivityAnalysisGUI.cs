/*
 * Drives a screen that shows stored sensitivity results per report and lets the user request a new
 * manual run. Load does its work on a pool thread: it fills the lookup maps, the filters and the
 * report list, and selecting a report or pressing search loads detail rows through
 * IOverallPositionBLLService. Those rows are stored in data and also turned by ChangePo into
 * formatted rows for the grid, while the chart series are built from the raw rows, one per check
 * box, each with a radio group that chooses its Y axis. Generating saves the left-panel parameters
 * as a Multipossensitivity record and then requests a manual batch. A 10-second timer then polls
 * the batch status until it reads "E". Helpers called from worker threads pass their UI work to
 * the UI thread with Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brivalin.Common;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition;
using Brivalin.Quariro.Utils.Managers;
using Ats.Foundation.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.UI.inputBox.TreeListComboBox;
using Ats.Message;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using Brivalin.Common.UI.ManualBatch.Utils;
using Ats.Model.Admin;


namespace Brivalin.Plugin.Quariro.Rk.RiskManager.SensitivityAnalysis
{
    public partial class SensitivityAnalysisGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        #region IOC注入属性

        /// <summary>
        /// Used only by setDealSum and barGenReport_ItemClick to read, update and insert the saved
        /// parameter set by short name; it is called without a null check, so it must be set before
        /// a report is loaded or a run is requested.
        /// </summary>
        private ISensitivityAnalysisBLLService isensitivityAnalysisBLLService;
        /// <summary>
        /// Supplies the report list, the service batch rows and the detail rows of a report; Load
        /// and both query paths call it without a null check.
        /// </summary>
        private Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition.IOverallPositionBLLService iOverallPositionBLLService;
        /// <summary>
        /// Read directly by showCMTMForm, which sends no batch request and shows no message when
        /// this is null.
        /// </summary>
        private Ats.DAL.Interface.Admin.IManualServiceBatchDALServer iManualServiceBatchDALServer;
        /// <summary>
        /// Source of the "SpreadType" and "SENSITIVITYFIELD" choice lists that getAdbChoicesData
        /// turns into perMap and variableMap.
        /// </summary>
        private Brivalin.Common.Data.IAdbChoices iAdbChoices;

        /// <summary>
        /// Each property only stores into or returns its backing field, so setting it again
        /// replaces the instance the next call uses.
        /// </summary>
        public ISensitivityAnalysisBLLService ISensitivityAnalysisBLLService
        {
            get { return isensitivityAnalysisBLLService; }
            set { isensitivityAnalysisBLLService = value; }
        }
        public Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition.IOverallPositionBLLService IOverallPositionBLLService
        {
            get { return iOverallPositionBLLService; }
            set { iOverallPositionBLLService = value; }
        }
        public Ats.DAL.Interface.Admin.IManualServiceBatchDALServer IManualServiceBatchDALServer
        {
            get { return iManualServiceBatchDALServer; }
            set { iManualServiceBatchDALServer = value; }
        }
        public Brivalin.Common.Data.IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }
        /// <summary>
        /// Used both by GetServiceBatchStatus for the polling timer and by the CMTMForm built in
        /// initCMTMForm; when it is null the status read returns an empty string, so the timer
        /// never sees "E".
        /// </summary>
        public Ats.DAL.Interface.DataManager.StaticData.IServicebatchDALServer IServicebatchDALServer { get; set; }

        #endregion

        /// <summary>
        /// Label of the first report at the last fill of the list; barEditItem1_EditValueChanged
        /// puts it back when the more-reports dialog closes without OK.
        /// </summary>
        private string oldChecked;

        /// <summary>
        /// Raw detail rows of the current report. The grid shows the formatted copy from ChangePo,
        /// but checkEditAll_CheckedChanged builds chart points from these rows, so they must be
        /// replaced before refreshDl redraws the chart.
        /// </summary>
        private List<Ats.Model.RiskManager.Revalfxdetails> data = new List<Ats.Model.RiskManager.Revalfxdetails>();//相应的细节数据
        /// <summary>
        /// Spread-type code to display name, e.g. the code stored in Variable1Type to the text
        /// shown in comboChangePer; only the first display name per code is kept.
        /// </summary>
        private BidirectionalMapping<string, string> perMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Variable code to display name; it also fills the comStr list, and GetT1 turns the comStr
        /// text back into the code saved with the parameter set.
        /// </summary>
        private BidirectionalMapping<string, string> variableMap = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Maps a report id to its RevalDate. The date is sent with the id when details are
        /// selected; an id not in this map takes its date from the loaded report list, or "".
        /// </summary>
        Ats.Foundation.Utils.BidirectionalMapping<decimal, string> ReportTimeMap = new Ats.Foundation.Utils.BidirectionalMapping<decimal, string>();
        /// <summary>
        /// Tree list drop-down that InitToolBar makes the editor of barEditItem2; Load fills its
        /// data source only when called with a sender.
        /// </summary>
        private Brivalin.UI.inputBox.TreeListComboBox.RepositoryItemDevTreeListComboBox _RepositoryItemDevTreeListComboBox = null;

        /// <summary>
        /// Captions of the two chart-type radio items that InitChart adds.
        /// </summary>
        private LanguageObject language1 = new LanguageObject("Line", "线状图");
        private LanguageObject language2 = new LanguageObject("Bar", "柱状图");

        /// <summary>
        /// Built on the first generate request by initCMTMForm and reused afterwards; it reads the
        /// batch row for InitCutDayDatas and delivers queue messages to cmtmForm_MQAllArries.
        /// </summary>
        Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm cmtmForm = null;

        /// <summary>
        /// Service batch rows for "MARSensitivityTask"; the update date of the first row is shown
        /// in barStaticItem2.
        /// </summary>
        private List<Ats.Model.DataManager.StaticData.Servicebatch> serviceBatch = new List<Ats.Model.DataManager.StaticData.Servicebatch>();
        /// <summary>
        /// Polls the batch status every 10 seconds after a manual run request succeeds;
        /// RefreshSearchTimer creates it stopped.
        /// </summary>
        private System.Windows.Forms.Timer _RefreshSearch = null;

        /// <summary>
        /// Distinct currency-pair short names loaded by InitData and offered in the pair filter.
        /// </summary>
        private List<string> listPair = new List<string>(); //货币对

        /// <summary>
        /// Customer name to short name; getSearchCondition turns the names checked in the customer
        /// filter into short names for the query.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> customerMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();

        /// <summary>
        /// Overlay shown over the grid while a load or query runs; see setUIStatus.
        /// </summary>
        protected Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// Label of the first report in the list after the last fill.
        /// </summary>
        private string lastReport = "";

        /// <summary>
        /// The tree list editor type is registered before its first instance is created, and
        /// InitToolBar runs after InitializeComponent because it needs barEditItem2 to exist.
        /// InitChart then replaces the designer's sample chart setup.
        /// </summary>
        public SensitivityAnalysisGUI()
        {
            //初始化客户机构 树形下拉框
            RepositoryItemDevTreeListComboBox.Register();
            _RepositoryItemDevTreeListComboBox = new RepositoryItemDevTreeListComboBox();

            InitializeComponent();

            InitToolBar();

            // Hidden from the start; repositoryItemCheckedComboBoxEdit1_EditValueChanged shows it
            // again only when exactly one currency pair is checked.
            gridColumn6.Visible = false;
            InitChart();
        }

        /// <summary>
        /// Adds a secondary Y axis to the XY diagram, fills the chart-type choice with Line and
        /// Bar, selects Bar, sets axis titles, removes the series built in the designer and
        /// disables the twelve axis selectors until their series exist. It returns at once when the
        /// chart has no XY diagram.
        /// </summary>
        public void InitChart()
        {
            if (Diagram == null)
                return;

            ChartControl.BeginInit();
            // Later code reaches this axis as SecondaryAxesY[0] through the SecondaryAxisY
            // property, so only the first added secondary axis is ever used.
            Diagram.SecondaryAxesY.Add(new DevExpress.XtraCharts.SecondaryAxisY("Secondary Axis Y"));


            ChartControl.EndInit();

            // The item values are ViewType members, which radioGroupChartType_SelectedIndexChanged
            // reads back from EditValue; they are added Line first and Bar second, the order
            // checkEditAll_CheckedChanged relies on when it tests for index 1.
            DevExpress.XtraEditors.Controls.RadioGroupItemCollection items = radioGroupChartType.Properties.Items;
            items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(DevExpress.XtraCharts.ViewType.Line, language1.DisplayCaption));
            items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(DevExpress.XtraCharts.ViewType.Bar, language2.DisplayCaption));

            // Selecting index 1 raises radioGroupChartType_SelectedIndexChanged, which switches
            // the series still present to Bar before they are cleared below.
            radioGroupChartType.SelectedIndex = 1;


            // While the designer series is still the only series, SecondSeriesView is null, so
            // these calls just set the X title from comboChangePer, set both Y titles and hide the
            // secondary axis.
            DetachSecondaryAxisX();
            AttachSecondaryAxisY(true);
            // Removes the designer's sample series; real series are added per check box in
            // checkEditAll_CheckedChanged.
            chart.Series.Clear();
            // Each radio group chooses the Y axis of one series and is enabled only while that
            // series is on the chart.
            radioGroup1.Enabled = false;
            radioGroup2.Enabled = false;
            radioGroup3.Enabled = false;
            radioGroup4.Enabled = false;
            radioGroup5.Enabled = false;
            radioGroup6.Enabled = false;
            radioGroup7.Enabled = false;
            radioGroup8.Enabled = false;
            radioGroup9.Enabled = false;
            radioGroup10.Enabled = false;
            radioGroup11.Enabled = false;
            radioGroup12.Enabled = false;
        }

        /// <summary>
        /// Null when the chart's diagram is not an XYDiagram; the axis properties below then return
        /// null and the axis methods return early.
        /// </summary>
        DevExpress.XtraCharts.XYDiagram Diagram
        {
            get { return ChartControl.Diagram as DevExpress.XtraCharts.XYDiagram; }
        }
        /// <summary>
        /// The first secondary Y axis, the one InitChart adds; null before that or without an XY
        /// diagram.
        /// </summary>
        DevExpress.XtraCharts.SecondaryAxisY SecondaryAxisY
        {
            get { return Diagram != null && Diagram.SecondaryAxesY.Count > 0 ? Diagram.SecondaryAxesY[0] : null; }
        }
        DevExpress.XtraCharts.AxisX PrimaryAxisX
        {
            get { return Diagram != null ? Diagram.AxisX : null; }
        }
        DevExpress.XtraCharts.AxisY PrimaryAxisY
        {
            get { return Diagram != null ? Diagram.AxisY : null; }
        }
        /// <summary>
        /// View of the series at index 1, or null with fewer than two series or a non-XY view;
        /// AttachSecondaryAxisY and DetachSecondaryAxisX adjust only this one series.
        /// </summary>
        DevExpress.XtraCharts.XYDiagramSeriesViewBase SecondSeriesView
        {
            get
            {
                Series secondSeries = ChartControl.Series.Count > 1 ? ChartControl.Series[1] : null;
                return secondSeries != null ? secondSeries.View as DevExpress.XtraCharts.XYDiagramSeriesViewBase : null;
            }
        }

        internal DevExpress.XtraCharts.ChartControl ChartControl
        {
            get { return this.chart; }
        }

        /// <summary>
        /// Disables the screen, makes sure the refresh timer exists, then loads on a pool thread:
        /// currency, pairs, customers, choice lists, report list, combo contents and column
        /// captions, and finally re-enables the screen. Each helper passes its UI work to the UI
        /// thread. RefreshSearch_Tick calls this with a null sender to reload after a batch run.
        /// </summary>
        private void SensitivityAnalysisGUI_Load(object sender, EventArgs e)
        {
            setUIStatus(false);
            setbEnable(false);
            RefreshSearchTimer();

            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                string usd1 = Ats.Pingo.Common.CommonServer.GetLocalCurrency();

                // A null sender means a reload from RefreshSearch_Tick; the tree list data source
                // is then kept as it was.
                if (sender != null)
                {
                    //初始化客户机构 树形下拉框
                    _RepositoryItemDevTreeListComboBox.InitDateSource();
                }

                InitData();
                BindCustomer();

                getAdbChoicesData();
                // getVolatilityData must fill report and serviceBatch before InitvolatilityComBox
                // reads them.
                getVolatilityData();//获取入库数据
                // InitvolatilityComBox posts itself with BeginInvoke, so the combo is filled on
                // the UI thread while this worker goes on; selecting the first report there starts
                // the detail load.
                InitvolatilityComBox();

                // The local currency code read at the start of the worker goes into the column
                // captions.
                InitColName(usd1);

                setUIStatus(true);
                setbEnable(true);
            });

        }

        /// <summary>
        /// Puts the local currency code into the captions of the value columns, e.g. "USD" gives
        /// "Delta(USD)" and "NPV(USD)". Called from a worker, it re-enters itself on the UI thread
        /// through Invoke.
        /// </summary>
        private void InitColName(string usd)
        {
            if (InvokeRequired)
            {
                Action<String> handle = InitColName;
                this.Invoke(handle, new object[] { usd });
            }
            else
            {
                gcDelta.Caption = string.Format("Delta({0})", usd);
                gcGamma.Caption = string.Format("Gamma({0})", usd);
                gcTheta.Caption = string.Format("Theta({0})", usd);
                gcVega.Caption = string.Format("Vega({0})", usd);
                gcRho.Caption = string.Format("Rho({0})", usd);
                gcVanna.Caption = string.Format("Vanna({0})", usd);
                gcVolga.Caption = string.Format("Volga({0})", usd);
                gcForwardDelta.Caption = string.Format("ForwardDelta({0})", usd);
                gcMktVal.Caption = string.Format("Market Value({0})", usd);
                gcPL.Caption = string.Format("Cash({0})", usd);
                gcPLocalCcy.Caption = string.Format("NPV({0})", usd);
            }
        }
        /// <summary>
        /// 刷新定时器
        /// </summary>
        private void RefreshSearchTimer()
        {
            // Creates the timer only once; the interval is 10000 ms and it stays stopped until
            // ExecTimer(true) runs after a successful batch request.
            if (_RefreshSearch == null)
            {
                _RefreshSearch = new System.Windows.Forms.Timer();
                _RefreshSearch.Interval = 10000; //10 S
                _RefreshSearch.Tick += RefreshSearch_Tick;
            }
        }
        /// <summary>
        /// Each tick reads the manual batch status. Only "E" stops the timer and asks whether to
        /// reload, and Yes runs the Load path with a null sender. Any other status, including the
        /// empty string from a failed read, leaves the timer running.
        /// </summary>
        private void RefreshSearch_Tick(object sender, EventArgs e)
        {
            string status = GetServiceBatchStatus();
            if ("E".Equals(status))
            {
                // The timer is stopped before the modal question, because a forms timer keeps
                // ticking while a dialog runs its message loop and would raise more questions.
                ExecTimer(false);
                DialogResult dlgResult = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("手工跑批完成，是否刷新界面？", MessageBoxButtons.YesNo);
                if (dlgResult == DialogResult.Yes)
                {
                    SensitivityAnalysisGUI_Load(null, null);
                }
            }
        }

        /// <summary>
        /// 取得控制台状态
        /// </summary>
        /// <returns>状态</returns>
        private string GetServiceBatchStatus()
        {
            // Returns the Controlstatus of the first Servicebatch row matching this screen's
            // service name, process "MANUAL_BATCH" and the local location; it stays "" when the
            // DAL server is not set, the header check fails or no row comes back.
            string state = "";
            if (IServicebatchDALServer != null)
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "Servicebatch";
                condition.AndCondition("Servicename", serverName);
                condition.AndCondition("Processname", "MANUAL_BATCH");
                condition.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);

                Ats.Foundation.Message.AtsMsg<List<Ats.Model.DataManager.StaticData.Servicebatch>> msg = IServicebatchDALServer.Select(condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {
                    if (msg.Body != null && msg.Body.Count > 0)
                    {
                        Ats.Model.DataManager.StaticData.Servicebatch entity = msg.Body[0];
                        state = entity.Controlstatus;
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Starts or stops the refresh timer; a call from a worker thread, as in showCMTMForm, is
        /// first passed to the UI thread with Invoke.
        /// </summary>
        private void ExecTimer(bool status)
        {
            if (InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { ExecTimer(status); });
            }
            else
            {
                if (_RefreshSearch != null)
                    _RefreshSearch.Enabled = status;
            }
        }

        /// <summary>
        /// Adds every display name in variableMap to comStr through Invoke on the UI thread; it is
        /// called from the Load worker, so the form's handle must already exist.
        /// </summary>
        private void initComboBox()
        {
            this.Invoke((MethodInvoker)(() =>
            {
                comStr.Properties.Items.AddRange(variableMap.GetAllT2());
            }));

        }


        /// <summary>
        /// Loads the two choice lists and keeps the first display name for each internal value, so
        /// a repeated code adds nothing. It must run before setText or barGenReport_ItemClick
        /// translate between codes and display names.
        /// </summary>
        private void getAdbChoicesData()
        {
            List<Ats.Model.Common.Adbchoicesvalues> spreadTypes = IAdbChoices.GetAdbchoicesvalues("SpreadType");
            List<Ats.Model.Common.Adbchoicesvalues> variables = IAdbChoices.GetAdbchoicesvalues("SENSITIVITYFIELD");
            foreach (Ats.Model.Common.Adbchoicesvalues it in spreadTypes)
            {
                if (!perMap.ContainsT1(it.Internalvalue))
                {
                    perMap.Add(it.Internalvalue, it.Itemdisplayname);
                }
            }
            foreach (Ats.Model.Common.Adbchoicesvalues it in variables)
            {
                if (!variableMap.ContainsT1(it.Internalvalue))
                {
                    variableMap.Add(it.Internalvalue, it.Itemdisplayname);
                }
            }
            initComboBox();
        }
        //初始化查询栏
        private void InitToolBar()
        {
            // Binds the tree list combo to barEditItem2 and makes it that item's editor; if this
            // throws, the error is logged and the designer's text editor stays in place.
            try
            {
               _RepositoryItemDevTreeListComboBox.SetBarEditItem(barEditItem2);
                this.barEditItem2.Edit = _RepositoryItemDevTreeListComboBox;
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// Reads every pair record and keeps its SHORTNAME value when that name is not yet in
        /// listPair, so duplicates and records without the field add nothing. The list is cleared
        /// first, so a reload starts from scratch.
        /// </summary>
        private void InitData()
        {
            Ats.Message.ATSFeedMessage feedMsg = null;
            //获取地点信息 
            feedMsg = Ats.Pingo.Utilites.UserManagement.LocationServer.SelectByShortName(new string[] { Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM });
            string deatlist = feedMsg.ToXML();

            //初始化币对
            try
            {
            }
            catch
            {
            }
            this.listPair.Clear();
            feedMsg = Ats.Pingo.DataManager.StaticData.Pair.PairServer.Select();
            string pairlist = feedMsg.ToXML();
            // Each NextComponent moves to the next pair record, and Next walks that record's
            // fields until it returns null.
            while (feedMsg.NextComponent() != null)
            {
                String item = "";
                Ats.Message.IField field;
                while ((field = feedMsg.Next()) != null)
                {
                    if (field.GetFieldName() == "SHORTNAME")
                    {
                        if (listPair.IndexOf(field.GetFieldValue()) < 0)
                            item = field.GetFieldValue();
                    }
                }
                if (!String.IsNullOrEmpty(item))
                {
                    this.listPair.Add(item);
                }
            }
            // The pair list is handed over to the UI thread to refill the pair filter.
            SetPairsOrCurrency(listPair);
        }

        /// <summary>
        /// Replaces the items of the pair filter with one checked-list item per string. From a
        /// worker it re-enters through Invoke, and an exception from that Invoke is dropped, which
        /// leaves the old items in place.
        /// </summary>
        private void SetPairsOrCurrency(Object o)
        {
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleObj handle = SetPairsOrCurrency;
                try
                {
                    Invoke(handle, o);
                }
                catch { }
            }
            else
            {
                repositoryItemCheckedComboBoxEdit1.Items.Clear();
                List<string> pairs = o as List<string>;
                foreach (string item in pairs)
                {
                    repositoryItemCheckedComboBoxEdit1.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem() { Value = item });
                }
            }
        }

        /// <summary>
        /// Reads customers from the cache, collects their names in list order and records each
        /// name's short name once in customerMap. A null entry leaves a null slot in the array. Any
        /// exception is written to the console.
        /// </summary>
        private void BindCustomer()
        {
            try
            {
                ATSFeedMessage message = DBCacheManager.Instance.GetCacheDate(CacheTables.Customer) as ATSFeedMessage;
                IList<Brivalin.Plugin.Quariro.DealManager.DealLog.Model.Customer> customers = Brivalin.Plugin.Quariro.DealManager.DealLog.Utils.DSKHelper.ATSFeedMessageToObject<Brivalin.Plugin.Quariro.DealManager.DealLog.Model.Customer>(message);
                string[] strs = new string[customers.Count];
                for (int i = 0; i < customers.Count; i++)
                {
                    Brivalin.Plugin.Quariro.DealManager.DealLog.Model.Customer item = customers[i];
                    if (item != null)
                    {
                        strs[i] = item.Name;
                        if (!customerMap.ContainsT1(item.Name))
                            customerMap.Add(item.Name, item.ShortName);
                    }
                }
                repositoryItemCheckedComboBoxEdit2.Items.Clear();
                setCustomerDel(strs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// SetCustomerDel
        /// </summary>
        /// <param name="str"></param>
        private void setCustomerDel(string[] str)
        {
            // Adds each name once, in first-seen order, e.g. {"X", "Y", "X"} adds X and then Y; a
            // call from another thread re-enters through Invoke.
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleStrs handle = setCustomerDel;
                Invoke(handle, new object[] { str });

            }
            else
            {
                List<string> added = new List<string>();
                foreach (string s in str)
                {
                    // Duplicates are skipped by checking the names added in this call.
                    if (!added.Contains(s))
                    {
                        repositoryItemCheckedComboBoxEdit2.Items.Add(s);
                        added.Add(s);
                    }

                }
            }
        }
        /// <summary>
        /// false shows the loading overlay over the grid; true hides it and resets the cursor. The
        /// query paths pair false with true in a finally block, so the overlay goes away even after
        /// a failed query.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { setUIStatus(status); });
            }
            else
            {
                if (status)
                {
                    this.loading.Hide();
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    loading.Show(this.gridControl1);
                }
            }
        }
        #region 获取数据
        /// <summary>
        /// Reloads the report list and the service batch rows; it runs on worker threads, and
        /// InitvolatilityComBox must follow to show the new list.
        /// </summary>
        private void getVolatilityData()
        {
            report = IOverallPositionBLLService.SelectVarposreport("E","");
            serviceBatch = IOverallPositionBLLService.SelectServiceBatch("MARSensitivityTask");
        }


        /// <summary>
        /// 报告日期下拉框
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<decimal, string> seachMap = new Ats.Foundation.Utils.BidirectionalMapping<decimal, string>();
        /// <summary>
        /// Report headers behind the report choice; GetReportDate searches them by id.
        /// </summary>
        private List<Ats.Model.RiskManager.Varposreport> report = new List<Ats.Model.RiskManager.Varposreport>();

        /// <summary>
        /// Linear search of report, comparing each ReportId after decimal conversion; the first
        /// match's RevalDate is returned, and "" when none matches.
        /// </summary>
        private string GetReportDate(decimal id)
        {
            foreach (Ats.Model.RiskManager.Varposreport item in report)
            {
                if (Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(item.ReportId) == id)
                    return item.RevalDate;
            }
            return "";
        }

        /// <summary>
        /// Rebuilds the report choice on the UI thread, using BeginInvoke from other threads. Each
        /// report becomes a label "name-time-by user", and a label already seen is skipped. The
        /// first ten labels go into the combo, the eleventh distinct one adds "...more..." instead,
        /// and later ones only go into seachMap for the dialog. E.g. 25 distinct reports give 10
        /// labels plus "...more...", with all 25 in seachMap.
        /// </summary>
        private void InitvolatilityComBox()
        {
            if (InvokeRequired)
            {
                DelegateVoid dv = new DelegateVoid(InitvolatilityComBox);
                this.BeginInvoke(dv);
            }
            else
            {
                repositoryItemComboBox1.Items.Clear();
                seachMap.Clear();
                ReportTimeMap.Clear();
                foreach (Ats.Model.RiskManager.Varposreport item in report)
                {
                    if (!seachMap.ContainsT2(string.Format("{0}-{1}-by {2}", item.Reportname, item.Reporttime, item.Generatedby)))
                    {
                        // An id gets a date only when neither the id nor that RevalDate is mapped
                        // yet; a later report with the same date is left to GetReportDate.
                        if (!ReportTimeMap.ContainsT1(Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(item.ReportId)) && !ReportTimeMap.ContainsT2(item.RevalDate))
                            ReportTimeMap.Add(Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(item.ReportId),item.RevalDate);
                        seachMap.Add(Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(item.ReportId), string.Format("{0}-{1}-by {2}", item.Reportname, item.Reporttime, item.Generatedby));
                        if (repositoryItemComboBox1.Items.Count < 10)
                        {
                            repositoryItemComboBox1.Items.Add(string.Format("{0}-{1}-by {2}", item.Reportname, item.Reporttime, item.Generatedby));
                        }
                        else if (repositoryItemComboBox1.Items.Count == 10)
                        {
                            repositoryItemComboBox1.Items.Add("...more...");
                        }
                    }
                }
                
                // Setting EditValue to the first label raises barEditItem1_EditValueChanged when
                // it differs from the current value, and that handler loads the report's details.
                if (repositoryItemComboBox1.Items.Count > 0)
                {
                    lastReport = repositoryItemComboBox1.Items[0].ToString();
                    barEditItem1.EditValue = lastReport;
                    // Kept so a "more" dialog closed without a choice can restore this
                    // choice.
                    oldChecked = lastReport;
                }
                // Shows the update date of the first service batch row; with no rows the caption
                // keeps its earlier text.
                if (serviceBatch.Count > 0)
                {
                    this.barStaticItem2.Caption = serviceBatch[0].Updatedate.ToString();
                }
            }

        }
        #endregion

        #region 查询按钮事件
        /// <summary>
        /// Disables the screen, then either loads the chosen report on a pool thread or, for
        /// "...more...", opens the full list dialog. The dialog writes its result, or the earlier
        /// choice on cancel, back to EditValue, which raises this handler again for a real label;
        /// that load re-enables the screen in its finally block.
        /// </summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            setUIStatus(false);
            setbEnable(false);
            if (!String.IsNullOrEmpty(barEditItem1.EditValue.ToString()))
            {
                if (!barEditItem1.EditValue.ToString().Contains("...more..."))
                {
                    // seachMap turns the label back into the report id.
                    decimal Id = seachMap.GetT1(barEditItem1.EditValue.ToString());
                    // Ids missing from ReportTimeMap take the date from the report list, else an
                    // empty date.
                    string dedate = ReportTimeMap.ContainsT1(Id) ? ReportTimeMap.GetT2(Id) : GetReportDate(Id);
                    System.Threading.ThreadPool.QueueUserWorkItem(o =>
                    {
                        try
                        {
                            // The filters are read again for each load, so a filter changed before
                            // choosing a report applies to it.
                            getSearchCondition();//获取查询条件

                            data = IOverallPositionBLLService.SelectRevalfxdetails2("E",Id.ToString(), folders, pairs, parts,dedate, true);
                            // "0" makes setDealSum also reload the saved "Spot Ladder" parameters
                            // into the left panel; the search button passes "1" and leaves them.
                            setDealSum(data, "0");
                            // data is assigned before refreshDl, because the chart points it
                            // triggers are read from data, not from the grid rows.
                            List<DataPosition> listDataPosition = ChangePo(data);
                            refreshDl(listDataPosition);
                        }
                        catch (Exception ex)
                        {
                            Brivalin.Common.LogHelper.Error(ex);
                        }
                        finally
                        {
                            setUIStatus(true);
                            setbEnable(true);
                        }
                    });

                }
                else
                {
                    Brivalin.Plugin.Quariro.Rk.RiskManager.utils.showMoreReport showMore = new utils.showMoreReport(seachMap.GetAllT2(),"E");
                    showMore.iOverallPositionBLLService = IOverallPositionBLLService;
                    showMore.ShowDialog();
                    if (showMore.DialogResult.Equals(DialogResult.OK))
                    {
                        barEditItem1.EditValue = showMore.CheckReport;
                    }
                    else
                    {
                        barEditItem1.EditValue = oldChecked;
                    }
                }

            }

        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        private void getSearchCondition()
        {
            // Reads the three toolbar filters into the shared lists after clearing them. Folders
            // and customers are split on '|', pairs on ',', and each part is trimmed. Customer
            // names become short names through customerMap, e.g. "n1|n2" gives the short names of
            // n1 and n2. An empty filter leaves its list empty.
            string folder = barEditItem2.EditValue?.ToString() ?? "";
            string pair = barEditItem3.EditValue?.ToString() ?? "";
            string part = barEditItem4.EditValue?.ToString() ?? "";
            folders.Clear();
            pairs.Clear();
            parts.Clear();
            if (!string.IsNullOrEmpty(folder))
            {
                foreach (var item in folder.Split('|'))
                {
                    folders.Add(item.Trim());
                }
            }
            if (!string.IsNullOrEmpty(pair))
            {
                foreach (var item in pair.Split(','))
                {
                    pairs.Add(item.Trim());
                }
            }
            if (!string.IsNullOrEmpty(part))
            {
                foreach (var item in part.Split('|'))
                {
                    parts.Add(customerMap.GetT2(item.Trim()));
                }
            }
        }
        /// <summary>
        /// Filter lists shared by both query paths; getSearchCondition rebuilds them before every
        /// query.
        /// </summary>
        private List<string> folders = new List<string>();
        private List<string> pairs = new List<string>();
        private List<string> parts = new List<string>();
        //报告时间
        private string revalDate = "";

        /// <summary>
        /// 赋值右边问题
        /// </summary>
        /// <param name="list"></param>
        private void setDealSum(List<Ats.Model.RiskManager.Revalfxdetails> list, string number)
        {
            // Takes RevalDate from the last row where it is not null and reshapes its first eight
            // characters from yyyyMMdd into yyyy/MM/dd for the date box. A date shorter than eight
            // characters throws; the error is logged and the earlier value of revalDate is kept.
            try
            {
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        if (item.RevalDate != null)
                        {
                            revalDate = item.RevalDate.Substring(0, 4) + "/" + item.RevalDate.Substring(4, 2) + "/" + item.RevalDate.Substring(6, 2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }

            // Only the report-selection path passes "0": it reloads the saved "Spot Ladder"
            // parameter set and shows it with setText, and shows nothing when that set does not
            // exist.
            if (number.Equals("0"))
            {
                mshortName = "Spot Ladder";
                Ats.Model.RiskManager.Multipossensitivity sen = ISensitivityAnalysisBLLService.SelectMultipossensitivityByShortName(mshortName);
                if (sen != null)
                {
                    setText(sen);
                }
            }

        }
        /// <summary>
        /// Name of the parameter set last loaded by setDealSum; setText writes it into
        /// comSensitivitySet.
        /// </summary>
        string mshortName = "";

        /// <summary>
        /// 刷新右边问题
        /// </summary>
        /// <param name="sen"></param>
        private void setText(Ats.Model.RiskManager.Multipossensitivity sen)
        {
            // Skipped when the form has no handle or is disposed. Otherwise fills the left panel
            // on the UI thread: min, max and step shown as whole numbers, the spread-type and
            // variable codes turned into display names, and the date taken from revalDate.
            if (IsHandleCreated && !this.IsDisposed)
                if (base.InvokeRequired)
                {
                    Action<Ats.Model.RiskManager.Multipossensitivity> from = new Action<Ats.Model.RiskManager.Multipossensitivity>(setText);
                    this.Invoke(from, sen);
                }
                else
                {
                    textFrom.Text = Brivalin.Common.Utils.CommonUtils.ConvertToInt(sen.Variable1Min).ToString();
                    textEnd.Text = Brivalin.Common.Utils.CommonUtils.ConvertToInt(sen.Variable1Max).ToString();
                    textChange.Text = Brivalin.Common.Utils.CommonUtils.ConvertToInt(sen.Variable1Value).ToString();
                    // comSensitivitySet is set before comboChangePer and comStr, so any defaults
                    // its change handler writes into those two are replaced by the saved values on
                    // the next two lines.
                    comSensitivitySet.Text = mshortName;
                    comboChangePer.Text = perMap.GetT2(sen.Variable1Type);
                    comStr.Text = variableMap.GetT2(sen.Variable1);
                    dateReset.Text = revalDate;
                }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="listDataPosition"></param>
        private void refreshDl(List<DataPosition> listDataPosition)
        {
            try
            {
                // Binds the formatted rows to the grid and rebuilds the chart on the UI thread; it
                // does nothing when the form has no handle or is disposed, and logs any error.
                if (IsHandleCreated && !this.IsDisposed)
                {
                    if (base.InvokeRequired)
                    {
                        Action<List<DataPosition>> from = new Action<List<DataPosition>>(refreshDl);

                        this.Invoke(from, listDataPosition);
                    }
                    else
                    {
                        gridControl1.DataSource = listDataPosition;
                        gridControl1.RefreshDataSource();


                        DetachSecondaryAxisX();
                        AttachSecondaryAxisY(true);

                        // Series are cleared before the check boxes are reset, so the uncheck
                        // handlers find nothing to remove. Every box is set false first, so
                        // checking checkEdit1 afterwards always raises
                        // checkEditAll_CheckedChanged, even when it was already checked, and its
                        // series is drawn from the new data.
                        chart.Series.Clear();
                        checkEdit1.Checked = false;
                        checkEdit2.Checked = false;
                        checkEdit3.Checked = false;
                        checkEdit4.Checked = false;
                        checkEdit5.Checked = false;
                        checkEdit6.Checked = false;
                        checkEdit7.Checked = false;
                        checkEdit8.Checked = false;
                        checkEdit9.Checked = false;
                        checkEdit10.Checked = false;
                        checkEdit11.Checked = false;
                        checkEdit12.Checked = false;

                        checkEdit1.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<DataPosition> ChangePo(List<Ats.Model.RiskManager.Revalfxdetails> list)
        {
            // Builds one display row per detail row; a null or empty list gives an empty list.
            // Variable1Value is rounded to a whole number through "N0", with null becoming 0. The
            // measures become strings with two decimals and the spot rate with four, e.g. 1234.567
            // becomes "1,234.57" in a culture with comma grouping.
            if (list == null || list.Count == 0)
            {
                return new List<DataPosition>();
            }
            List<DataPosition> dps = new List<DataPosition>();
            foreach (var item in list)
            {
                DataPosition dp = new DataPosition();
                if (!item.Variable1Value.HasValue)
                {
                    dp.Variable1Value = 0;
                }
                else
                {
                    dp.Variable1Value = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(item.Variable1Value.Value.ToString("N0"));
                }
                // Only Dv01 turns null into 0 before formatting; the other null measures format as
                // an empty string.
                dp.Dv01 = string.Format("{0:N2}", item.Dv01 ?? 0);
                dp.Cashflowloc = string.Format("{0:N2}", item.Cashflowloc);
                dp.Martketvalueloc = string.Format("{0:N2}", item.Martketvalueloc);
                dp.Mktpx = string.Format("{0:N2}", item.Mktpx);
                dp.Npv = string.Format("{0:N2}", item.Npv);
                dp.Deltaportccy = string.Format("{0:N2}", item.Deltaportccy);
                dp.Gammaportccy = string.Format("{0:N2}", item.Gammaportccy);
                dp.Vegaportccy = string.Format("{0:N2}", item.Vegaportccy);
                dp.Thetaportccy = string.Format("{0:N2}", item.Thetaportccy);
                dp.Rhoccy1 = string.Format("{0:N2}", item.Rhoccy1);
                dp.Vanna = string.Format("{0:N2}", item.Vanna);
                dp.Volga = string.Format("{0:N2}", item.Volga);
                dp.ForwardDelta = string.Format("{0:N2}", item.ForwardDelta);
                dp.Marketspotrate = string.Format("{0:N4}", item.Marketspotrate);
                dps.Add(dp);
            }

            return dps;
        }
        #endregion

        #region 左边事件

        /// <summary>
        /// Code of the chosen set type, "S", "F", "D" or "C"; textFrom_KeyPress reads it to decide
        /// whether '-' may be typed.
        /// </summary>
        private string changeValue = "";

        /// <summary>
        /// 下拉框选择设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comSensitivitySet_EditValueChanged(object sender, EventArgs e)
        {
            // Sets the variable and unit choices for the chosen set type. Spot Ladder fixes "FX
            // Rate" with Percent or Pips, FX Volatility Shift fixes "FX Vol" with Override,
            // Horizon(Date) fixes "Date Shift" with Day(s) and a start of 0. The "Cusom" text
            // unlocks comStr and offers all three units. Any other text changes nothing.
            if (!String.IsNullOrEmpty(comSensitivitySet.EditValue.ToString()))
            {
                if (comSensitivitySet.Text.Trim() != "Cusom")
                {
                    if (comSensitivitySet.Text.Trim() == "Spot Ladder")
                    {
                        comStr.Text = "FX Rate";
                        comStr.Properties.ReadOnly = true;
                        comboChangePer.Properties.Items.Clear();
                        comboChangePer.Properties.Items.Add("Percent");
                        comboChangePer.Properties.Items.Add("Pips");
                        comboChangePer.Text = "Percent";
                        changeValue = "S";

                    }
                    else if (comSensitivitySet.Text.Trim() == "FX Volatility Shift")
                    {
                        comStr.Text = "FX Vol";
                        comStr.Properties.ReadOnly = true;
                        comboChangePer.Properties.Items.Clear();
                        comboChangePer.Properties.Items.Add("Override");
                        comboChangePer.Text = "Override";
                        changeValue = "F";
                    }
                    else if (comSensitivitySet.Text.Trim() == "Horizon(Date)")
                    {
                        comStr.Text = "Date Shift";
                        comStr.Properties.ReadOnly = true;
                        comboChangePer.Properties.Items.Clear();
                        comboChangePer.Properties.Items.Add("Day(s)");
                        comboChangePer.Text = "Day(s)";
                        textFrom.Text = "0";

                        changeValue = "D";
                    }

                }
                else
                {
                    comStr.Properties.ReadOnly = false;
                    comboChangePer.Properties.Items.Clear();
                    comboChangePer.Properties.Items.Add("Percent");
                    comboChangePer.Properties.Items.Add("Pips");
                    comboChangePer.Properties.Items.Add("Day(s)");
                    comboChangePer.Text = "Percent";
                    changeValue = "C";
                }
            }
        }
        /// <summary>
        /// 最大值只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by textFrom and textEnd. Each key is tested on its own against the pattern,
            // which matches a digit 1-9, the digit 0 or a backspace: '7' and backspace pass, '.'
            // and 'a' are dropped. In day mode ("D") '-' is dropped too; in every other mode '-'
            // is allowed at any position.
            Regex regex = new Regex(@"^[1-9]\d*|0|[\b]$");
            if (changeValue == "D")
            {
                //以天为单位时不允许负数
                if (!regex.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                //其余情况包含负数
                if (!regex.IsMatch(e.KeyChar.ToString()) && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }

        private void textChange_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same per-key test with no exception for '-', so the step accepts only digits and
            // backspace.
            Regex regex = new Regex(@"^[1-9]\d*|0|[\b]$");
            if (!regex.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private bool checkEmpty()
        {
            // Clears the old error marks, then marks each blank control among date, set, variable,
            // start, end and step with the "can't be empty" text, and returns true if any of them
            // was blank. comboChangePer is not checked.
            dxErrorProvider1.ClearErrors();//清除上一次提示
            bool isEmpty = false;
            List<Control> controls = new List<Control>();
            controls.Add(this.dateReset);
            controls.Add(this.comSensitivitySet);
            controls.Add(this.comStr);
            controls.Add(this.textFrom);//起始值
            controls.Add(this.textEnd);//最大值
            controls.Add(this.textChange);//变动值
            foreach (Control item in controls)
            {
                DevExpress.XtraEditors.DateEdit dt = item as DevExpress.XtraEditors.DateEdit;
                DevExpress.XtraEditors.TextEdit te = item as DevExpress.XtraEditors.TextEdit;
                DevExpress.XtraEditors.ComboBoxEdit cb = item as DevExpress.XtraEditors.ComboBoxEdit;
                if (te != null)
                {
                    if (String.IsNullOrEmpty(te.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(item, LOErrorNotEmpty.DisplayCaption);
                        isEmpty = true;
                    }

                }
                if (dt != null)
                {
                    if (String.IsNullOrEmpty(dt.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(item, LOErrorNotEmpty.DisplayCaption);
                        isEmpty = true;
                    }
                }
                if (cb != null)
                {
                    if (String.IsNullOrEmpty(cb.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(item, LOErrorNotEmpty.DisplayCaption);
                        isEmpty = true;
                    }
                }

            }
            return isEmpty;
        }
        /// <summary>
        /// 异步消息-手动生成：生成敏感性分析报告
        /// </summary>
        private void initCMTMForm()
        {
            // Prepares the manual batch helper for "MARSensitivityTask" with the batch DAL server
            // and subscribes cmtmForm_MQAllArries to its queue messages.
            cmtmForm = new Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm();
            cmtmForm.ServerName = serverName;
            cmtmForm.IServicebatchDALServer = IServicebatchDALServer;
            cmtmForm.DisplayTitle = "手动生成SensitivityAnalysis";
            cmtmForm.MQAllArries += new Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm.DelMQAllArries(cmtmForm_MQAllArries);
        }
        private Brivalin.Quariro.Utils.Public.Objects.LanguageObject LOEmptyComfirm = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Please Confirm The Information Is Completed", "请再确认信息填写完整！");
        private Brivalin.Quariro.Utils.Public.Objects.LanguageObject LOErrorNotEmpty = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Can't Be Empty", "不能为空");
        /// <summary>
        /// 生成报告按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barGenReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Stops without any message when a required field is blank. Otherwise, on a pool
            // thread, it updates the saved parameter set with the panel values, or inserts a new
            // one under the set name when none exists, and then asks to start the batch through
            // showCMTMForm.
            if (cmtmForm == null)
            {
                initCMTMForm();//初始化手动跑批
            }
            if (!checkEmpty())
            {
                if (!String.IsNullOrEmpty(comSensitivitySet.Text.Trim()))
                {
                    System.Threading.ThreadPool.QueueUserWorkItem(o =>
                    {
                        //更新数据库
                        bool insertR = false;
                        // Read again by name, so the update is applied to the latest stored
                        // record.
                        Ats.Model.RiskManager.Multipossensitivity sen = ISensitivityAnalysisBLLService.SelectMultipossensitivityByShortName(comSensitivitySet.Text.Trim());//获取最新的查询消息
                        if (sen != null)
                        {
                            // Display texts become stored codes through the maps, and the typed
                            // texts are converted with ConvertToDecimal.
                            sen.Variable1 = variableMap.GetT1(comStr.Text.Trim());
                            sen.Variable1Max = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(textEnd.Text.Trim());
                            sen.Variable1Min = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(textFrom.Text.Trim());
                            sen.Variable1Type = perMap.GetT1(comboChangePer.Text.Trim()); ;
                            sen.Variable1Value = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(textChange.Text.Trim());
                            // Branch and location come from the logged-in user and the environment
                            // settings.
                            sen.Branch = Brivalin.Common.LocalEnv.UserInfo.BranchName;
                            sen.Location = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("Location");

                            insertR = ISensitivityAnalysisBLLService.Update_Multipossensitivity(sen);
                        }
                        else
                        {
                            // No stored set has this name, so a new record is filled with the same
                            // fields plus Shortname and inserted.
                            sen = new Ats.Model.RiskManager.Multipossensitivity();
                            sen.Shortname = comSensitivitySet.Text.Trim();
                            sen.Variable1 = variableMap.GetT1(comStr.Text.Trim());
                            sen.Variable1Max = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(textEnd.Text.Trim());
                            sen.Variable1Min = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(textFrom.Text.Trim());
                            sen.Variable1Type = perMap.GetT1(comboChangePer.Text.Trim()); ;
                            sen.Variable1Value = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(textChange.Text.Trim());
                            sen.Branch = Brivalin.Common.LocalEnv.UserInfo.BranchName;
                            sen.Location = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("Location");
                            insertR = ISensitivityAnalysisBLLService.Insert_Multipossensitivity(sen);
                        }
                        //调用方法
                        showCMTMForm();
                    });
                }
            }
        }
        #region 手动批跑
        /// <summary>
        /// 手动批跑
        /// </summary>
        private void showCMTMForm()
        {
            // Runs on the UI thread, re-entering through Invoke, so the confirmation dialogs
            // appear there. After confirmation it sends a ManualServiceBatchRequest on a pool
            // thread with parameter "<set name>;<user name>" and today's date as yyyy-MM-dd. Reply
            // code "0000" shows success and starts the refresh timer; any other reply, or none,
            // shows a failure message.
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.Simple handle = showCMTMForm;
                Invoke(handle, null);
            }
            else
            {
                if (OnBtnsClicked())
                {
                    if (cmtmForm != null)
                    {
                        cmtmForm.ServerParam = comSensitivitySet.Text.Trim() + ";" + Brivalin.Common.LocalEnv.UserInfo.UserName;
                        System.Threading.ThreadPool.QueueUserWorkItem(x =>
                        {
                            if (iManualServiceBatchDALServer != null)
                            {
                                ManualServiceBatchRequest entity = new ManualServiceBatchRequest();
                                entity.PARAMETER = comSensitivitySet.Text.Trim() + ";" + Brivalin.Common.LocalEnv.UserInfo.UserName;
                                entity.SERVICENAME = serverName;
                                entity.UPDATEDATE = DateTime.Now.ToString("yyyy-MM-dd");
                                Ats.Foundation.Message.AtsMsg<ManualServiceBatchRequest> app = iManualServiceBatchDALServer.ReqServiceBatch(entity);
                                if ((app != null) && (app.Header != null) && ("0000".Equals(app.Header.Code)))
                                {
                                    MsgBox.InfoMsgBox("手工跑批执行成功");
                                    ExecTimer(true);
                                }
                                else
                                {
                                    MsgBox.WarnMsgBox("手工跑批执行失败");
                                }
                            }
                        });
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Service name used for the status query, the batch request, the queue-message parsing and
        /// the CMTMForm.
        /// </summary>
        private string serverName = "MARSensitivityTask";//异步接口调用WebService服务名称

        /// <summary>
        /// Parses the queue messages from cmtmForm into flow log entries.
        /// </summary>
        private MQMessageUtils m = new MQMessageUtils();

        /// <summary>
        /// Set by InitCutDayDatas: Contine while a run is active, Start once one has ended.
        /// </summary>
        private String _status = ServiceBatchControlStatus.Start;
        /// <summary>
        /// Last control status read in InitCutDayDatas; OnBtnsClicked refuses a new run while it
        /// equals Run.
        /// </summary>
        private String _controlStatus = "";

        /// <summary>
        /// 异步消息回调函数（手动生产请求的回调地址）
        /// </summary>
        /// <param name="msg">手动生产时 MQ返回的消息</param>
        private void cmtmForm_MQAllArries(com.adaptiveMQ2.message.Message msg)
        {
            // Only a flow log entry of type "F" counts as a finished run. After the user confirms,
            // the report list is reloaded on a pool thread, and that reload reselects the first
            // report and loads its details.
            m.ServerName = serverName;
            Brivalin.Common.UI.ManualBatch.Model.ServiceFlowLog pp = m.GetMessages(msg); //获取手动生产开始时间与结束时间
            if (pp != null)
            {
                if (pp.LogType.Equals("F"))
                {
                    DialogResult dialogResult = MsgBox.InfoMsgBox("Warning",
                        new string[] { "Are you sure to Load?", "跑批完成，是否加载?" },
                        MessageBoxButtons.OKCancel);
                    if (dialogResult == DialogResult.OK)
                    {
                        System.Threading.ThreadPool.QueueUserWorkItem(x =>
                        {
                            getVolatilityData();//获取入库数据
                            InitvolatilityComBox();
                        });
                    }
                }
            }
        }


        /// <summary>
        /// 在执行之前判断该业务是否正在执行
        /// </summary>
        private bool OnBtnsClicked()
        {
            //异步接口
            InitCutDayDatas();

            // Refreshes the batch state, then asks for confirmation. Returns true only when the
            // user answers Yes and the control status is not Run; a running batch shows a wait
            // message and returns false.
            string[] messages = new string[] { "do you want to go on operating?", "是否执行操作？" };
            DialogResult dialogResult = MsgBox.InfoMsgBox("", messages, MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                if (ServiceBatchControlStatus.Run.Equals(_controlStatus))
                {
                    messages = new string[] { "An batch has already running, Please wait", "手工批处理正在执行，请等待" };
                    MsgBox.InfoMsgBox("", messages);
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
        /// 初始化手动生成状态
        /// </summary>
        private void InitCutDayDatas()
        {
            try
            {
                // Reads the batch row through cmtmForm, so initCMTMForm must have run; no row
                // counts as Start. Any exception is dropped, leaving the previous status values.
                cmtmForm.getServiceBatch();
                _controlStatus = cmtmForm.ServiceBatch == null ? ServiceBatchControlStatus.Start : cmtmForm.ServiceBatch.Controlstatus; //获取执行状态
                if (!String.IsNullOrEmpty(_controlStatus))
                {
                    if (_controlStatus.Equals(ServiceBatchControlStatus.Run))
                    {
                        this._status = ServiceBatchControlStatus.Contine;//继续上次操作
                    }
                    else if (_controlStatus.Equals(ServiceBatchControlStatus.End))
                    {
                        this._status = ServiceBatchControlStatus.Start;//重新开始
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion



        #region 导出按钮事件
        private void btExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the rows of gridView1 to Excel under moduleName.
            Brivalin.Quariro.Utils.Public.FileUtils.ExportExcel(moduleName, gridView1);
        }
        private string moduleName = "SensitivityAnalysis";
        #endregion

        private void btnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Queries the selected report again with the current filters on a pool thread and logs
            // start, run and end times at debug level. Unlike selection, it passes "1" to
            // setDealSum, so the left panel keeps its values. Errors are logged at info level and
            // the screen is re-enabled in finally.
            DateTime start = DateTime.Now;
            Brivalin.Common.LogHelper.Debug(string.Format("{0},{1},StartTime:{2}", "敏感性分析", "Search", start.ToString("HH:mm:ss.fff")));

            setUIStatus(false);
            setbEnable(false);
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    if (!String.IsNullOrEmpty(barEditItem1.EditValue.ToString()))
                    {
                        getSearchCondition();//获取查询条件

                        decimal Id = seachMap.GetT1(barEditItem1.EditValue.ToString());
                        // Same id-to-date lookup as the selection path.
                        string dedate = ReportTimeMap.ContainsT1(Id) ? ReportTimeMap.GetT2(Id) : GetReportDate(Id);
                        data = IOverallPositionBLLService.SelectRevalfxdetails2("E",Id.ToString(), folders, pairs, parts,dedate, true);

                        setDealSum(data, "1");
                        List<DataPosition> listDataPosition = ChangePo(data);
                        refreshDl(listDataPosition);

                        DateTime end = DateTime.Now;
                        Brivalin.Common.LogHelper.Debug(string.Format("{0},{1},RunTime:{2}", "敏感性分析", "Search", end - start));
                        Brivalin.Common.LogHelper.Debug(string.Format("{0},{1},EndTime:{2}", "敏感性分析", "Search", end.ToString("HH:mm:ss.fff")));


                    }
                }
                catch (Exception ex)
                {
                    Brivalin.Common.LogHelper.Info(ex.Message);
                }
                finally
                {
                    setUIStatus(true);
                    setbEnable(true);
                }
            });

        }
        /// <summary>
        /// 设置按钮属性
        /// </summary>
        /// <param name="b"></param>
        private void setbEnable(bool b)
        {
            // Enables or disables the toolbar filters, export, search, the check list and the
            // chart selectors together. The left-panel inputs are set disabled on every call
            // whatever b is, so they only display the saved set.
            if (InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleBool sb = setbEnable;
                Invoke(sb, b);

            }
            else
            {
                barEditItem1.Enabled = b;
                barButtonItem2.Enabled = b;
                barEditItem2.Enabled = b;
                barEditItem3.Enabled = b;
                barEditItem4.Enabled = b;
                btnSearch.Enabled = b;

                checkedListBoxControl1.Enabled = b;
                tableLayoutPanel5.Enabled = b;
                dateReset.Enabled = false;
                comSensitivitySet.Enabled = false;
                comStr.Enabled = false;
                textFrom.Enabled = false;
                textEnd.Enabled = false;
                textChange.Enabled = false;
                comboChangePer.Enabled = false;
            }
        }

        private void btnGenReport_Click(object sender, EventArgs e)
        {

            // Hands off to the toolbar handler, which reads neither argument, so null is passed
            // for both.
            barGenReport_ItemClick(null, null);
        }

        private void uiCheckMore_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows or hides Rho, Vanna, Volga and ForwardDelta together. When shown they are
            // placed after the nine columns that are always visible: Rho at index 9, or at 10 when
            // the spot-rate column takes index 1, and the other three follow in order.
            bool value = uiCheckMore.Checked;
            gcVanna.Visible = value;
            gcVolga.Visible = value;
            gcForwardDelta.Visible = value;
            gcRho.Visible = value;
            //Insure a relevant visibleIndex
            if (value)
            {
                if (gridColumn6.Visible)
                {
                    gcRho.VisibleIndex = 10;
                    gcVanna.VisibleIndex = 11;
                    gcVolga.VisibleIndex = 12;
                    gcForwardDelta.VisibleIndex = 13;
                }
                else
                {
                    gcRho.VisibleIndex = 9;
                    gcVanna.VisibleIndex = 10;
                    gcVolga.VisibleIndex = 11;
                    gcForwardDelta.VisibleIndex = 12;
                }
            }
        }

        private void comboChangePer_SelectedValueChanged(object sender, EventArgs e)
        {
            // Sets the first grid column's caption for Percent or Pips; Override and Day(s) leave
            // the previous caption.
            if ("Percent".Equals(comboChangePer.Text))
            {
                colPx.Caption = "Fx Rate变动(%)";
            }
            else if ("Pips".Equals(comboChangePer.Text))
            {
                colPx.Caption = "Fx Rate变动(Pips)";
            }
        }

        private void repositoryItemCheckedComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Counts checked pairs: exactly one shows the spot-rate column at index 1, and none or
            // several hide it, e.g. checking two pairs hides it.
            int countPairs = 0;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in repositoryItemCheckedComboBoxEdit1.Items)
            {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    countPairs++;
            }

            if (countPairs == 1)
            {
                gridColumn6.Visible = true;
                gridColumn6.VisibleIndex = 1;
            }
            else
                gridColumn6.Visible = false;
        }

        #region 图表
        
        /// <summary>
        /// Creates a line series with the given name and adds it to the chart.
        /// </summary>
        private Series AddSeries(string name)
        {
            Series series = new Series();
            LineSeriesView lineView = new LineSeriesView();
            series.View = lineView;
            series.Name = name;
            chart.Series.Add(series);
            return series;
        }
        #endregion

        #region 图表
        //添加Y轴
        private void AttachSecondaryAxisY(bool flag)
        {
            // Returns when either Y axis is null. Moves the second series, if there is one, to the
            // secondary axis, sets both axis titles and hides the secondary axis when flag is
            // true.
            if (PrimaryAxisY == null || SecondaryAxisY == null)
                return;
            if (SecondSeriesView != null)
            {
                SecondSeriesView.AxisY = SecondaryAxisY;
            }
            this.Diagram.AxisY.Title.Text = "第一坐标";
            this.SecondaryAxisY.Visibility = flag ? DevExpress.Utils.DefaultBoolean.False : DevExpress.Utils.DefaultBoolean.True;
            this.SecondaryAxisY.Title.Text = "第二坐标";
        }

        /// <summary>
        /// 设置 X轴
        /// </summary>
        private void DetachSecondaryAxisX()
        {
            // The X title follows comboChangePer: Pips gives the pips title and every other text
            // the percent title. The second series, if there is one, is bound to the primary X
            // axis.
            if (PrimaryAxisX != null)
            {
                if ("Percent".Equals(comboChangePer.Text))
                {
                    PrimaryAxisX.Title.Text = "Fx Rate变动(%)";
                }
                else if ("Pips".Equals(comboChangePer.Text))
                {
                    PrimaryAxisX.Title.Text = "Fx Rate变动(Pips)";
                }
                else
                {
                    PrimaryAxisX.Title.Text = "Fx Rate变动(%)";
                }
            }
            if (SecondSeriesView != null)
            {
                SecondSeriesView.AxisX = Diagram.AxisX;
            }
        }

        private void radioGroupChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes every series on the chart to the chosen view type, using the ViewType stored
            // as the item value in InitChart.
            foreach (Series item in ChartControl.Series)
            {
                item.ChangeView((DevExpress.XtraCharts.ViewType)(sender as RadioGroup).EditValue);
            }
        }

        private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
        }

        private void checkEditAll_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all twelve check boxes; the check box caption is the series name. Checking
            // builds a series of the current chart type with one point per detail row (argument
            // Variable1Value, value from ConvertToDouble2) and enables the matching axis selector;
            // a caption not in the list still adds an empty series. Unchecking removes the first
            // series of that name and returns its selector, disabled, to the primary axis. Either
            // way SetXY then updates axis visibility.
            CheckEdit ce = sender as CheckEdit;
            if (ce != null)
            {

                if (ce.Checked)
                {
                    // Index 1 is Bar, as added in InitChart; any other index gives Line.
                    var checknumber = radioGroupChartType.SelectedIndex == 1 ? ViewType.Bar : ViewType.Line;
                    Series series1 = new Series(ce.Text, checknumber);
                    switch (ce.Text)
                    {
                        case "Market Value(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Martketvalueloc));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup1.Enabled = true;
                            break;
                        case "Cash(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Cashflowloc));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup2.Enabled = true;
                            break;
                        case "Npv(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Npv));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup3.Enabled = true;
                            break;
                        case "DV01":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Dv01));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup4.Enabled = true;
                            break;
                        case "Delta(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Deltaportccy));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup5.Enabled = true;
                            break;
                        case "Gamma(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Gammaportccy));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup6.Enabled = true;
                            break;
                        case "Theta(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Thetaportccy));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup7.Enabled = true;
                            break;
                        case "Vega(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Vegaportccy));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup8.Enabled = true;
                            break;
                        case "Rho(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Rhoccy1));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup9.Enabled = true;
                            break;
                        case "Vanna(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Vanna));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup10.Enabled = true;
                            break;
                        case "Volga(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.Volga));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup11.Enabled = true;
                            break;
                        case "ForwardDelta(loc)":
                            foreach (var item in data)
                            {
                                SeriesPoint seriesMaster1Point1 = new SeriesPoint(item.Variable1Value, ConvertToDouble2(item.ForwardDelta));
                                series1.Points.Add(seriesMaster1Point1);
                            }
                            radioGroup12.Enabled = true;
                            break;
                        default:
                            break;
                    }
                    chart.Series.Add(series1);

                }
                else
                {
                    Series series2 = null;
                    // The series is found by name, because series are not kept per check box.
                    foreach (Series item in chart.Series)
                    {
                        if (item.Name.Equals(ce.Text))
                        {
                            series2 = item;
                            break;
                        }
                    }
                    if (series2 != null)
                    {
                        //取消选中，同时把作用域清空

                        chart.Series.Remove(series2);
                        switch (series2.Name)
                        {
                            case "Market Value(loc)":
                                // This reset raises radioGroupAll_SelectedIndexChanged, but the
                                // box is already unchecked, so that handler changes nothing.
                                radioGroup1.SelectedIndex = 0;
                                radioGroup1.Enabled = false;
                                break;
                            case "Cash(loc)":
                                radioGroup2.SelectedIndex = 0;
                                radioGroup2.Enabled = false;
                                break;
                            case "Npv(loc)":
                                radioGroup3.SelectedIndex = 0;
                                radioGroup3.Enabled = false;
                                break;
                            case "DV01":
                                radioGroup4.SelectedIndex = 0;
                                radioGroup4.Enabled = false;
                                break;
                            case "Delta(loc)":
                                radioGroup5.SelectedIndex = 0;
                                radioGroup5.Enabled = false;
                                break;
                            case "Gamma(loc)":
                                radioGroup6.SelectedIndex = 0;
                                radioGroup6.Enabled = false;
                                break;
                            case "Theta(loc)":
                                radioGroup7.SelectedIndex = 0;
                                radioGroup7.Enabled = false;
                                break;
                            case "Vega(loc)":
                                radioGroup8.SelectedIndex = 0;
                                radioGroup8.Enabled = false;
                                break;
                            case "Rho(loc)":
                                radioGroup9.SelectedIndex = 0;
                                radioGroup9.Enabled = false;
                                break;
                            case "Vanna(loc)":
                                radioGroup10.SelectedIndex = 0;
                                radioGroup10.Enabled = false;
                                break;
                            case "Volga(loc)":
                                radioGroup11.SelectedIndex = 0;
                                radioGroup11.Enabled = false;
                                break;
                            case "ForwardDelta(loc)":
                                radioGroup12.SelectedIndex = 0;
                                radioGroup12.Enabled = false;
                                break;
                            default:
                                break;
                        }

                    }
                }
                SetXY();
            }

        }

        /// <summary>
        /// 转换为Double类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double ConvertToDouble2(decimal? obj)
        {
            // Rounds to two decimals by formatting with "N2" and parsing back with the current
            // culture; null, or text that does not parse, gives 0. E.g. 1234.567 gives "1,234.57"
            // and then 1234.57 in a culture with comma grouping.
            double val = 0.0;
            if (obj.HasValue)
            {

                try
                {
                    double.TryParse(obj.Value.ToString("N2"), out val);
                    return val;
                }
                catch (Exception)
                {

                }
            }
            return val;
        }

        private DevExpress.XtraCharts.XYDiagramSeriesViewBase GetXY2(string name)
        {
            // XY view of the first series with that name; null when none matches.
            foreach (Series item in chart.Series)
            {
                if (name.Equals(item.Name))
                {
                    return item.View as DevExpress.XtraCharts.XYDiagramSeriesViewBase;
                }
            }
            return null;
        }
        private void radioGroupAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the check box and series name paired with the sender by control name. Only
            // when that box is checked does it act: index 0 puts the series on the primary Y axis,
            // any other index on the secondary, and SetXY follows. An unknown name leaves check
            // false and nothing changes.
            RadioGroup rg = sender as RadioGroup;
            if (rg != null)
            {
                bool check = false;
                string name = "";
                if (rg.Name.Equals("radioGroup1"))
                {
                    check = checkEdit1.Checked;
                    name = "Market Value(loc)";
                }
                else if (rg.Name.Equals("radioGroup2"))
                {
                    check = checkEdit2.Checked;
                    name = "Cash(loc)";
                }
                else if (rg.Name.Equals("radioGroup3"))
                {
                    check = checkEdit3.Checked;
                    name = "Npv(loc)";
                }

                else if (rg.Name.Equals("radioGroup4"))
                {
                    check = checkEdit4.Checked;
                    name = "DV01";
                }
                else if (rg.Name.Equals("radioGroup5"))
                {
                    check = checkEdit5.Checked;
                    name = "Delta(loc)";
                }
                else if (rg.Name.Equals("radioGroup6"))
                {
                    check = checkEdit6.Checked;
                    name = "Gamma(loc)";
                }
                else if (rg.Name.Equals("radioGroup7"))
                {
                    check = checkEdit7.Checked;
                    name = "Theta(loc)";
                }
                else if (rg.Name.Equals("radioGroup8"))
                {
                    check = checkEdit8.Checked;
                    name = "Vega(loc)";
                }
                else if (rg.Name.Equals("radioGroup9"))
                {
                    check = checkEdit9.Checked;
                    name = "Rho(loc)";
                }
                else if (rg.Name.Equals("radioGroup10"))
                {
                    check = checkEdit10.Checked;
                    name = "Vanna(loc)";
                }
                else if (rg.Name.Equals("radioGroup11"))
                {
                    check = checkEdit11.Checked;
                    name = "Volga(loc)";
                }
                else if (rg.Name.Equals("radioGroup12"))
                {
                    check = checkEdit12.Checked;
                    name = "ForwardDelta(loc)";
                }
                if (check)
                {
                    var d = GetXY2(name);
                    if (d != null)
                    {
                        if (rg.SelectedIndex == 0)
                        {
                            d.AxisY = PrimaryAxisY;
                        }
                        else
                        {
                            d.AxisY = SecondaryAxisY;
                        }
                    }
                    SetXY();
                }

            }
        }

        //设置双轴显示与隐藏
        private void SetXY()
        {
            // When every checked series uses the primary axis, or none is checked, only the
            // primary axis shows; when all use the secondary, only that one shows; a mix shows
            // both. E.g. box 1 on index 0 and box 5 on index 1 fail both tests, so both axes show.
            if (PrimaryAxisY == null || SecondaryAxisY == null)
                return;
            if (GetCheckStatusLeft())
            {
                PrimaryAxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
                PrimaryAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                SecondaryAxisY.Visibility = DevExpress.Utils.DefaultBoolean.False;
                SecondaryAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }
            else if (GetCheckStatusRight())
            {
                PrimaryAxisY.Visibility = DevExpress.Utils.DefaultBoolean.False;
                PrimaryAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.False;

                SecondaryAxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
                SecondaryAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
            else
            {
                PrimaryAxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
                PrimaryAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;

                SecondaryAxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
                SecondaryAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
        }
        /// <summary>
        /// 判断所有都是左轴
        /// </summary>
        /// <returns></returns>
        private bool GetCheckStatusLeft()
        {
            // Starts true and ANDs in, for each checked box, whether its group is on index 0;
            // unchecked boxes are ignored, so with none checked the result is true.
            bool re = true;
            if (checkEdit1.Checked)
            {
                re = re && (radioGroup1.SelectedIndex == 0);
            }
            if (checkEdit2.Checked)
            {
                re = re && (radioGroup2.SelectedIndex == 0);
            }
            if (checkEdit3.Checked)
            {
                re = re && (radioGroup3.SelectedIndex == 0);
            }
            if (checkEdit4.Checked)
            {
                re = re && (radioGroup4.SelectedIndex == 0);
            }
            if (checkEdit5.Checked)
            {
                re = re && (radioGroup5.SelectedIndex == 0);
            }
            if (checkEdit6.Checked)
            {
                re = re && (radioGroup6.SelectedIndex == 0);
            }
            if (checkEdit7.Checked)
            {
                re = re && (radioGroup7.SelectedIndex == 0);
            }
            if (checkEdit8.Checked)
            {
                re = re && (radioGroup8.SelectedIndex == 0);
            }
            if (checkEdit9.Checked)
            {
                re = re && (radioGroup9.SelectedIndex == 0);
            }
            if (checkEdit10.Checked)
            {
                re = re && (radioGroup10.SelectedIndex == 0);
            }
            if (checkEdit11.Checked)
            {
                re = re && (radioGroup11.SelectedIndex == 0);
            }
            if (checkEdit12.Checked)
            {
                re = re && (radioGroup12.SelectedIndex == 0);
            }
            return re;
        }
        /// <summary>
        /// 判断所有都是右轴
        /// </summary>
        /// <returns></returns>
        private bool GetCheckStatusRight()
        {
            // Same test for index 1; it is also true with none checked, but SetXY tests the left
            // case first, so that case never reaches here.
            bool re = true;
            if (checkEdit1.Checked)
            {
                re = re && (radioGroup1.SelectedIndex ==1);
            }
            if (checkEdit2.Checked)
            {
                re = re && (radioGroup2.SelectedIndex == 1);
            }
            if (checkEdit3.Checked)
            {
                re = re && (radioGroup3.SelectedIndex == 1);
            }
            if (checkEdit4.Checked)
            {
                re = re && (radioGroup4.SelectedIndex == 1);
            }
            if (checkEdit5.Checked)
            {
                re = re && (radioGroup5.SelectedIndex == 1);
            }
            if (checkEdit6.Checked)
            {
                re = re && (radioGroup6.SelectedIndex == 1);
            }
            if (checkEdit7.Checked)
            {
                re = re && (radioGroup7.SelectedIndex == 1);
            }
            if (checkEdit8.Checked)
            {
                re = re && (radioGroup8.SelectedIndex == 1);
            }
            if (checkEdit9.Checked)
            {
                re = re && (radioGroup9.SelectedIndex == 1);
            }
            if (checkEdit10.Checked)
            {
                re = re && (radioGroup10.SelectedIndex == 1);
            }
            if (checkEdit11.Checked)
            {
                re = re && (radioGroup11.SelectedIndex == 1);
            }
            if (checkEdit12.Checked)
            {
                re = re && (radioGroup12.SelectedIndex == 1);
            }
            return re;
        }
        #endregion

        private void labelControl4_Click(object sender, EventArgs e)
        {

        }

        private delegate void ActionPotion();
        /// <summary>
        /// Delegate through which InitvolatilityComBox posts itself to the UI thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void DelegateVoid();

    }
}
