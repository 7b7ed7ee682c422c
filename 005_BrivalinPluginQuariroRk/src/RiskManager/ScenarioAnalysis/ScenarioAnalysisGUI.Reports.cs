/*
 * Scenario analysis screen. On load, a worker thread reads the folder, pair, counterparty and
 * scenario names and the type "S" reports, then fills the controls through Invoke. Picking a
 * report label maps it through seachMap to a report id and through dateMap to its revaluation
 * date. Search then sums that report's filtered deal rows per scenario, binds them to the grid and
 * redraws the checked chart metrics. A manual run goes through the CMTMForm batch service named
 * serverName. Its "F" message or the 10-second poll of the batch table stops polling and rereads
 * the report list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ats.DAL.Interface.Admin;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.RiskManager;
using Brivalin.Common;
using Brivalin.Common.Data;
using Brivalin.Plugin.Imp;
using Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    /// <summary>
    /// 情景分析：the scenario reports (type "S"), each scenario's totals against the current position
    /// ("Current", from the position report of the same revaluation date) in a grid and a chart, the
    /// manual run of every scenario, and the scenario manager.
    /// </summary>
    public partial class ScenarioAnalysisGUI : IPluginDevImpl
    {
        /// <summary>
        /// Set by the host before use. InitFilters and InitReports fall back to empty lists when
        /// their service is null, while Search calls iOverallPositionBLLService without that
        /// fallback.
        /// </summary>
        public IOverallPositionBLLService iOverallPositionBLLService { get; set; }
        public IScenarioAnalysisBLLService iScenarioAnalysisBLLService { get; set; }
        public IManualServiceBatchDALServer iManualServiceBatchDALServer { get; set; }
        public Ats.DAL.Interface.DataManager.StaticData.IServicebatchDALServer IServicebatchDALServer { get; set; }
        public IAdbChoices iAdbChoices { get; set; }

        /// <summary>The rows the chart plots: "Current" first, then one per scenario.</summary>
        private List<Revalfxdetails> listChart = new List<Revalfxdetails>();
        /// <summary>Chart points by metric name.</summary>
        private BidirectionalMapping<string, List<ChartData>> chartMap = new BidirectionalMapping<string, List<ChartData>>();
        private List<ChartData> ltChartData, ltChartData1, ltChartData2, ltChartData3, ltChartData4, ltChartData5, ltChartData6, ltChartData7, ltChartData8, ltChartData9;
        /// <summary>Report id to its label in the report list.</summary>
        private BidirectionalMapping<decimal, string> seachMap = new BidirectionalMapping<decimal, string>();
        /// <summary>Report id (as text) to its revaluation date.</summary>
        private BidirectionalMapping<string, string> dateMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Rebuilt by getSearchCondition on the UI thread before each search, then read by Search's
        /// worker thread.
        /// </summary>
        private List<string> folders = new List<string>();
        private List<string> pairs = new List<string>();
        private List<string> parts = new List<string>();
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        private Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm cmtmForm = null;
        /// <summary>The batch service that runs the scenarios (request, status and progress use the same name).</summary>
        private string serverName = "ScenarioAnalysisTask";
        private string moduleName = "ScenarioAnalysis";
        private string _status = Brivalin.Common.UI.ManualBatch.Utils.ServiceBatchControlStatus.Start;
        private string _controlStatus = "";
        /// <summary>
        /// Label of the report last loaded. It is restored into the report box when the
        /// "...more..." dialog closes without a pick.
        /// </summary>
        private string oldChecked;
        /// <summary>
        /// Created once in the load handler and reused on refresh. In the code shown it is switched
        /// on and off only through ExecTimer.
        /// </summary>
        private System.Windows.Forms.Timer _RefreshSearch = null;

        public ScenarioAnalysisGUI()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            radioGroupChartType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(ViewType.Line, "线状图"));
            radioGroupChartType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(ViewType.Bar, "柱状图"));
            radioGroupChartType.SelectedIndex = 1;
            // The secondary Y axis must exist from here on: SecondaryAxisY returns the first one,
            // and SetXY does nothing while it is null.
            Diagram.SecondaryAxesY.Add(new SecondaryAxisY("Secondary Axis Y"));
            DetachSecondaryAxisX();
            AttachSecondaryAxisY(true);
            foreach (RadioGroup rg in radioGroups) rg.Enabled = false;
        }

        /// <summary>
        /// Null when the chart's diagram is not an XY diagram; the axis properties below then
        /// return null too.
        /// </summary>
        XYDiagram Diagram { get { return ChartControl.Diagram as XYDiagram; } }
        SecondaryAxisY SecondaryAxisY { get { return Diagram != null && Diagram.SecondaryAxesY.Count > 0 ? Diagram.SecondaryAxesY[0] : null; } }
        AxisX PrimaryAxisX { get { return Diagram != null ? Diagram.AxisX : null; } }
        AxisY PrimaryAxisY { get { return Diagram != null ? Diagram.AxisY : null; } }
        XYDiagramSeriesViewBase SecondSeriesView
        {
            // The second series' view, or null while the chart holds fewer than two series.
            get { return ChartControl.Series.Count > 1 ? ChartControl.Series[1].View as XYDiagramSeriesViewBase : null; }
        }
        internal ChartControl ChartControl { get { return this.chart; } }

        private void ScenarioAnalysisGUI_Load(object sender, EventArgs e)
        {
            // Controls stay disabled until the worker below has filled filters and reports. They
            // are enabled again even when loading fails, because the exception is only logged.
            setUIStatus(false);
            setbEnable(false);
            // The timer is made only once, so running this handler again from refresh adds no
            // second Tick handler.
            if (_RefreshSearch == null)
            {
                // Polls the batch status every 10 seconds once a run was accepted.
                _RefreshSearch = new System.Windows.Forms.Timer { Interval = 10000 };
                _RefreshSearch.Tick += RefreshSearch_Tick;
            }
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    InitFilters();
                    InitReports();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
                setUIStatus(true);
                setbEnable(true);
            });
        }

        /// <summary>Folders, pairs and counterparties for the search bar; scenario names for the scenario box.</summary>
        private void InitFilters()
        {
            // Each lookup is reduced to distinct non-empty short names on this worker thread. Only
            // the control updates go through Invoke.
            List<string> folderNames = Names(Ats.Pingo.DataManager.StaticData.Folder.FolderServer.Select());
            List<string> pairNames = Names(Ats.Pingo.DataManager.StaticData.Pair.PairServer.Select());
            List<string> cptyNames = Names(Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.Select_Cache());
            List<string> scenarios = iScenarioAnalysisBLLService == null ? new List<string>() : iScenarioAnalysisBLLService.SelectMultiposscenario().Select(s => s.Shortname).ToList();
            this.Invoke((MethodInvoker)delegate
            {
                repositoryItemCheckedComboBoxEdit1.Items.Clear();
                repositoryItemCheckedComboBoxEdit1.Items.AddRange(folderNames.Select(n => new DevExpress.XtraEditors.Controls.CheckedListBoxItem(n)).ToArray());
                repositoryItemCheckedComboBoxEdit2.Items.Clear();
                repositoryItemCheckedComboBoxEdit2.Items.AddRange(pairNames.Select(n => new DevExpress.XtraEditors.Controls.CheckedListBoxItem(n)).ToArray());
                repositoryItemCheckedComboBoxEdit3.Items.Clear();
                repositoryItemCheckedComboBoxEdit3.Items.AddRange(cptyNames.Select(n => new DevExpress.XtraEditors.Controls.CheckedListBoxItem(n)).ToArray());
                comboBoxEdit1.Properties.Items.Clear();
                // The blank first entry stands for all scenarios: Search keeps every row when the
                // scenario text is empty.
                comboBoxEdit1.Properties.Items.Add("");
                comboBoxEdit1.Properties.Items.AddRange(scenarios.ToArray());
            });
        }

        /// <summary>
        /// A null or failed message gives an empty list. Empty and repeated names are dropped in
        /// first-seen order, so A, "", A, B gives A, B.
        /// </summary>
        private static List<string> Names(Ats.Message.ATSFeedMessage msg)
        {
            List<string> names = new List<string>();
            if (msg == null || !Ats.Message.WebServicesUtils.CheckResult(msg)) return names;
            foreach (var c in msg.Components)
            {
                string n = c.GetFieldValue("SHORTNAME");
                if (!string.IsNullOrEmpty(n) && !names.Contains(n)) names.Add(n);
            }
            return names;
        }

        /// <summary>The scenario reports, newest first: ten in the list, then "...more...".</summary>
        private void InitReports()
        {
            List<Varposreport> reports = iOverallPositionBLLService == null ? new List<Varposreport>() : iOverallPositionBLLService.SelectVarposreport("S", null);
            this.Invoke((MethodInvoker)delegate
            {
                repositoryItemComboBox1.Items.Clear();
                seachMap.Clear();
                dateMap.Clear();
                foreach (Varposreport r in reports)
                {
                    string label = string.Format("{0}-{1}-by {2}", r.Reportname, r.Reporttime, r.Generatedby);
                    decimal id = Brivalin.Common.Utils.CommonUtils.ConvertToDecimal(r.ReportId);
                    // Labels are the key users pick by, so a repeated label is skipped and the
                    // first report with that text wins.
                    if (seachMap.ContainsT2(label)) continue;
                    seachMap.Add(id, label);
                    dateMap.Add(id.ToString(), r.RevalDate);
                    // The box shows the first ten distinct labels, and the eleventh adds
                    // "...more..." once; later reports go only into the maps, which the full-list
                    // dialog reads. For example, 25 reports give 10 labels plus "...more...",
                    // while seachMap holds all 25.
                    if (repositoryItemComboBox1.Items.Count < 10) repositoryItemComboBox1.Items.Add(label);
                    else if (repositoryItemComboBox1.Items.Count == 10) repositoryItemComboBox1.Items.Add("...more...");
                }
                if (repositoryItemComboBox1.Items.Count > 0)
                {
                    // Selects the first listed report and remembers it for the "...more..." cancel
                    // path.
                    oldChecked = repositoryItemComboBox1.Items[0].ToString();
                    barEditItem1.EditValue = oldChecked;
                }
            });
        }

        /// <summary>Loads the chosen report (or opens the full list for "...more...").</summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            if (barEditItem1.EditValue == null || string.IsNullOrEmpty(barEditItem1.EditValue.ToString())) return;
            string label = barEditItem1.EditValue.ToString();
            // "...more..." opens a dialog over every label in seachMap. OK writes the pick into
            // the edit value, which raises this handler again and loads it; any other result
            // restores the previous label.
            if (label.Contains("...more..."))
            {
                Brivalin.Plugin.Quariro.Rk.RiskManager.utils.showMoreReport showMore = new utils.showMoreReport(seachMap.GetAllT2(), "S");
                showMore.iOverallPositionBLLService = iOverallPositionBLLService;
                showMore.ShowDialog();
                barEditItem1.EditValue = showMore.DialogResult == DialogResult.OK ? showMore.CheckReport : oldChecked;
                return;
            }
            // Only labels that reach this point are remembered, so a cancel never restores
            // "...more..." itself.
            oldChecked = label;
            Search();
        }

        private void btnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Search();
        }

        private void barRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Refresh reruns the whole load: filters and report list are read again, and the first
            // report is selected.
            ScenarioAnalysisGUI_Load(null, null);
        }

        /// <summary>Sums the chosen report's deal rows per scenario and shows them under the current position.</summary>
        private void Search()
        {
            // Returns silently unless the edit value is a known label. This also covers a search
            // before InitReports has filled the maps.
            if (barEditItem1.EditValue == null || !seachMap.ContainsT2(barEditItem1.EditValue.ToString())) return;
            decimal id = seachMap.GetT1(barEditItem1.EditValue.ToString());
            string revalDate = dateMap.GetT2(id.ToString());
            // Scenario text and filters are read here on the UI thread, so the worker only uses
            // captured values and the filter fields.
            string scenario = comboBoxEdit1.Text;
            barEditItem5.EditValue = revalDate;
            getSearchCondition();
            setUIStatus(false);
            setbEnable(false);
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    List<Revalfxdetails> rows = iOverallPositionBLLService.SelectRevalfxdetails2("S", id.ToString(), folders, pairs, parts, revalDate, false);
                    // An empty scenario text keeps every row; otherwise only that scenario's rows
                    // are kept. Sum folds each group into one row, e.g. three UP rows with Npv 5,
                    // 2 and 1 give one UP row with Npv 8.
                    List<Revalfxdetails> sums = rows.Where(r => string.IsNullOrEmpty(scenario) || r.ScenarioShortname == scenario)
                        .GroupBy(r => r.ScenarioShortname).Select(g => Sum(g.Key, revalDate, g)).ToList();
                    List<DataPosition> data = ChangePo(sums);
                    this.Invoke((MethodInvoker)delegate
                    {
                        // Grid binding and chart redraw must run on the UI thread.
                        gridControl1.DataSource = data;
                        gridControl1.RefreshDataSource();
                        RefreshSeries();
                    });
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
                // Re-enabled whether the search succeeded or failed.
                setUIStatus(true);
                setbEnable(true);
            });
        }

        /// <summary>
        /// Builds one total row per scenario. Null fields count as zero, so 5, null and 3 sum to 8,
        /// and every summed field has a value even when all rows were null.
        /// </summary>
        private static Revalfxdetails Sum(string scenario, string revalDate, IEnumerable<Revalfxdetails> rows)
        {
            Func<Func<Revalfxdetails, decimal?>, decimal?> sum = f => rows.Sum(r => f(r) ?? 0);
            return new Revalfxdetails
            {
                ScenarioShortname = scenario, RevalDate = revalDate,
                Martketvalueloc = sum(r => r.Martketvalueloc), Cashflowloc = sum(r => r.Cashflowloc), Npv = sum(r => r.Npv), Dv01 = sum(r => r.Dv01),
                Deltaportccy = sum(r => r.Deltaportccy), Gammaportccy = sum(r => r.Gammaportccy), Thetaportccy = sum(r => r.Thetaportccy),
                Vegaportccy = sum(r => r.Vegaportccy), Rhoccy1 = sum(r => r.Rhoccy1), Vanna = sum(r => r.Vanna), Volga = sum(r => r.Volga),
                ForwardDelta = sum(r => r.ForwardDelta)
            };
        }

        /// <summary>Redraws the checked metrics from the new rows.</summary>
        private void RefreshSeries()
        {
            // A CheckEdit raises its change event only when the value changes. Each checked box is
            // therefore cleared and checked again so its handler runs with the new rows, while
            // unchecked metrics stay hidden.
            foreach (CheckEdit check in checkEdits.Where(c => c.Checked))
            {
                check.Checked = false;
                check.Checked = true;
            }
        }

        /// <summary>Folder, pair and counterparty filters from the search bar (checked items joined with ", ").</summary>
        private void getSearchCondition()
        {
            // Each bar value is the checked items' text, and Split turns it into a list.
            folders = Split(barEditItem2.EditValue);
            pairs = Split(barEditItem3.EditValue);
            parts = Split(barEditItem4.EditValue);
        }

        private static List<string> Split(object value)
        {
            // Null gives an empty list, and items are trimmed with blanks dropped, so "A, B,, "
            // gives A and B.
            string text = value == null ? "" : value.ToString();
            return text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        private void barManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The manager dialog is modal. Only when it reports a changed configuration are the
            // filter lists, scenario names included, read again on a worker thread.
            SenarioManagerUI manager = new SenarioManagerUI();
            manager.iScenarioAnalysisBLLService = iScenarioAnalysisBLLService;
            manager.iAdbChoices = iAdbChoices;
            manager.ShowDialog();
            if (manager.changeConfig)
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        InitFilters();
                    }
                    catch (Exception ex)
                    {
                        // the screen may be closed meanwhile
                        LogHelper.Error(ex);
                    }
                });
            }
        }

        private void radioGroupAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            // radioGroups and checkEdits are parallel arrays: the group at index i sets the axis
            // of the metric at index i, and nothing happens while that metric is unchecked.
            RadioGroup rg = sender as RadioGroup;
            if (rg == null) return;
            int i = Array.IndexOf(radioGroups, rg);
            if (i < 0 || !checkEdits[i].Checked) return;
            XYDiagramSeriesViewBase view = GetXY2(checkEdits[i].Properties.Caption);
            // Index 0 moves the series to the primary Y axis and any other index to the secondary
            // one. Axis visibility is then recomputed over all metrics.
            if (view != null) view.AxisY = rg.SelectedIndex == 0 ? PrimaryAxisY : SecondaryAxisY;
            SetXY();
        }

        /// <summary>Shows the primary axis, the secondary one or both, as the checked metrics use them.</summary>
        private void SetXY()
        {
            if (PrimaryAxisY == null || SecondaryAxisY == null) return;
            // left stays true when every checked metric uses the primary axis, right when every
            // one uses the secondary. All primary, or nothing checked, shows only the primary
            // axis; all secondary shows only the secondary; a mix shows both.
            bool left = true, right = true;
            for (int i = 0; i < checkEdits.Length; i++)
            {
                if (!checkEdits[i].Checked) continue;
                left &= radioGroups[i].SelectedIndex == 0;
                right &= radioGroups[i].SelectedIndex == 1;
            }
            PrimaryAxisY.Visibility = left || !right ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            SecondaryAxisY.Visibility = left ? DevExpress.Utils.DefaultBoolean.False : DevExpress.Utils.DefaultBoolean.True;
        }

        #region 手工批处理
        /// <summary>
        /// Builds the manual batch window for serverName and subscribes to its message event. The
        /// status poll uses the same service name.
        /// </summary>
        private void initCMTForm()
        {
            cmtmForm = new Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm();
            cmtmForm.ServerName = serverName;
            cmtmForm.IServicebatchDALServer = IServicebatchDALServer;
            cmtmForm.DisplayTitle = "手动执行情景分析";
            cmtmForm.MQAllArries += new Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm.DelMQAllArries(cmtmForm_MQAllArries);
        }

        /// <summary>When the run finishes the report list is read again (its newest report is then shown).</summary>
        private void cmtmForm_MQAllArries(com.adaptiveMQ2.message.Message msg)
        {
            // A log of type "F" stops the poll and rereads the reports on a worker thread; other
            // messages change nothing.
            var log = new Brivalin.Common.UI.ManualBatch.Utils.MQMessageUtils { ServerName = serverName }.GetMessages(msg);
            if (log != null && log.LogType == "F")
            {
                ExecTimer(false);
                ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        InitReports();
                    }
                    catch (Exception ex)
                    {
                        // the screen may be closed meanwhile
                        LogHelper.Error(ex);
                    }
                });
            }
        }

        private void ExecTimer(bool status)
        {
            // The Forms timer belongs to the UI thread, so calls from other threads are passed
            // through Invoke first.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(ExecTimer), status);
                return;
            }
            if (_RefreshSearch != null) _RefreshSearch.Enabled = status;
        }

        private void RefreshSearch_Tick(object sender, EventArgs e)
        {
            if (IServicebatchDALServer == null) return;
            // Looks for this screen's manual batch row: service serverName, process MANUAL_BATCH,
            // at this location.
            Condition condition = new Condition();
            condition.TableName = "Servicebatch";
            condition.AndCondition("Servicename", serverName);
            condition.AndCondition("Processname", "MANUAL_BATCH");
            condition.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
            AtsMsg<List<Servicebatch>> msg = IServicebatchDALServer.Select(condition);
            // Only a successful read whose first row has control status "E" stops polling and
            // rereads the reports. A failed read or any other status waits for the next tick.
            if (WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null && msg.Body.Count > 0 && "E".Equals(msg.Body[0].Controlstatus))
            {
                ExecTimer(false);
                ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        InitReports();
                    }
                    catch (Exception ex)
                    {
                        // the screen may be closed meanwhile
                        LogHelper.Error(ex);
                    }
                });
            }
        }
        #endregion
    }
}
