/*
 * Drives the risk screens that start a manual batch job, then checks the rows the job leaves in
 * the Store once its dialogs have closed. Run is the shared harness. A WinForms timer answers
 * every modal form while the test waits. For screens with a polling timer, Run also waits for that
 * poll to start and stop and answers the screen's offer to reload. Click presses a private bar
 * item found by field name, and Reports counts Varposreport rows of one type. Each test gets its
 * screen from TestHost, sets dates and ids through named controls, and asserts on Store rows or
 * grid contents.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ats.Pingo;
using Ats.Server;
using Brivalin.Plugin.Quariro.Rk.FixingProgress;
using Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis;
using Brivalin.Plugin.Quariro.Rk.RiskManager.SensitivityAnalysis;
using Brivalin.Plugin.Quariro.Rk.RiskManager.Var;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using Condition = Ats.Foundation.Condition.Condition;

namespace Brivalin.Tests.Rk005
{
    /// <summary>005's screens that run a manual batch: the job's rows are in the store when its dialog closes.</summary>
    public class Rk005BatchTests
    {
        /// <summary>
        /// GetField with NonPublic and Instance does not return private fields declared on base
        /// classes, so the name must be a field of the screen's own type.
        /// </summary>
        static void Click(Control screen, string barItem)
        {
            ((BarItem)screen.GetType().GetField(barItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).PerformClick();
        }

        /// <summary>
        /// Runs act answering every box Yes until done; for a screen that polls its batch (timer _RefreshSearch),
        /// then waits for the poll's end, answering reload (No unless given) to the screen's offer to reload; a poll
        /// still running when the wait gives up is stopped, so that its box does not open in the next test. Then until no box is open.
        /// A box is answered on its own thread (the screens show some from their workers); a dialog the test fills itself
        /// (fill true) is left to it.
        /// </summary>
        static void Run(Action act, Func<bool> done, Control polling = null, Func<Form, bool> fill = null, DialogResult reload = DialogResult.No)
        {
            // answer is read on every tick, so changing it after the main wait switches every
            // later box from Yes to the reload answer.
            var answer = DialogResult.Yes;
            // A System.Windows.Forms.Timer raises Tick on the UI thread whenever that thread pumps
            // messages, including inside a modal dialog's own loop.
            var timer = new Timer { Interval = 50 };
            Timer poll = null;
            // Every answered box is kept so it can be disposed in finally. The set holds each box
            // once, although it may be seen on several ticks.
            var boxes = new System.Collections.Generic.HashSet<Form>();
            timer.Tick += delegate
            {
                // The open-forms list is copied before the loop, because setting DialogResult
                // closes a modal form and changes Application.OpenForms while it is being
                // enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // When fill returns true, the test handles this dialog itself, so the dialog
                    // is neither answered nor recorded for disposal.
                    if (fill != null && fill(f)) continue;
                    boxes.Add(f);
                    // A local copy is taken so that a BeginInvoke queued on this tick keeps this
                    // tick's answer, even if answer changes before it runs.
                    var a = answer;
                    // A box created on a worker thread must have DialogResult set on its own
                    // thread, hence BeginInvoke. Setting DialogResult on a modal form closes it.
                    if (f.InvokeRequired) f.BeginInvoke((MethodInvoker)(() => f.DialogResult = a)); else f.DialogResult = a;
                }
            };
            timer.Start();
            try
            {
                // If act shows a modal box, act returns only after the timer answers it, because
                // the box's loop keeps the ticks coming.
                act();
                Ui.Until(done);
                // From here on, boxes get the reload answer. The offer raised when the poll sees
                // the batch end is answered No by default, or Yes where a test wants the screen to
                // reload.
                answer = reload;
                if (polling != null)
                {
                    poll = (Timer)polling.GetType().GetField("_RefreshSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(polling);
                    // Waits first for the poll to be enabled, then for it to be disabled again.
                    // The second wait is allowed far longer than the first.
                    Ui.Until(() => poll.Enabled, 5000);
                    Ui.Until(() => !poll.Enabled, 120000); // a busy machine's batch may outlast several polls
                }
                // Lastly waits until no visible modal form remains, which covers a box raised when
                // the poll ends.
                Ui.Until(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible));
            }
            finally
            {
                // The timer is disposed first so that no tick answers boxes after the test has
                // moved on.
                timer.Dispose();
                if (poll != null) poll.Enabled = false;
                // MessageBox.Show never disposes its box; left to the finalizer, a box leaves its owner (the screen's window) there, whose layout then fails at unload
                foreach (Form f in boxes) f.Dispose();
            }
        }

        /// <summary>
        /// Counts Varposreport rows of one ReportType. The tests expect 2 after a run, which is one
        /// stored report plus the one the batch writes.
        /// </summary>
        static int Reports(string type)
        {
            return Store.Instance.RowsOf("Varposreport", new Condition().AndCondition("ReportType", type)).Count;
        }

        [Fact]
        public void Fixing_takes_the_checked_rate_of_the_fixing_date()
        {
            var ui = TestHost.Get<FixingRateProcessUI>("FixingRateProcessUI");
            using (TestHost.Show(ui))
            {
                // The fix date is 2024-01-02. On the second tab, a deal date start of 2023-10-01
                // limits the search, which must find exactly two deals in gridControl2.
                Ui.Find<DateEdit>(ui, "dateEdit_FixDate").DateTime = new DateTime(2024, 1, 2);
                Ui.Find<DevExpress.XtraTab.XtraTabControl>(ui, "xtraTabControl1").SelectedTabPage = Ui.Find<DevExpress.XtraTab.XtraTabPage>(ui, "xtraTabPage2");
                Ui.Find<DateEdit>(ui, "dateEdit_DealDateStart").DateTime = new DateTime(2023, 10, 1);
                Run(() => Ui.Find<SimpleButton>(ui, "Btn_Search").PerformClick(), () => ((DevExpress.XtraGrid.Views.Base.ColumnView)Ui.Find<DevExpress.XtraGrid.GridControl>(ui, "gridControl2").MainView).RowCount == 2);
                // The first run is restricted to deal 7001, so deal 7002, outside the id range,
                // must keep an empty FIXED.
                Ui.Find<TextEdit>(ui, "textEdit_DealIdStart").Text = Ui.Find<TextEdit>(ui, "textEdit_DealIdEnd").Text = "7001";
                // The run counts as finished once lb_LastExeTime starts with today's date in
                // yyyy-MM-dd form.
                Run(() => Ui.Find<SimpleButton>(ui, "btn_Excute").PerformClick(), () => Ui.Find<LabelControl>(ui, "lb_LastExeTime").Text.StartsWith(DateTime.Now.ToString("yyyy-MM-dd")));
                Assert.Equal("", PingoFeed.Text(Store.Instance.RowsOf("CashFlowEvent", new Condition().AndCondition("DEAL_ID", "7002")).Single(), "FIXED"));
                Assert.True(ui.FindForm().Enabled && ui.Enabled); // the shell is usable again after the batch
                // Clearing both id bounds lets the second run cover every deal in range. This run
                // waits on lb_PreExeTime, because lb_LastExeTime already shows today's date from
                // the first run and would end the wait at once.
                Ui.Find<TextEdit>(ui, "textEdit_DealIdStart").Text = Ui.Find<TextEdit>(ui, "textEdit_DealIdEnd").Text = "";
                Run(() => Ui.Find<SimpleButton>(ui, "btn_Excute").PerformClick(), () => Ui.Find<LabelControl>(ui, "lb_PreExeTime").Text.StartsWith(DateTime.Now.ToString("yyyy-MM-dd")));
                // Reads every CashFlowEvent row, then picks each deal with Single, which also
                // fails if a deal has more than one event.
                var events = Store.Instance.RowsOf("CashFlowEvent", null);
                Assert.Equal("5.59", PingoFeed.Text(events.Single(r => PingoFeed.Text(r, "DEAL_ID") == "7002"), "FIXED_RATE"));
                Assert.Equal("", PingoFeed.Text(events.Single(r => PingoFeed.Text(r, "DEAL_ID") == "7001"), "FIXED"));
            }
        }

        [Fact]
        public void Ndf_fixing_takes_the_pair_quote_of_the_fixing_date()
        {
            var ui = TestHost.Get<Brivalin.Plugin.Quariro.Rk.NdfFixing.FixingRateProcessUI>("NdfFixingRateProcessUI");
            using (TestHost.Show(ui))
            {
                // Waits for the spot quote grid to load its single quote before the run starts.
                Ui.Until(() => ((DevExpress.XtraGrid.Views.Base.ColumnView)Ui.Find<DevExpress.XtraGrid.GridControl>(ui, "gridControlSpotQuotes").MainView).RowCount == 1);
                Ui.Find<DateEdit>(ui, "dateEdit_FixDate").DateTime = new DateTime(2024, 1, 2);
                Ui.Find<DateEdit>(ui, "dateEdit_DealDateStart").DateTime = new DateTime(2023, 9, 1);
                // This run covers deals dealt from 2023-09-01 on.
                Run(() => Ui.Find<SimpleButton>(ui, "btn_Excute").PerformClick(), () => Ui.Find<LabelControl>(ui, "lb_LastExeTime").Text.StartsWith(DateTime.Now.ToString("yyyy-MM-dd")));
                Ui.Find<DevExpress.XtraTab.XtraTabControl>(ui, "xtraTabControl1").SelectedTabPage = Ui.Find<DevExpress.XtraTab.XtraTabPage>(ui, "xtraTabPage2");
                // The search afterwards uses a later start date, so it checks the filter on deal
                // date apart from the run.
                Ui.Find<DateEdit>(ui, "dateEdit_DealDateStart").DateTime = new DateTime(2023, 10, 5);
                var deals = (DevExpress.XtraGrid.Views.Base.ColumnView)Ui.Find<DevExpress.XtraGrid.GridControl>(ui, "gridControl2").MainView;
                Run(() => Ui.Find<SimpleButton>(ui, "Btn_Search").PerformClick(), () => deals.RowCount == 1);
                Assert.Equal("7002", deals.GetRowCellValue(0, "DealId")); // 7001 and 7003 were dealt before the range
            }
            // Read after the screen is closed: the run fixed deal 7003's event at 1298.5, even
            // though the later search range leaves that deal out.
            var ndf = Store.Instance.RowsOf("CashFlowEvent", new Condition().AndCondition("DEAL_ID", "7003")).Single();
            Assert.Equal(1298.5m, PingoFeed.Number(ndf, "FIXED_RATE"));
        }

        [Fact]
        public void Scenario_run_revalues_every_deal_under_every_scenario()
        {
            var ui = TestHost.Get<ScenarioAnalysisGUI>("ScenarioAnalysisGUI");
            using (TestHost.Show(ui))
            {
                // the user meets two boxes on the screen: the confirmation, then the batch's 手工跑批执行成功, which its worker asks for
                var met = new System.Collections.Generic.List<Form>();
                bool offScreen = false;
                // done needs both the six SCEN_ANAL rows and both boxes. fill records each modal
                // form in met and returns false, so Run still answers it Yes.
                Run(() => Click(ui, "barButtonItem1"), () => Store.Instance.RowsOf("SCEN_ANAL", null).Count == 6 && met.Count == 2, null, f =>
                {
                    if (!met.Contains(f)) met.Add(f);
                    // offScreen becomes true if any box was created on a thread other than the one
                    // the tick runs on.
                    offScreen |= f.InvokeRequired;
                    return false;
                });
                Assert.Equal(2, met.Count);
                Assert.False(offScreen); // a box on the worker's thread handles the screen's window events while the screen changes them
                Assert.True(ui.FindForm().Enabled && ui.Enabled);
                // The latest scenario report is the type S report with the highest ReportId. Its
                // CNY_UP row for deal 5001 is read.
                var report = Store.Instance.RowsOf("Varposreport", new Condition().AndCondition("ReportType", "S")).Max(r => PingoFeed.Number(r, "ReportId"));
                var moved = Store.Instance.RowsOf("SCEN_ANAL", new Condition().AndCondition("ReportId", report.ToString()).AndCondition("ScenarioShortname", "CNY_UP").AndCondition("DealId", "5001")).Single();
                Assert.Equal(-40000m, PingoFeed.Number(moved, "Npv")); // -50000 + 2% of a 500000 delta
            }
        }

        [Fact]
        public void A_scenario_added_in_the_manager_is_stored()
        {
            var ui = TestHost.Get<ScenarioAnalysisGUI>("ScenarioAnalysisGUI");
            // The screen is not shown through TestHost.Show. The manager dialog opens modally from
            // the bar click, and the timer below drives it until it closes.
            using (ui)
            {
                bool saved = false, shocked = false;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // On each tick, the Store is checked to choose the dialog's next step, so the
                // steps run in order: save, shock, close.
                var timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // Any other modal box, such as a confirmation, is closed with OK.
                        if (!(f is SenarioManagerUI)) { f.DialogResult = DialogResult.OK; continue; }
                        // closed once the shock is stored, or after 30 s (the asserts below then tell what is missing)
                        if (watch.ElapsedMilliseconds > 30000 || Store.Instance.RowsOf("MultiposscenarioDetails", new Condition().AndCondition("ScenarioShortname", "CNY_DOWN")).Count > 0) { f.DialogResult = DialogResult.Cancel; continue; }
                        // The scenario row is stored, so the next step is its shock on the FX Rate
                        // page.
                        if (Store.Instance.RowsOf("Multiposscenario", new Condition().AndCondition("Shortname", "CNY_DOWN")).Count > 0)
                        {
                            // the saved scenario's FX Rate page: a shift for its first pair, then the page's save
                            var rate = f.Controls.Find("FXRate", true).SelectMany(p => p.Controls.OfType<IRUI>()).FirstOrDefault(r => r.edjShortName == "CNY_DOWN");
                            // Waits for CNY_DOWN's IRUI to appear. Once the shift is set, later
                            // ticks do nothing until the shock row is stored.
                            if (rate == null || shocked) continue;
                            Ui.Find<DevExpress.XtraTab.XtraTabControl>(f, "tabControl").SelectedTabPage = Ui.Find<DevExpress.XtraTab.XtraTabPage>(f, "tabFX");
                            var view = (DevExpress.XtraGrid.Views.Grid.GridView)rate.Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                            // An empty grid has no pair to shift yet, so a later tick tries again.
                            if (view.RowCount == 0) continue;
                            shocked = true;
                            // Shift 2 goes on the first row, which the asserts below expect to be
                            // EURUSD.
                            view.SetRowCellValue(0, "Shift", "2");
                            // The page's save is the first control in its FlowLayoutPanel. It is
                            // pressed through BeginInvoke so the click runs after this tick
                            // returns, not inside the timer handler.
                            f.BeginInvoke((MethodInvoker)(() => ((SimpleButton)rate.Controls.OfType<FlowLayoutPanel>().Single().Controls[0]).PerformClick()));
                            continue;
                        }
                        // The new scenario is saved only once. saved guards the ticks that come
                        // before its row reaches the Store.
                        if (saved) continue;
                        saved = true;
                        Ui.Find<TextEdit>(f, "teShortName").Text = "CNY_DOWN";
                        Ui.Find<TextEdit>(f, "teName").Text = "人民币升值";
                        Click(f, "barSave");
                    }
                };
                timer.Start();
                try
                {
                    // If the click shows the manager modally, it returns only when the dialog
                    // closes, so the timer is disposed after the whole exchange.
                    Click(ui, "barButtonItem2");
                }
                finally
                {
                    timer.Dispose();
                }
            }
            // Read after ui is disposed. Single fails if the scenario was saved twice or not at
            // all.
            var stored = Store.Instance.RowsOf("Multiposscenario", new Condition().AndCondition("Shortname", "CNY_DOWN")).Single();
            Assert.Equal("人民币升值", PingoFeed.Text(stored, "Name"));
            var shock = Store.Instance.RowsOf("MultiposscenarioDetails", new Condition().AndCondition("ScenarioShortname", "CNY_DOWN")).Single();
            Assert.Equal("EURUSD", PingoFeed.Text(shock, "UnderlyingSub"));
            Assert.Equal(2m, PingoFeed.Number(shock, "ScenarioShift"));
        }

        [Fact]
        public void Sensitivity_report_saves_the_set_and_steps_through_its_range()
        {
            // through the services the shell wires into the screen, as its generate button calls them; then the screen opened
            var ui = TestHost.Get<SensitivityAnalysisGUI>("SensitivityAnalysisGUI");
            using (ui)
            {
                // Raises the Spot Ladder set's Variable1Max to 3 and stores it through the BLL
                // service before the job is requested.
                var set = ui.ISensitivityAnalysisBLLService.SelectMultipossensitivityByShortName("Spot Ladder");
                set.Variable1Max = 3;
                Assert.True(ui.ISensitivityAnalysisBLLService.Update_Multipossensitivity(set));
                // The parameter joins the set name and the user with a semicolon, and UPDATEDATE
                // is today's date.
                var request = new Ats.Model.Admin.ManualServiceBatchRequest { PARAMETER = "Spot Ladder;admin", SERVICENAME = "MARSensitivityTask", UPDATEDATE = DateTime.Now.ToString("yyyy-MM-dd") };
                Assert.Equal("0000", ui.IManualServiceBatchDALServer.ReqServiceBatch(request).Header.Code);
                // The rows are polled for rather than read at once, because the job can finish
                // after the request returns.
                Ui.Until(() => Reports("E") == 2 && Store.Instance.RowsOf("SENS_ANAL", null).Count == 15);
                Assert.Equal(3m, PingoFeed.Number(Store.Instance.RowsOf("Multipossensitivity", null).Single(), "Variable1Max"));
                Assert.Equal(15, Store.Instance.RowsOf("SENS_ANAL", null).Count); // -2 .. 3 by 1, two deals, and the stored 3
                // opened, the screen shows the new report, on the stored one's revaluation date, with its rows
                using (TestHost.Show(ui))
                {
                    var view = (DevExpress.XtraGrid.Views.Base.ColumnView)Ui.Find<DevExpress.XtraGrid.GridControl>(ui, "gridControl1").MainView;
                    Ui.Until(() => view.RowCount > 0);
                    Assert.Equal(12, view.RowCount); // -2 .. 3, two deals
                }
            }
        }

        [Fact]
        public void Sensitivity_more_reports_closed_without_a_pick_returns_to_the_report_shown()
        {
            var ui = TestHost.Get<SensitivityAnalysisGUI>("SensitivityAnalysisGUI");
            // ReportIds 9310 to 9319 with times 19:10 to 19:19, so each inserted report has its
            // own id and time.
            for (int i = 0; i < 10; i++) // eleven reports: the picker lists ten and "...more..."
                Store.Instance.InsertRow("Varposreport", new System.Collections.Generic.Dictionary<string, object> { { "ReportId", (9310 + i).ToString() }, { "ReportType", "E" }, { "Reportname", "Spot Ladder" },
                    { "Reporttime", "2024-01-01 19:" + (10 + i) + ":00" }, { "Generatedby", "admin" }, { "RevalDate", "20240101" }, { "Location", "SH" } });
            using (TestHost.Show(ui))
            {
                // The report picker is the private bar item barEditItem1.
                var picker = (BarEditItem)typeof(SensitivityAnalysisGUI).GetField("barEditItem1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
                // Waits until the screen has picked a report and enabled the picker.
                Ui.Until(() => picker.EditValue != null && picker.Enabled);
                object shown = picker.EditValue;
                // Picking "...more..." opens a dialog, which TestHost.Answering closes with
                // Cancel, so nothing is picked.
                TestHost.Answering(DialogResult.Cancel, () => picker.EditValue = "...more...");
                Ui.Until(() => picker.Enabled);
                // The picker must return to the report shown before, rather than keep
                // "...more...", and must be usable again.
                Assert.Equal(shown, picker.EditValue);
                Assert.True(picker.Enabled);
            }
        }

        [Fact]
        public void Var_configuration_saved_from_its_dialog_becomes_the_current_one()
        {
            var ui = TestHost.Get<VarGUI>("VarGUI");
            using (TestHost.Show(ui))
            {
                bool filled = false;
                // done is true at once. Run's final wait for no visible modal form is what holds
                // the test until VarConfig closes.
                Run(() => Click(ui, "barButtonItem2"), () => true, null, f =>
                {
                    if (!(f is VarConfig)) return false;
                    // Once filled, or while not yet visible, the dialog is left alone but still
                    // claimed by returning true, so Run never answers it Yes.
                    if (filled || !f.Visible) return true;
                    filled = true;
                    var levels = new[] { "99", "97", "95", "90" };
                    // The levels go into txlevel1 to txlevel4 in order, matching the 99|97|95|90
                    // asserted below.
                    for (int i = 0; i < 4; i++) Ui.Find<Control>(f, "txlevel" + (i + 1)).Text = levels[i];
                    Click(f, "barButtonItem1");
                    return true;
                });
            }
            var current = Store.Instance.RowsOf("Varposconfig", new Condition().AndCondition("Iscurrent", "Y")).Single();
            Assert.Equal("99|97|95|90", PingoFeed.Text(current, "VarConfidencelevel"));
            // The saved configuration becomes Id 2 with Iscurrent Y, and the table then holds two
            // rows, so the save adds a row rather than changing the first one.
            Assert.Equal("2", PingoFeed.Text(current, "Id"));
            Assert.Equal(2, Store.Instance.RowsOf("Varposconfig", null).Count);
        }

        [Fact]
        public void Var_configuration_without_a_grouping_opens_with_its_levels()
        {
            var ui = TestHost.Get<VarGUI>("VarGUI");
            // Empties DimensionGroupby on configuration 1 before the screen opens.
            Store.Instance.UpdateRows("Varposconfig", new System.Collections.Generic.Dictionary<string, object> { { "DimensionGroupby", "" } }, new Condition().AndCondition("Id", "1"));
            string level = null;
            using (TestHost.Show(ui))
            {
                Run(() => Click(ui, "barButtonItem2"), () => level != null, null, f =>
                {
                    if (!(f is VarConfig)) return false;
                    // The first level is read once the dialog is visible, and the test then closes
                    // the dialog itself. The level is expected with two decimals, as 99.00.
                    if (level == null && f.Visible) { level = Ui.Find<Control>(f, "txlevel1").Text; f.Close(); }
                    return true;
                });
            }
            Assert.Equal("99.00", level);
        }

        [Fact]
        public void Var_execution_writes_a_report_from_the_rate_history()
        {
            var ui = TestHost.Get<VarGUI>("VarGUI");
            using (TestHost.Show(ui))
            {
                // the batch has ended (its rows written) once the screen's poll sees it end; the user says yes to the poll's offer to reload
                Run(() => Click(ui, "barButtonItem1"), () => Reports("V") == 2, ui, null, DialogResult.Yes);
                Assert.Equal(2, Reports("V"));
                Assert.True(Store.Instance.RowsOf("VarposOverviewView", null).Count > 3);
                // the overview's totals of the new report for the configured window (250) and level, as its combos ask
                string id = Store.Instance.RowsOf("Varposreport", new Condition().AndCondition("ReportType", "V")).Max(r => PingoFeed.Number(r, "ReportId")).ToString();
                string var = ui.IVarBLLService.getVarSum(id, "250", "99").Single().Var2;
                Assert.NotNull(var);
                // The new report must be tied to configuration 1.
                Assert.Equal("1", PingoFeed.Text(Store.Instance.RowsOf("Varposreport", new Condition().AndCondition("ReportId", id)).Single(), "MultiposconfigId"));
                // the screen reloads after that yes; the new run is picked on the bar
                var dock = (Control)typeof(VarGUI).GetField("barDockControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
                // The report combo is hosted in a ToolStrip on the dock control and is found as
                // the only ComboBoxEdit among the hosted controls.
                var picker = dock.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripControlHost>()).Select(h => h.Control).OfType<ComboBoxEdit>().Single();
                // ReportMap maps a report id to the text shown in the combo. The wait lasts until
                // the reload adds the new id.
                Ui.Until(() => ui.ReportMap.ContainsT1(id));
                // Each try opens and closes the popup, and the wait ends once the new report's
                // text is among the combo's items.
                Ui.Until(() => { picker.ShowPopup(); picker.ClosePopup(); return picker.Properties.Items.Contains(ui.ReportMap.GetT2(id)); });
                picker.SelectedIndex = picker.Properties.Items.IndexOf(ui.ReportMap.GetT2(id));
                var overview = (OverViewUI)ui.PropertiesUI.Single(c => c is OverViewUI);
                var tree = (DevExpress.XtraTreeList.TreeList)typeof(OverViewUI).GetField("m_treeList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overview);
                // Gives the first tree row's Var, or null while the tree's data source is not a
                // List<NewVarpos>.
                Func<string> totals = () => (tree.DataSource as System.Collections.Generic.List<NewVarpos>)?.First().Var;
                // The overview is ready once it shows the picked report and its total equals the
                // service's Var2.
                Ui.Until(() => overview.Value == id && totals() == var);
                Assert.Equal(var, totals());
            }
        }
    }
}
