/*
 * Checks rules that the Rk screens and coverage tables rest on. The first test shows the credit
 * control and credit limit monitor screens together and changes two hold limits in the store. It
 * then pumps the window loop through Ui.Until until each grid shows its own new value and no row
 * of the other. The second test adds an already stored pair on the forecast rate screen and checks
 * that the save is refused. The third calls IndexOf on both coverage table types without any
 * screen.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ats.Server;
using Brivalin.Plugin.Quariro.Rk.Monitor.CreditControl;
using Brivalin.Plugin.Quariro.Rk.Monitor.CreditLimit;
using Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using CoverageTable = Brivalin.Plugin.Quariro.Rk.CreditLimit.LimitCoverage.CoverageTable;
using SettleCoverageTable = Brivalin.Plugin.Quariro.Rk.SettleLimit.LimitCoverage.CoverageTable;
using Condition = Ats.Foundation.Condition.Condition;
using Row = System.Collections.Generic.Dictionary<string, object>;

namespace Brivalin.Tests.Rk005
{
    /// <summary>The rules 005's jobs rest on: which pushes each limit monitor takes, unique forecast pairs.</summary>
    public class Rk005RuleTests
    {
        [Fact]
        public void Each_limit_monitor_takes_only_its_own_limits_and_pushes()
        {
            Brivalin.Frame.Handler.AppFormHandler.MainForm = new Form(); // the shell's window, which the monitors follow
            var control = TestHost.Get<CreditControlGUI>("CreditControlGUI");
            var limits = TestHost.Get<CreditLimitMonitorGUI>("CreditLimitMonitorGUI");
            using (TestHost.Show(control))
            using (TestHost.Show(limits))
            {
                var users = Ui.Find<GridControl>(control, "gridControl1");
                var parties = Ui.Find<GridControl>(limits, "gridControl1");
                // Both grids must hold their seeded rows, two users and three parties, before the
                // store changes, or the row lookups below could miss.
                Ui.Until(() => users.DataSource is DataTable u && u.Rows.Count == 2 && parties.DataSource is DataTable p && p.Rows.Count == 3);
                // ID 201 is listed only by the user grid and ID 101 only by the party grid, so
                // each update should reach one screen.
                Store.Instance.UpdateRows("CollateralLimit", new Row { { "HoldLimit", "70000" } }, new Condition().AndCondition("ID", "201"));
                Store.Instance.UpdateRows("CollateralLimit", new Row { { "HoldLimit", "90000" } }, new Condition().AndCondition("ID", "101"));
                // Rows.Find with two values needs a two-column primary key on the table; a user
                // row's second key value is empty.
                var party = ((DataTable)parties.DataSource).Rows.Find(new object[] { "101", "BOCSH" });
                var user = ((DataTable)users.DataSource).Rows.Find(new object[] { "201", "" });
                // Limits are shown with thousands separators and two decimals, so 90000 reads
                // 90,000.00. Ui.Until returns silently on timeout, so the assertion below is what
                // fails if a push never arrives.
                Ui.Until(() => (string)party["HoldLimit"] == "90,000.00" && (string)user["HoldLimit"] == "70,000.00");
                Assert.Equal(new[] { "70,000.00", "90,000.00" }, new[] { (string)user["HoldLimit"], (string)party["HoldLimit"] });
                // The unchanged counts show that a push updates a listed row in place and adds no
                // row for the other screen's ID.
                Assert.Equal(2, ((DataTable)users.DataSource).Rows.Count);
                Assert.Equal(3, ((DataTable)parties.DataSource).Rows.Count);
                Assert.DoesNotContain(((DataTable)users.DataSource).Rows.Cast<DataRow>(), r => (string)r["ID"] == "101");
                Assert.DoesNotContain(((DataTable)parties.DataSource).Rows.Cast<DataRow>(), r => (string)r["ID"] == "201");
                // each screen also gets the other's push: delivered while the screens are up and pumped (a screen's
                // delivery waits on its window's thread, which after the last test nothing pumps)
                Ui.Until(() => com.adaptiveMQ2.LocalBus.Flush(0));
            }
        }

        [Fact]
        public void A_forecast_pair_already_in_the_grid_is_not_saved_twice()
        {
            var ui = TestHost.Get<ForecastRateGUI>("ForecastRateGUI");
            using (TestHost.Show(ui))
            {
                var view = (GridView)Ui.Find<GridControl>(ui, "gridControl1").MainView;
                Ui.Until(() => view.RowCount == 2 && Ui.Find<SimpleButton>(ui, "sbAdd").Enabled);
                Ui.Find<SimpleButton>(ui, "sbAdd").PerformClick();
                view.FocusedRowHandle = 2;
                // USDCNY is already stored, so this new row duplicates a pair in the grid.
                view.SetRowCellValue(2, "Pair", "USDCNY");
                var boxes = TestHost.Answering(DialogResult.OK, () => Ui.Find<SimpleButton>(ui, "sbUpdate").PerformClick());
                // The expected message box says the currency pair must not repeat.
                Assert.Contains(boxes, b => b.Contains("货币对不能重复"));
                Assert.Single(Store.Instance.RowsOf("Forecastrate", new Condition().AndCondition("Pair", "USDCNY")));
                // The refused row is dropped from the grid as well as kept out of the store.
                Assert.Equal(2, view.RowCount);
            }
        }

        [Fact]
        public void A_coverage_row_is_found_at_its_list_index_past_a_row_without_instrument()
        {
            // The first row has no instrument; the expected index 1 shows that IndexOf counts it
            // as a position rather than skipping it.
            var rows = new System.Collections.Generic.List<CoverageTable> { new CoverageTable(), new CoverageTable { Instrument = "USDCNY" } };
            Assert.Equal(1, CoverageTable.IndexOf(rows, "USDCNY"));
            // the settlement limit's table counts the same way
            var settleRows = new System.Collections.Generic.List<SettleCoverageTable> { new SettleCoverageTable(), new SettleCoverageTable { Instrument = "USDCNY" } };
            Assert.Equal(1, SettleCoverageTable.IndexOf(settleRows, "USDCNY"));
        }
    }
}
