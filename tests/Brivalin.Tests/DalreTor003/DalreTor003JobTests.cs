using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Handler;
using Xunit;

namespace Brivalin.Tests.DalreTor003
{
    /// <summary>003 DalreTor: the deal log and the stop-loss feed, through the objects the shell wires.</summary>
    public class DalreTor003JobTests
    {
        [Fact]
        public void The_deal_log_pages_a_pairs_deals_and_finds_a_deals_children()
        {
            IDealLogBLLService bll = TestHost.Get<IDealLogBLLService>("IDealLogBLLService");
            bll.SetTypeOfEventDic();
            var cond = new Dictionary<string, string> { { "ROLETYPE", "C" }, { "SYMBOL", "USD/JPY" } };
            Assert.Equal(2, bll.SelectPageSize(cond));
            var deals = bll.SelectByPage(cond, 1, 1);
            Assert.Equal("D20240102002", deals.Single().ExecID);
            Assert.Equal("New", deals[0].TypeOfEvent);
            Assert.Equal("2024/04/04", deals[0].SettlDate);
            var children = bll.SelectChild(new Dictionary<string, string> { { "EXECID", "D20240102002" } });
            Assert.Equal("Extension", children.Single().TypeOfEvent);

            // on the screen: the pair filter offers the deals' names; USD/JPY and 查询 list its two deals
            DealLogGUI log = TestHost.Get<DealLogGUI>("DealLogGUI");
            using (TestHost.Show(log))
            {
                var pair = All(log).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
                Assert.Contains("USD/CNY", pair.Properties.Items.Cast<object>());
                pair.SelectedIndex = pair.Properties.Items.IndexOf("USD/JPY");
                All(log).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "查询").PerformClick();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)All(log).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                Assert.Equal(2, view.RowCount);
                Assert.All(Enumerable.Range(0, 2), h => Assert.Equal("USD/JPY", ((DalreTorFXDeal)view.GetRow(h)).Symbol));
            }
        }

        private static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c)
        {
            return c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        [Fact]
        public void The_stop_loss_feed_hands_on_the_limits_and_details_the_server_pushes()
        {
            IStoplosslimitHandler handler = TestHost.Get<IStoplosslimitHandler>("IStoplosslimitHandler");
            var limits = new List<Stoplosslimit>();
            var details = new List<Stoplosslimitdetail>();
            delSendLimit onLimit = limits.Add;
            delSendDetail onDetail = details.Add;
            handler.sendLimit += onLimit;
            handler.sendDetail += onDetail;
            try
            {
                handler.subscribeLimit(new[] { "Stoplosslimit" });
                handler.subscribeLimitDetail(new[] { "Stoplosslimitdetail.1" });
                Assert.Equal("USD", limits.Single().CurrencyShortname);
                Assert.Equal(new[] { "EUR/USD", "USD/JPY" }, details.Select(d => d.Pair).OrderBy(p => p));
            }
            finally
            {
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
                Until(() => view.RowCount == 1);
                Ats.Server.Store server = Ats.Server.Store.Instance;
                server.UpdateRows("Stoplosslimit", new Dictionary<string, object> { { "Usedamount", "185000" } }, new Ats.Foundation.Condition.Condition().AndCondition("Id", "1"));
                server.Insert("Stoplosslimit", new Stoplosslimit { Id = "2", CurrencyShortname = "CNY", Limitkind = "PL", Allocatedamount = "3000000", Usedamount = "0", Status = "A" });
                server.Insert("Stoplosslimitdetail", new Stoplosslimitdetail { Id = "21", StoplosslimitId = "2", Pair = "USD/CNY" });
                Until(() => view.RowCount == 2);
                Assert.Equal("185000", ((Stoplosslimit)view.GetRow(0)).Usedamount);
                Assert.Equal("CNY", ((Stoplosslimit)view.GetRow(1)).CurrencyShortname);
                view.FocusedRowHandle = 1;
                var detailView = (DevExpress.XtraGrid.Views.Grid.GridView)All(screen).OfType<DevExpress.XtraGrid.GridControl>().Last().MainView;
                Assert.Equal("USD/CNY", ((Stoplosslimitdetail)detailView.GetRow(0)).Pair);
            }
        }

        private static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done(), "timed out");
        }
    }
}
