using System.Collections.Generic;
using System.Linq;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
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
        }
    }
}
