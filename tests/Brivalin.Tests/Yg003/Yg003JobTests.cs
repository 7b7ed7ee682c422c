/*
 * Checks that the completed-order handler returns the signed-in user's unsettled YG deals with
 * their ids, Chinese side names, far settlement dates and trade times. It is the feed the position
 * screens read from.
 */
using System.Linq;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using Xunit;

namespace Brivalin.Tests.Yg003
{
    /// <summary>003's YG position feed, created as the shell wires it (ReflectionPlugin loads it at start).</summary>
    public class Yg003JobTests
    {
        [Fact]
        public void The_signed_in_users_unsettled_deals_feed_the_position_screens_with_their_ids_sides_and_dates()
        {
            ICompleteOrderHandler handler = TestHost.Get<ICompleteOrderHandler>("CompleteOrderHandler");
            ((CompleteOrderHandler)handler).UnLoad();

            var deals = handler.GetAllOrders();

            // The ids are sorted first because the test does not fix the order in which the
            // handler returns deals.
            Assert.Equal(new[] { "YG0001", "YG0002", "YG0003", "YG0004" }, deals.Select(d => d.ExecID).OrderBy(id => id).ToArray());
            Assert.Equal("买入", deals.Single(d => d.ExecID == "YG0001").SideCN);
            Assert.Equal("卖出", deals.Single(d => d.ExecID == "YG0002").SideCN);
            Assert.Equal("20310131", deals.Single(d => d.ExecID == "YG0003").FarSettlDate);
            Assert.Equal("10:02:40", deals.Single(d => d.ExecID == "YG0002").TradeTime);
        }
    }
}
