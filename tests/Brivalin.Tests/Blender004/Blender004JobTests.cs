/*
 * Drives the blender group setup controls and the feed status service the way a user and the shell
 * would, then checks the rows they leave in Store.Instance. Each UI test gets a control from
 * TestHost, sets its ids, shows it, waits for its load to finish, fills editors it finds by name
 * or caption, and presses Save inside TestHost.Answering so dialogs are answered with OK. The
 * helpers wait on the save bar item being disabled and enabled again, which is how the tests tell
 * that a load or save has run. The last test subscribes on the in-process LocalBus and counts the
 * pushes the service publishes.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ats.Model.Blender;
using Ats.Pingo;
using Ats.Server;
using Brivalin.Quariro.Plugin.Blender.Monitor.FeedStatus;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Condition = Ats.Foundation.Condition.Condition;

namespace Brivalin.Tests.Blender004
{
    /// <summary>004's group setup pages and feed status service, created as the shell wires them, on the stand-in's rows.</summary>
    public class Blender004JobTests
    {
        /// <summary>Presses Save as a user does and waits for the save to run and the bar to come back.</summary>
        static void Save(BarItem save)
        {
            // The short 3 s wait catches the bar going disabled once the save starts; if that
            // never happens, it just times out and the next wait returns at once because the bar
            // is still enabled.
            save.PerformClick();
            Until(() => !save.Enabled, 3000);
            Until(() => save.Enabled);
        }

        /// <summary>
        /// Polls every 20 ms and pumps the message loop with Application.DoEvents, so work the
        /// control queues on the UI thread can run meanwhile. On timeout it returns without
        /// failing; the asserts that follow catch the failure.
        /// </summary>
        static void Until(System.Func<bool> done, int ms = 30000)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>
        /// Depth-first and pre-order: each control is yielded before its children, and every
        /// descendant is yielded once.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control d in All(k)) yield return d; }
        }

        /// <summary>
        /// Reads a private instance field by reflection; a wrong name makes GetField return null,
        /// so the GetValue call throws, and a wrong T makes the cast throw.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Maps each row's Parval to its ParmNm for the given parameter, the shape TypeSpot and
        /// TypeForward take.
        /// </summary>
        static Ats.Foundation.Utils.BidirectionalMapping<string, string> Methods(Process process, string param)
        {
            var map = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();
            foreach (var item in process.IGroupBLLService.GetStmCdParvalTblByParam(param)) map.Add(item.Parval, item.ParmNm);
            return map;
        }

        [Fact]
        public void Weighted_average_weights_of_a_scene_are_saved()
        {
            var process = TestHost.Get<Process>("Process");
            // The scene is set before the control is shown, so it is in place when the control
            // first loads.
            process.SceneID = "1";
            using (TestHost.Show(process))
            {
                // as the feed processing page does once the control is shown: the blend methods, then the scene
                process.TypeSpot = Methods(process, "SpotOfrIntegMtdcd");
                process.TypeForward = Methods(process, "FwdOfrIntegMtdcd");
                process.InitType();
                process.Init("EUR/USD", "1", "101");
                var save = Field<BarItem>(process, "btSave");
                // Save is disabled while Init loads the scene; waiting until it is enabled again
                // means the load has finished.
                Until(() => save.Enabled);
                // Single throws unless exactly one check box has this caption, so a missing or
                // duplicated option fails here.
                All(process).OfType<CheckEdit>().Single(c => c.Properties.Caption == "weighted average").Checked = true;
                Until(() => !save.Enabled, 3000);
                Until(() => save.Enabled && !Field<bool>(process, "focuse")); // the weights of the method are loaded
                var grid = (GridControl)All(process).Single(c => c.Name == "gridControl2");
                // The weighted average method of this scene has two weight rows.
                Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
                var view = (GridView)grid.MainView;
                // The weights are typed as percentages: 60 and 40 are expected back below as 0.6
                // and 0.4.
                view.SetRowCellValue(0, "OfrBldWtagCeft", "60");
                view.SetRowCellValue(1, "OfrBldWtagCeft", "40");
                TestHost.Answering(DialogResult.OK, () =>
                {
                    save.PerformClick();
                    Until(() => !save.Enabled);
                    Until(() => save.Enabled);
                });
            }
            var weights = Store.Instance.RowsOf("OfrBldWgtPrmtbl", new Condition().AndCondition("ScnId", "1"));
            // Sorted, so the order the rows are read in does not matter: 40 becomes 0.4 and 60
            // becomes 0.6.
            Assert.Equal(new[] { 0.4m, 0.6m }, weights.Select(w => PingoFeed.Number(w, "OfrBldWtagCeft")).OrderBy(w => w));
            // The scene's single config row must now carry the code "4" in SpotOfrIntegMtdcd.
            Assert.Equal("4", PingoFeed.Text(Store.Instance.RowsOf("OfrBldAlgrCfgTbl", new Condition().AndCondition("ScnId", "1")).Single(), "SpotOfrIntegMtdcd"));
        }

        [Fact]
        public void A_scene_of_a_group_without_feeds_saves_no_feeds_of_the_scene_shown_before()
        {
            var process = TestHost.Get<Process>("Process");
            using (TestHost.Show(process))
            {
                process.TypeSpot = Methods(process, "SpotOfrIntegMtdcd");
                process.TypeForward = Methods(process, "FwdOfrIntegMtdcd");
                process.InitType();
                var save = Field<BarItem>(process, "btSave");
                // Scene 1 of EUR/USD is loaded first, then scene 1001 of XAUUSD in group 1, so the
                // second scene is shown right after one that had feeds.
                foreach (var scene in new[] { new[] { "EUR/USD", "1", "101" }, new[] { "XAUUSD", "1001", "1" } })
                {
                    process.SceneID = scene[1];
                    process.Init(scene[0], scene[1], scene[2]);
                    // Each Init disables the bar within 3 s while it loads and enables it again
                    // when done.
                    Until(() => !save.Enabled, 3000);
                    Until(() => save.Enabled);
                }
                All(Field<Control>(process, "panel2")).OfType<CheckEdit>().Single(c => c.Properties.Caption == "best price").Checked = true;
                Until(() => save.Enabled && !Field<bool>(process, "focuse"));
                TestHost.Answering(DialogResult.OK, () => Save(save));
            }
            // Scene 1001 gets its own config row with the best price code "1"...
            Assert.Equal("1", PingoFeed.Text(Store.Instance.RowsOf("OfrBldAlgrCfgTbl", new Condition().AndCondition("ScnId", "1001")).Single(), "SpotOfrIntegMtdcd"));
            // ...and no feed rows, although the scene shown before had feeds.
            Assert.Empty(Store.Instance.RowsOf("OfrScnDtsrTbl", new Condition().AndCondition("ScnId", "1001")));
        }

        [Fact]
        public void Spot_spreads_of_a_published_scene_are_saved()
        {
            var spot = TestHost.Get<Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition.SpotControl>("SpotControl");
            spot.GroupId = "101";
            using (TestHost.Show(spot))
            {
                // Scene 6 of EUR/USD in group 101.
                spot.Init("EUR/USD", "6", "101");
                var save = Field<BarItem>(spot, "btSave");
                Until(() => save.Enabled);
                ((ComboBoxEdit)All(spot).Single(c => c.Name == "cbBidAsk")).SelectedIndex = 0;
                ((ComboBoxEdit)All(spot).Single(c => c.Name == "cbRound")).SelectedIndex = 0;
                // Each pair is an editor name and the text typed into it.
                foreach (var v in new[] { new[] { "spTrigger", "5" }, new[] { "spMin", "1" }, new[] { "tEMove", "10" }, new[] { "tEMaxTime", "1000" }, new[] { "tEStaleTime", "2000" }, new[] { "spBid1", "2" }, new[] { "spAsk1", "3" } })
                    All(spot).Single(c => c.Name == v[0]).Text = v[1];
                TestHost.Answering(DialogResult.OK, () => Save(save));
            }
            // Only the first spread row of scene 6 is checked, for its pair.
            var spread = Store.Instance.RowsOf("SpotOfrPntdifSetTbl", new Condition().AndCondition("ScnId", "6")).First();
            Assert.Equal("EUR/USD", PingoFeed.Text(spread, "CcypairEngshtnm"));
        }

        [Fact]
        public void Direct_calculation_of_a_published_pair_is_saved_and_another_pair_refused()
        {
            var calc = TestHost.Get<Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition.Calculation>("Calculation");
            calc.GroupId = "101";
            using (TestHost.Show(calc))
            {
                // Reload comes before Init, as it does for this control in the shell.
                calc.Reload();
                calc.Init("EUR/USD", "6", "101");
                var save = Field<BarItem>(calc, "btSave");
                Until(() => save.Enabled);
                ((CheckEdit)All(calc).Single(c => c.Name == "ckDirect")).Checked = true;
                var symbol = All(calc).Single(c => c.Name == "cbSymbol");
                // Types the pair and saves, returning the texts Answering collects for the dialogs
                // shown.
                System.Func<string, List<string>> saveAs = pair =>
                {
                    symbol.Text = pair;
                    return TestHost.Answering(DialogResult.OK, () => Save(save));
                };
                // USD/JPY is refused: at least one dialog is shown, and the single stored row of
                // scene 6 keeps an empty first pair.
                Assert.NotEmpty(saveAs("USD/JPY"));
                Assert.Equal("", PingoFeed.Text(Store.Instance.RowsOf("OfrAcrsClcSetTbl", new Condition().AndCondition("ScnId", "6")).Single(), "Ccypair1Engshtnm"));
                saveAs("EUR/USD");
            }
            var stored = Store.Instance.RowsOf("OfrAcrsClcSetTbl", new Condition().AndCondition("ScnId", "6")).Single();
            // With Direct checked, the row takes the chosen pair and method "01".
            Assert.Equal(new[] { "EUR/USD", "01" }, new[] { PingoFeed.Text(stored, "Ccypair1Engshtnm"), PingoFeed.Text(stored, "SpotPrcAcqMtdcd") });
        }

        [Fact]
        public void Crossed_calculation_stores_the_chosen_method_in_every_scene_of_the_pair()
        {
            var calc = TestHost.Get<Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition.Calculation>("Calculation");
            // EUR/JPY is set up direct, as USD/JPY is; EUR/USD is direct in its scenes 6 and 7
            Store.Instance.Insert("OfrAcrsClcSetTbl", new OfrAcrsClcSetTbl { SeqNo = 4, OfrGrpgId = "101", ScnId = "9", CcypairEngshtnm = "EUR/JPY", SpotPrcAcqMtdcd = "01", FwdPrcAcqMtdcd = "01" });
            calc.GroupId = "101";
            using (TestHost.Show(calc))
            {
                calc.Reload();
                calc.Init("EUR/USD", "6", "101");
                var save = Field<BarItem>(calc, "btSave");
                Until(() => save.Enabled);
                ((CheckEdit)All(calc).Single(c => c.Name == "ckCrossed")).Checked = true;
                ((CheckEdit)All(calc).Single(c => c.Name == "ckMid")).Checked = true;
                All(calc).Single(c => c.Name == "cbSymbol1").Text = "EUR/JPY";
                All(calc).Single(c => c.Name == "cbSymbol2").Text = "USD/JPY";
                // No dialog is shown for this save.
                Assert.Empty(TestHost.Answering(DialogResult.OK, () => Save(save)));
            }
            var stored = Store.Instance.RowsOf("OfrAcrsClcSetTbl", new Condition().AndCondition("CcypairEngshtnm", "EUR/USD"));
            // Each row is written as "ScnId SpotPrcAcqMtdcd Spotacrsexrtclcmthcd Ccypair1Engshtnm"
            // and sorted. Only scene 6 was shown, yet scenes 6 and 7 of EUR/USD must both hold
            // "02", "3" and EUR/JPY.
            Assert.Equal(new[] { "6 02 3 EUR/JPY", "7 02 3 EUR/JPY" }, stored.Select(r => string.Join(" ", new[] { "ScnId", "SpotPrcAcqMtdcd", "Spotacrsexrtclcmthcd", "Ccypair1Engshtnm" }.Select(f => PingoFeed.Text(r, f)))).OrderBy(r => r));
        }

        [Fact]
        public void Forward_spreads_refused_for_an_empty_bid_keep_their_coefficient_on_the_next_save_and_a_save_the_server_refuses_is_reported()
        {
            var ui = TestHost.Get<Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition.Forward_SwapUI>("Forward_SwapUI");
            // stored 1M spreads of the scene, coefficient 1 at the pair's 2 forward decimals (100); its 3M tenor has none yet
            foreach (var type in new[] { "02", "03" })
                foreach (var points in new[] { "B", "C" })
                    Store.Instance.Insert("FwdSwapOfrPntdifSetTbl", new FwdSwapOfrPntdifSetTbl { CcypairEngshtnm = "EUR/USD", OfrGrpgId = "101", ScnId = "6", ExrtTxnTpcd = type, TrmCd = "1M", Pointstype = points, PntdifCnvCeft = 100m, BuyPntdif = 2m, SellPntdif = 3m, CanAncZrInd = "1", Strusind = "1" });
            ui.GroupId = "101";
            using (TestHost.Show(ui))
            {
                // as Forward_SwapControl does when a scene is picked
                ui.PairList = ui.IGroupBLLService.GetPairs();
                ui.setPairAndSecnid("EUR/USD", "6");
                var save = Field<BarItem>(ui, "btnSave");
                Until(() => save.Enabled);
                ((ComboBoxEdit)All(ui).Single(c => c.Name == "cbeSpread")).SelectedIndex = 0;
                ((ComboBoxEdit)All(ui).Single(c => c.Name == "cbeRound")).SelectedIndex = 0;
                foreach (var v in new[] { new[] { "seChangeTrigger", "5" }, new[] { "seMinMovement", "1" }, new[] { "teMinInterval", "00:00:01" }, new[] { "teMaxTime", "00:00:10" }, new[] { "teStaleTime", "00:00:20" } })
                    All(ui).Single(c => c.Name == v[0]).Text = v[1];
                // Answering lists the dialog texts; the first save must show the message that a
                // value is empty.
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => save.PerformClick()), b => b.Contains("值不能为空"));
                foreach (var grid in new[] { "gcSwap", "gcForward" })
                {
                    var view = (GridView)((GridControl)All(ui).Single(c => c.Name == grid)).MainView;
                    // Row 1 of both the swap and the forward grid gets a bid of 4 and an ask of 5.
                    view.SetRowCellValue(1, "BuyPntdif", 4m);
                    view.SetRowCellValue(1, "SellPntdif", 5m);
                }
                // This save must go through, so the refusal below starts from stored rows.
                TestHost.Answering(DialogResult.OK, () => Save(save));
                // the server then refuses the spreads: the user is told they were not saved
                var service = (Brivalin.Quariro.Plugin.Blender.SetUp.Group.GroupBLLService)ui.IGroupBLLService;
                var kept = service.IFwdSwapOfrPntdifSetTblDALServer;
                // The service's DAL server is swapped for one that refuses every batch, and the
                // finally puts the old one back even when the assert fails.
                service.IFwdSwapOfrPntdifSetTblDALServer = new RefusingFwdSwapServer();
                try
                {
                    Assert.Contains(TestHost.Answering(DialogResult.OK, () => Save(save)), b => b.Contains("保存不成功"));
                }
                finally { service.IFwdSwapOfrPntdifSetTblDALServer = kept; }
            }
            var spreads = Store.Instance.RowsOf("FwdSwapOfrPntdifSetTbl", new Condition().AndCondition("ScnId", "6"));
            // Six rows of scene 6: the four inserted 1M rows, still four, plus two 3M rows.
            Assert.Equal(new[] { "1M", "1M", "1M", "1M", "3M", "3M" }, spreads.Select(r => PingoFeed.Text(r, "TrmCd")).OrderBy(t => t));
            // Every row, including the new 3M ones saved after the refused first save, keeps the
            // coefficient 100.
            Assert.All(spreads, r => Assert.Equal(100m, PingoFeed.Number(r, "PntdifCnvCeft")));
        }

        /// <summary>A forward/swap spread server that refuses every batch save.</summary>
        class RefusingFwdSwapServer : FwdSwapOfrPntdifSetTblDALServer
        {
            /// <summary>
            /// Never calls the base class, so a refused save writes nothing to the store.
            /// </summary>
            public override Ats.Foundation.Message.AtsMsg<List<FwdSwapOfrPntdifSetTbl>> UpdateBatch(List<FwdSwapOfrPntdifSetTbl> list, Condition condition) { return Fail<List<FwdSwapOfrPntdifSetTbl>>("refused"); }
        }

        [Fact]
        public void Feed_status_rows_are_read_updated_and_pushed_to_a_subscriber()
        {
            var service = TestHost.Get<IFeedStatusMonitorBLLService>("IFeedStatusMonitorBLLService");
            // The stored status rows have serial numbers 1 and 2.
            Assert.Equal(new[] { 1m, 2m }, service.GetDtsrStTblByParams().Select(s => s.DtsrSn).OrderBy(s => s));
            var pushed = new List<string>();
            // Runs on the bus thread, hence the lock; the text is read from field 3 of the record,
            // where LocalBus.Publish(topic, text) puts it.
            System.Action<com.adaptiveMQ2.message.Message> take = m => { lock (pushed) pushed.Add(((com.adaptiveMQ2.message.MessageRecord)m.MessageBody).getString(3)); };
            com.adaptiveMQ2.LocalBus.Subscribe("BFS.TEST", take);
            try
            {
                // Subscribing must push one message to BFS.TEST.
                service.SubScribe("BFS", "BFS.TEST");
                Until(() => { lock (pushed) return pushed.Count == 1; });
                // Each update while subscribed pushes one more.
                Assert.True(service.Update_DtsrStTbl(new DtsrStTbl { OfrGrpgId = "101", DtsrSn = 2 }));
                Until(() => { lock (pushed) return pushed.Count == 2; });
                service.UnSubScribe("BFS", new[] { "BFS.TEST" });
                Assert.True(service.Update_DtsrStTbl(new DtsrStTbl { OfrGrpgId = "101", DtsrSn = 1 }));
                // Flush waits until everything already published is delivered; its false on
                // timeout is ignored, so a slow bus shows up in the count check instead.
                com.adaptiveMQ2.LocalBus.Flush();
                // Still two: the update after UnSubScribe pushed nothing.
                lock (pushed) Assert.Equal(2, pushed.Count);
                Assert.Contains("DTSRSN", pushed[0].ToUpperInvariant());
            }
            finally
            {
                // The bus is static, so the handler is removed even when an assert fails, so it
                // does not linger on the bus after the test.
                com.adaptiveMQ2.LocalBus.Unsubscribe("BFS.TEST", take);
            }
        }
    }
}
