/*
 * Shows the risk screens that the test host builds (credit control, collateral summaries, position
 * monitor, forecast rates, middle-office parameters and VaR) on the rows in Store.Instance. Each
 * test gets a screen by its object id, shows it, and waits with Ui.Until until the first rows
 * arrive. Some tests then change Store.Instance and wait for the screen to pick up the change;
 * others drive the screen's buttons and read the stored rows back through PingoFeed.Text. Row is
 * the column-to-value dictionary given to UpdateRows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ats.Model.Position;
using Ats.Model.RiskManager;
using Ats.Server;
using Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit;
using Brivalin.Plugin.Quariro.Rk.MiddleManage;
using Brivalin.Plugin.Quariro.Rk.Monitor.CreditControl;
using Brivalin.Plugin.Quariro.Rk.Monitor.Position;
using Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate;
using Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition;
using Brivalin.Plugin.Quariro.Rk.RiskManager.Var;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Condition = Ats.Foundation.Condition.Condition;
using Row = System.Collections.Generic.Dictionary<string, object>;

namespace Brivalin.Tests.Rk005
{
    /// <summary>005's screens, created and shown as the shell does, on the server stand-in's rows.</summary>
    public class Rk005JobTests
    {
        [Fact]
        public void Credit_control_shows_the_users_limits_and_their_pushed_changes()
        {
            Brivalin.Frame.Handler.AppFormHandler.MainForm = new Form(); // the shell's window, which the monitor follows
            var ui = TestHost.Get<CreditControlGUI>("CreditControlGUI");
            using (TestHost.Show(ui))
            {
                var grid = Ui.Find<GridControl>(ui, "gridControl1");
                // The grid's source is swapped in once loaded, so the wait checks both that it is
                // a DataTable and that it holds two rows.
                Ui.Until(() => grid.DataSource is DataTable t && t.Rows.Count == 2);
                var table = (DataTable)grid.DataSource;
                // The users are sorted before comparing, so the order the rows arrive in does not
                // matter.
                Assert.Equal(new[] { "admin", "trader1" }, table.Rows.Cast<DataRow>().Select(r => (string)r["User"]).OrderBy(u => u));
                // The new amount is written as the string "800000", and the screen holds it as the
                // double 800000.
                Store.Instance.UpdateRows("CollateralLimit", new Row { { "PrincipalAmount", "800000" } }, new Condition().AndCondition("ID", "201"));
                // The table's key has two parts, and the pushed row is found by ID 201 with an
                // empty second part.
                Ui.Until(() => (double)table.Rows.Find(new object[] { "201", "" })["PrincipalAmount"] == 800000);
                Assert.Equal(800000d, table.Rows.Find(new object[] { "201", "" })["PrincipalAmount"]);
            }
        }

        [Fact]
        public void Credit_limit_monitors_put_their_export_button_on_the_hosts_toolbar()
        {
            Brivalin.Frame.Handler.AppFormHandler.MainForm = new Form(); // the shell's window, which the monitor follows
            // The same check is run on both monitors.
            foreach (string id in new[] { "CreditLimitMonitorGUI", "CreditControlGUI" })
            {
                var ui = TestHost.Get<UserControl>(id);
                using (TestHost.Show(ui))
                {
                    // The screen's grandparent is the plug-in host, and the export button is
                    // looked for on the host's toolbar, not on the screen.
                    var host = (Brivalin.Plugin.Imp.BasePlugin)ui.Parent.Parent;
                    // The expected caption follows the current language.
                    string export = Brivalin.Frame.Language.LanguageHandler.CurrentLanguage == Brivalin.Frame.Language.LanguageEnum.Chinese ? "导出" : "Export";
                    Assert.Contains(host.ToolStrip.Items.OfType<ToolStripButton>(), b => b.Text == export);
                }
            }
        }

        [Fact]
        public void The_collateral_summary_pie_fills_the_room_below_the_amounts()
        {
            var ui = TestHost.Get<CollateralLimitDetailUC>("CollateralLimitDetailUC");
            using (TestHost.Show(ui))
            {
                var panel = Ui.Find<TableLayoutPanel>(ui, "tableLayoutPanel1");
                var pie = Ui.Find<Control>(ui, "m_panelDrawing");
                // The pie must end within 10 pixels of the panel's bottom and be taller than a
                // third of the panel.
                Assert.InRange(panel.Height - pie.Bottom, 0, 10);
                Assert.True(pie.Height > panel.Height / 3, pie.Height + " of " + panel.Height);
            }
        }

        [Fact]
        public void The_second_collateral_summary_takes_a_limit_without_a_total_yet()
        {
            var ui = TestHost.Get<CollateralLimitDetailUC2>("CollateralLimitDetailUC2");
            using (TestHost.Show(ui))
            {
                var total = Ui.Find<Control>(ui, "label17");
                // The total starts at 400000. Blanking TotalCreditAmount on limit 103 must empty
                // the total and show 0 in label111.
                Ui.Until(() => total.Text == "400000");
                Store.Instance.UpdateRows("CollateralLimit", new Row { { "TotalCreditAmount", "" } }, new Condition().AndCondition("ID", "103"));
                Ui.Until(() => total.Text == "");
                Assert.Equal("", total.Text);
                Assert.Equal("0", Ui.Find<Control>(ui, "label111").Text);
            }
        }

        [Fact]
        public void Position_monitor_shows_the_positions_and_their_pushed_changes()
        {
            var ui = TestHost.Get<PositionMonitorGUI>("PositionMonitorGUI");
            using (TestHost.Show(ui))
            {
                var grid = Ui.Find<GridControl>(ui, "gridControl1");
                // The monitor's list must hold both positions before any field is checked.
                Ui.Until(() => grid.DataSource is List<PositionMonitorEntity> l && l.Count == 2);
                var first = ((List<PositionMonitorEntity>)grid.DataSource).Single(p => p.id == "1");
                // The expected name, folder, pair, currency and warning flag of position 1.
                Assert.Equal(new[] { "美元兑人民币即期", "FX01", "USDCNY", "USD", "Y" }, new[] { first.name, first.folder, first.ccyPair, first.positionCcy, first.isWarning });
                Store.Instance.UpdateRows("PositionMonitorEntity", new Row { { "currentOpenPosition", "1500000" } }, new Condition().AndCondition("id", "1"));
                // read from a copy: the monitor changes its list on the bus's thread while the push arrives
                Func<PositionMonitorEntity> pushed = () => ((List<PositionMonitorEntity>)grid.DataSource).ToArray().FirstOrDefault(p => p != null && p.id == "1");
                // The ?. guards against the position being missing from the copy while the list is
                // rebuilt.
                Ui.Until(() => pushed()?.currentOpenPosition == 1500000m);
                Assert.Equal(1500000m, pushed().currentOpenPosition);
            }
        }

        [Fact]
        public void A_forecast_rate_added_in_the_grid_is_stored()
        {
            var ui = TestHost.Get<ForecastRateGUI>("ForecastRateGUI");
            using (TestHost.Show(ui))
            {
                var grid = Ui.Find<GridControl>(ui, "gridControl1");
                var view = (GridView)grid.MainView;
                // Add is only pressed once both stored rates are shown and the button is enabled.
                Ui.Until(() => view.RowCount == 2 && Ui.Find<SimpleButton>(ui, "sbAdd").Enabled);
                Ui.Find<SimpleButton>(ui, "sbAdd").PerformClick();
                // Add appends a blank third row, handle 2, which is then filled in and saved.
                Assert.Equal(3, view.RowCount);
                view.FocusedRowHandle = 2;
                view.SetRowCellValue(2, "Pair", "USDKRW");
                view.SetRowCellValue(2, "OneMonth", 1.5m);
                TestHost.Answering(DialogResult.OK, () => Ui.Find<SimpleButton>(ui, "sbUpdate").PerformClick());
                var stored = Store.Instance.RowsOf("Forecastrate", new Condition().AndCondition("Pair", "USDKRW")).Single();
                // The stored value reads back as the text 1.5.
                Assert.Equal("1.5", Ats.Pingo.PingoFeed.Text(stored, "OneMonth"));
            }
        }

        [Fact]
        public void A_forecast_rate_edited_beside_an_added_row_is_updated_in_place()
        {
            var ui = TestHost.Get<ForecastRateGUI>("ForecastRateGUI");
            using (TestHost.Show(ui))
            {
                var view = (GridView)Ui.Find<GridControl>(ui, "gridControl1").MainView;
                Ui.Until(() => view.RowCount == 2 && Ui.Find<SimpleButton>(ui, "sbAdd").Enabled);
                Ui.Find<SimpleButton>(ui, "sbAdd").PerformClick();
                view.SetRowCellValue(2, "Pair", "USDKRW");
                // The pair of row 0 is read before its rate is edited, and Single then checks that
                // saving beside the new row updated that row rather than adding a second one.
                string stored = (string)view.GetRowCellValue(0, "Pair");
                view.SetRowCellValue(0, "OneMonth", 0.02m);
                TestHost.Answering(DialogResult.OK, () => Ui.Find<SimpleButton>(ui, "sbUpdate").PerformClick());
                var rows = Store.Instance.RowsOf("Forecastrate", new Condition().AndCondition("Pair", stored));
                Assert.Equal("0.02", Ats.Pingo.PingoFeed.Text(rows.Single(), "OneMonth"));
            }
        }

        [Fact]
        public void A_forecast_rate_deleted_after_a_search_and_an_add_is_the_focused_one()
        {
            var ui = TestHost.Get<ForecastRateGUI>("ForecastRateGUI");
            using (TestHost.Show(ui))
            {
                var view = (GridView)Ui.Find<GridControl>(ui, "gridControl1").MainView;
                Ui.Until(() => view.RowCount == 2 && Ui.Find<SimpleButton>(ui, "sbAdd").Enabled);
                // Both stored pairs are read before the search. After the search and an add,
                // deleting with handle 0 focused must remove only row 0's pair and keep the
                // searched one.
                string focused = (string)view.GetRowCellValue(0, "Pair"), searched = (string)view.GetRowCellValue(1, "Pair");
                Ui.Find<ComboBoxEdit>(ui, "cbePair").Text = searched;
                Ui.Find<SimpleButton>(ui, "sbSelect").PerformClick();
                Ui.Find<SimpleButton>(ui, "sbAdd").PerformClick();
                view.FocusedRowHandle = 0;
                TestHost.Answering(DialogResult.OK, () => Ui.Find<SimpleButton>(ui, "sbDelete").PerformClick());
                Assert.Empty(Store.Instance.RowsOf("Forecastrate", new Condition().AndCondition("Pair", focused)));
                Assert.Single(Store.Instance.RowsOf("Forecastrate", new Condition().AndCondition("Pair", searched)));
            }
        }

        [Fact]
        public void Position_details_show_the_rows_of_the_stored_report()
        {
            var ui = TestHost.Get<showDetials>("showDetials");
            // This screen is a form of its own, so it is shown directly and disposed by the using
            // block.
            using (ui)
            {
                ui.Show();
                var grid = Ui.Find<GridControl>(ui, "gridControl1");
                Ui.Until(() => grid.DataSource is List<DataPosition> l && l.Count == 2);
                Assert.Equal(new[] { "5001", "5002" }, ((List<DataPosition>)grid.DataSource).Select(d => d.DealId).OrderBy(d => d));
            }
        }

        [Fact]
        public void Middle_office_limit_and_ratios_are_saved()
        {
            var form = TestHost.Get<SetParamForm>("SetParamForm");
            using (form)
            {
                form.Show();
                // The limit is typed with group separators and must be stored as 8000000.
                Ui.Find<Control>(form, "maxinput").Text = "8,000,000";
                Ui.Find<SimpleButton>(form, "addBtn").PerformClick();
                Ui.Type(Ui.Find<Brivalin.Quariro.Utils.UI.Inputbox.InputBox>(form, "te1").MaskBox, "12.25"); // a ratio with the form's two decimals
                var boxes = TestHost.Answering(DialogResult.OK, () => Ui.Find<SimpleButton>(form, "saveBtn").PerformClick());
                // Saving must report through a message box containing the expected text.
                Assert.Contains(boxes, b => b.Contains("修改成功"));
            }
            var stored = Store.Instance.RowsOf("HrMiddleParameter", null);
            Assert.Equal("8000000", Ats.Pingo.PingoFeed.Text(stored.Single(r => Ats.Pingo.PingoFeed.Text(r, "Name") == "LIMIT_AMOUNT"), "Value"));
            // The typed 12.25 is stored as 0.1225 next to the existing 0.05, and the values are
            // sorted before comparing.
            Assert.Equal(new[] { "0.05", "0.1225" }, stored.Where(r => Ats.Pingo.PingoFeed.Text(r, "Name") == "SIMULATION_RATIO").Select(r => Ats.Pingo.PingoFeed.Text(r, "Value")).OrderBy(v => v));
        }

        [Fact]
        public void Var_overview_grouped_by_pair_shows_the_level_on_its_bar_after_a_report_pick()
        {
            var ui = TestHost.Get<VarGUI>("VarGUI");
            // The configuration is grouped by Pair first, so the overview lists pairs.
            Store.Instance.UpdateRows("Varposconfig", new Row { { "DimensionGroupby", "Pair|Portfolio|Type of Instrument" } }, new Condition().AndCondition("Id", "1"));
            // a second report of the same configuration, a day later, with the same figures
            var report = Store.Instance.RowsOf("Varposreport", new Condition().AndCondition("ReportId", "9001")).Single();
            // Report 9001 is copied as 9002 with a later time, and its overview and pair-and-type
            // rows are copied under 9002, so both reports give the same figures.
            report[Store.Key("ReportId")] = "9002";
            report[Store.Key("Reporttime")] = "2024-01-02 18:30:00";
            Store.Instance.InsertRow("Varposreport", report);
            foreach (var table in new[] { "VarposOverviewView", "VarposPairandtypeofView" })
                foreach (var row in Store.Instance.RowsOf(table, new Condition().AndCondition("VarposreportId", "9001")))
                {
                    row[Store.Key("VarposreportId")] = "9002";
                    Store.Instance.InsertRow(table, row);
                }
            using (TestHost.Show(ui))
            {
                var overview = (OverViewUI)ui.PropertiesUI.Single(c => c is OverViewUI);
                // The overview's tree is a private field and is read by reflection.
                var tree = (DevExpress.XtraTreeList.TreeList)typeof(OverViewUI).GetField("m_treeList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overview);
                // Renders the tree as ShortName=Var pairs separated by spaces, or as an empty
                // string until its source is a list.
                Func<string> shown = () => tree.DataSource is List<NewVarpos> l ? string.Join(" ", l.Select(n => n.ShortName + "=" + n.Var)) : "";
                Func<Control, IEnumerable<ComboBoxEdit>> editors = null;
                // Collects the ComboBoxEdits below a control and does not look inside a
                // ComboBoxEdit itself.
                editors = c => c.Controls.Cast<Control>().SelectMany(k => k is ComboBoxEdit e ? new[] { e } : editors(k));
                // the bar's editor offering the text, picked as the user does
                Action<Control, string> pick = (screen, text) => editors(screen).First(e => { e.ShowPopup(); e.ClosePopup(); return e.Properties.Items.Contains(text); }).EditValue = text;
                string pairs99 = "USDCNY=120000 EURUSD=45000 Totals=152000";
                Ui.Until(() => overview.Value == "9001" && shown() == pairs99, 10000);
                Assert.Equal(pairs99, shown()); // the bar opens on Pair, 250 and 99%
                pick(overview, "95%");
                // At 95% no pair rows are shown and the total is empty.
                Ui.Until(() => shown() == "Totals=", 10000);
                // Picks report 9002 on the screen's own bar by the text ReportMap gives for it.
                pick(ui, ui.ReportMap.GetT2("9002"));
                // Both the 9002 value and the 99% figures must be back, since 9002 carries the
                // same rows.
                Ui.Until(() => overview.Value == "9002" && shown() == pairs99, 10000);
                Assert.Equal(pairs99, shown()); // the bar is back on 99%
            }
        }
    }
}
