/*
 * Exercises DalreTor services and screens taken from TestHost, changing data through
 * Ats.Server.Store or the DAL servers and then checking what the screens show. Controls are found
 * by walking a form with All, and private members are reached with Field; both come from the
 * statically imported Ui class, as does Until, which is given a condition to wait for. The deal
 * log test checks paging and child lookups in the service, then the grid's rows as deals are
 * added. The stop-loss test collects pushed limits through events, and the rate panel tests drive
 * the modal setup dialog from a timer and reload static data after a failed load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.DAL.Interface.DalreTor.RatePanel;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.CustomForms;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RateSetup;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Handler;
using DevExpress.XtraEditors;
using Xunit;
using static Brivalin.Tests.DalreTor003.Ui;

namespace Brivalin.Tests.DalreTor003
{
    /// <summary>003 DalreTor: the deal log, the stop-loss feed and the rate panel's setup, through the objects the shell wires.</summary>
    public class DalreTor003JobTests
    {
        [Fact]
        public void The_deal_log_pages_a_pairs_deals_and_finds_a_deals_children()
        {
            IDealLogBLLService bll = TestHost.Get<IDealLogBLLService>("IDealLogBLLService");
            // Called first, before the selects whose TypeOfEvent the test expects as names such as
            // New and Extension.
            bll.SetTypeOfEventDic();
            var cond = new Dictionary<string, string> { { "ROLETYPE", "C" }, { "SYMBOL", "USD/JPY" } };
            // Two USD/JPY deals match the filter; SelectByPage with page 1 and size 1 then returns
            // just one of them, D20240102002.
            Assert.Equal(2, bll.SelectPageSize(cond));
            var deals = bll.SelectByPage(cond, 1, 1);
            Assert.Equal("D20240102002", deals.Single().ExecID);
            Assert.Equal("New", deals[0].TypeOfEvent);
            Assert.Equal("2024/04/04", deals[0].SettlDate);
            // SelectChild looks up by the parent's EXECID and finds its single Extension deal.
            var children = bll.SelectChild(new Dictionary<string, string> { { "EXECID", "D20240102002" } });
            Assert.Equal("Extension", children.Single().TypeOfEvent);

            // on the screen: the pair filter offers the deals' names; USD/JPY and 查询 list its two deals
            DealLogGUI log = TestHost.Get<DealLogGUI>("DealLogGUI");
            using (TestHost.Show(log))
            {
                var pair = All(log).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
                Assert.Contains("USD/CNY", pair.Properties.Items.Cast<object>());
                // The pair is selected by its index among the items; after the query, every row
                // must be a USD/JPY deal, checked through GetRow.
                pair.SelectedIndex = pair.Properties.Items.IndexOf("USD/JPY");
                All(log).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "查询").PerformClick();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)All(log).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                Assert.Equal(2, view.RowCount);
                Assert.All(Enumerable.Range(0, 2), h => Assert.Equal("USD/JPY", ((DalreTorFXDeal)view.GetRow(h)).Symbol));

                // the day's deals come in one by one and the dealer asks for every pair after each, the window 10 px shorter: at
                // each count, the rows ending anywhere up to the grid's bottom edge and past it (29 rows end within a scrollbar's
                // breadth of it), the log lists them and stops painting
                log.FindForm().Height -= 10;
                pair.SelectedIndex = pair.Properties.Items.IndexOf("");
                DataGridView rows = All(log).OfType<DataGridView>().Single();
                // painted holds the time of the DataGridView's latest Paint; the handler is
                // removed in finally so it does not outlive the test.
                DateTime painted = DateTime.Now;
                PaintEventHandler onPaint = (s, e) => painted = DateTime.Now;
                rows.Paint += onPaint;
                try
                {
                    for (int n = 1; n <= 36; n++)
                    {
                        // Inserts deal n as T202612140 plus n in two digits, T20261214001 to
                        // T20261214036, all EUR/USD spot.
                        Ats.Server.Store.Instance.Insert("FXDealLog", new Ats.Model.DalreTor.FXDealLog { EXECID = "T202612140" + n.ToString("00"), TRADEDATE = "20261214", SECURITYTYPE = "FXSPOT", SYMBOL = "EUR/USD", SIDE = "B", LASTPX = 1.0855m, LASTSPOTRATE = 1.0855m, CURRENCY = "EUR", CURRENCY2 = "USD", LASTQTY = 1000000, CALCULATEDCCYLASTQTY = 1085500, SPOTDATE = "20261216", SETTLDATE = "20261216", TAKERACCOUNT = "SH-ADMIN-01", MAKERACCOUNT = "SH-DESK", EXECINST = "44", TYPEOFEVENT = "N", LOCATION = "SH" });
                        All(log).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "查询").PerformClick();
                        // Reset after the click so the quiet period is counted from the query; the
                        // wait ends only after 300 ms with no repaint, and its message names the
                        // deal count.
                        painted = DateTime.Now;
                        Until(() => (DateTime.Now - painted).TotalMilliseconds > 300, "the log still painting with " + (4 + n) + " deals");
                        Assert.Equal(4 + n, view.RowCount);
                    }
                }
                finally { rows.Paint -= onPaint; }
            }
        }

        [Fact]
        public void The_stop_loss_feed_hands_on_the_limits_and_details_the_server_pushes()
        {
            IStoplosslimitHandler handler = TestHost.Get<IStoplosslimitHandler>("IStoplosslimitHandler");
            var limits = new List<Stoplosslimit>();
            var details = new List<Stoplosslimitdetail>();
            // The method-group delegates are kept in locals so the same instances can be removed
            // in finally.
            delSendLimit onLimit = limits.Add;
            delSendDetail onDetail = details.Add;
            handler.sendLimit += onLimit;
            handler.sendDetail += onDetail;
            try
            {
                // The asserts expect the events to have fired by the time these calls return: one
                // USD limit, and details for EUR/USD and USD/JPY compared in sorted order.
                handler.subscribeLimit(new[] { "Stoplosslimit" });
                handler.subscribeLimitDetail(new[] { "Stoplosslimitdetail.1" });
                Assert.Equal("USD", limits.Single().CurrencyShortname);
                Assert.Equal(new[] { "EUR/USD", "USD/JPY" }, details.Select(d => d.Pair).OrderBy(p => p));
            }
            finally
            {
                // Handlers and subscriptions are removed even when an assert fails, so later
                // pushes do not reach these lists.
                handler.sendLimit -= onLimit;
                handler.sendDetail -= onDetail;
                handler.unSubscribeLimit(new[] { "Stoplosslimit" });
                handler.unSubscribeLimitDetail(new[] { "Stoplosslimitdetail.1" });
            }

            // the open screen follows the server: limit 1 used up to 185,000, a CNY limit 2 with its detail added
            StoplosslimitGUI screen = TestHost.Get<StoplosslimitGUI>("StoplosslimitGUI");
            using (TestHost.Show(screen))
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)All(screen).OfType<DevExpress.XtraGrid.GridControl>().First().MainView;
                // Waits for the seeded limit before the store changes, so the two-row wait below
                // can only pass once the insert has arrived.
                Until(() => view.RowCount == 1);
                Ats.Server.Store server = Ats.Server.Store.Instance;
                // Raises limit 1's used amount, then inserts CNY limit 2 and its USD/CNY detail;
                // the grid must show both, limit 1 first.
                server.UpdateRows("Stoplosslimit", new Dictionary<string, object> { { "Usedamount", "185000" } }, new Ats.Foundation.Condition.Condition().AndCondition("Id", "1"));
                server.Insert("Stoplosslimit", new Stoplosslimit { Id = "2", CurrencyShortname = "CNY", Limitkind = "PL", Allocatedamount = "3000000", Usedamount = "0", Status = "A" });
                server.Insert("Stoplosslimitdetail", new Stoplosslimitdetail { Id = "21", StoplosslimitId = "2", Pair = "USD/CNY" });
                Until(() => view.RowCount == 2);
                Assert.Equal("185000", ((Stoplosslimit)view.GetRow(0)).Usedamount);
                Assert.Equal("CNY", ((Stoplosslimit)view.GetRow(1)).CurrencyShortname);
                // Focusing row 1 must make the last grid show limit 2's detail.
                view.FocusedRowHandle = 1;
                var detailView = (DevExpress.XtraGrid.Views.Grid.GridView)All(screen).OfType<DevExpress.XtraGrid.GridControl>().Last().MainView;
                Assert.Equal("USD/CNY", ((Stoplosslimitdetail)detailView.GetRow(0)).Pair);
            }
        }

        [Fact]
        public void The_rate_panels_setup_dialog_adds_a_rate_set_and_saves_it()
        {
            RatePanelGUI panel = TestHost.Get<RatePanelGUI>("RatePanelGUI");
            IRatePanelDALServer server = TestHost.Get<IRatePanelDALServer>("IRatePanelDALServer");
            using (TestHost.Show(panel))
            {
                DevExpress.XtraBars.BarItem setupButton = Field<DevExpress.XtraBars.BarItem>(panel, "beiSetup");
                Until(() => setupButton.Enabled);
                // a user: 设置 (the seeded set shows its pairs ticked; Save), Add Rate Set and a name, checks EUR/USD-FWD and its 1M,
                // Save, closes the dialog; the panel offers the set
                int step = 0;
                string[] ticked = null;
                // PerformClick on setupButton does not return until the modal dialog closes. A
                // WinForms timer plays the user, because its ticks still run inside the dialog's
                // message loop.
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 };
                user.Tick += delegate
                {
                    // Each tick acts on the topmost visible modal form; which set ltbcRateset has
                    // selected tells the stage SetupGUI is at.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dialog is AddRateSet)
                    {
                        All(dialog).OfType<TextEdit>().Single().Text = "测试报价集";
                        All(dialog).OfType<SimpleButton>().Single(b => b.Text == "Ok").PerformClick();
                    }
                    else if (dialog is SetupGUI && step == 0 && "默认报价集".Equals(Field<ListBoxControl>(All(dialog).OfType<RateSetupUI>().Single(), "ltbcRateset").SelectedItem))
                    {
                        step = 1;
                        RateSetupUI setup = All(dialog).OfType<RateSetupUI>().Single();
                        CheckedListBoxControl pairs = Field<CheckedListBoxControl>(setup, "clbcSymbolTenor");
                        ticked = Enumerable.Range(0, pairs.ItemCount).Where(i => pairs.GetItemChecked(i)).Select(i => pairs.GetItemText(i)).ToArray();
                        Field<DevExpress.XtraBars.BarItem>(setup, "btnSave").PerformClick();
                        // Add Rate Set is clicked through BeginInvoke so this tick returns first;
                        // a later tick then answers the AddRateSet dialog with the name and Ok.
                        dialog.BeginInvoke((Action)All(dialog).OfType<SimpleButton>().Single(b => b.Text == "Add Rate Set").PerformClick);
                    }
                    else if (dialog is SetupGUI && step == 1 && "测试报价集".Equals(Field<ListBoxControl>(All(dialog).OfType<RateSetupUI>().Single(), "ltbcRateset").SelectedItem))
                    {
                        step = 2;
                        RateSetupUI setup = All(dialog).OfType<RateSetupUI>().Single();
                        CheckedListBoxControl pairs = Field<CheckedListBoxControl>(setup, "clbcSymbolTenor"), tenors = Field<CheckedListBoxControl>(setup, "clbcTenor");
                        pairs.SelectedIndex = Enumerable.Range(0, pairs.ItemCount).Single(i => pairs.GetItemText(i) == "EUR/USD-FWD");
                        pairs.SetItemChecked(pairs.SelectedIndex, true);
                        tenors.SetItemChecked(Enumerable.Range(0, tenors.ItemCount).Single(i => tenors.GetItemText(i) == "1M"), true);
                        Field<DevExpress.XtraBars.BarItem>(setup, "btnSave").PerformClick();
                        // Closing the dialog lets PerformClick return; Dispose in finally stops
                        // the timer even if a step throws.
                        dialog.Close();
                    }
                };
                user.Start();
                try { setupButton.PerformClick(); }
                finally { user.Dispose(); }
                // The seeded set showed EUR/USD spot and forward and USD/JPY spot, and saving it
                // unchanged must still leave three rows. The new set is stored as one row with
                // FWD, 1M and STANDARD.
                Assert.Equal(new[] { "EUR/USD-SPOT", "EUR/USD-FWD", "USD/JPY-SPOT" }, ticked);
                Assert.Equal(3, server.SelectRateset().Body.Count(r => r.RatesetShortName == "默认报价集"));
                Brivalin.Model.BlenderRateset saved = server.SelectRateset().Body.Single(r => r.RatesetShortName == "测试报价集");
                Assert.Equal(new[] { "EUR/USD", "FWD", "1M", "STANDARD" }, new[] { saved.Symbol, saved.DealType, saved.Tenors, saved.OfrGrpgId });
                Assert.Contains("测试报价集", Field<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(panel, "rirgRateSet").Items.Cast<object>());
            }
        }

        [Fact]
        public void A_rate_panel_opened_after_a_failed_static_data_load_loads_it_again_and_offers_the_groups_accounts()
        {
            RatePanelGUI panel = TestHost.Get<RatePanelGUI>("RatePanelGUI");
            RatePanelStaticData data = TestHost.Get<RatePanelStaticData>("RatePanelStaticData");
            // the shell starts anew: nothing of the rate panel's static data loaded yet
            typeof(RatePanelStaticData).GetField("hasLoad", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            RatePanelStaticData.dalreTorAccountList = null;
            // at start-up the server lists a second tenor named 1M: the shell's load of the static data stops at the tenors
            Ats.Server.Store.Instance.Insert("DdlnDefTbl", new Ats.Model.DataManager.StaticData.DdlnDefTbl { TrmCd = "1MX", DdlnNm = "1M", SeqNo = 6, StdDdlnInd = "1" });
            Assert.ThrowsAny<ArgumentException>(() => data.Load());
            // the row is put right and the dealer opens the rate panel: it loads the data again and offers the group's accounts
            Ats.Server.Store.Instance.Delete("DdlnDefTbl", new Ats.Foundation.Condition.Condition().AndCondition("TrmCd", "1MX"), typeof(Ats.Model.DataManager.StaticData.DdlnDefTbl));
            using (TestHost.Show(panel))
            {
                DevExpress.XtraBars.BarItem setupButton = Field<DevExpress.XtraBars.BarItem>(panel, "beiSetup");
                // The toolbar, then the first account, must appear, showing that the panel loaded
                // the static data again after the failed load.
                Until(() => setupButton.Enabled, "the toolbar");
                Until(() => "SH-ADMIN-01".Equals(Field<DevExpress.XtraBars.BarEditItem>(panel, "beiAccount").EditValue), "the group's first account");
            }
        }
    }
}
