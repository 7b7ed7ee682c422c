/*
 * Shows the limit-order log with its already-listed orders, then passes one new limit order
 * through the handler chain registered as `OrderHandlers`. It waits for that order to arrive in
 * the screen's bound list and checks that it lands at index 0.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;
using Brivalin.Tests.FxTickets003;
using Xunit;

namespace Brivalin.Tests.FxProducts003
{
    /// <summary>003 limit-order deal log: the list and the limit orders the order handler chain hands on.</summary>
    public class LimitOrderLog003Tests
    {
        [Fact]
        public void The_limit_order_log_lists_the_orders_and_puts_a_new_one_from_the_handler_chain_on_top()
        {
            LimitOrderLogUI screen = TestHost.Get<LimitOrderLogUI>("LimitOrderLogUI");
            using (TestHost.Show(screen))
            {
                BindingList<ILimitOrder> rows = (BindingList<ILimitOrder>)FxTicket003Tests.Field(screen, "orders");
                int listed = rows.Count;
                // The list must already hold orders when the screen opens, so the check that the
                // new one goes on top is meaningful.
                Assert.True(listed > 0);

                IOrderHandler chain = SpringHelper.GetObject<IOrderHandler>("OrderHandlers");
                // The order is given straight to the handler chain, not typed on the screen;
                // `Flag` and `Submit` are set as the chain receives them.
                chain.Process(new Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder.Model.LimitOrder { OrderId = "L20240102001", Symbol = "USD/CNY", Action = LimitOrderAction.Submit, Flag = true });
                // Exactly one row is expected to be added.
                FxDeal003Tests.Until(() => rows.Count == listed + 1, "the new limit order");
                Assert.Equal("L20240102001", rows[0].OrderId);
            }
        }
    }
}
