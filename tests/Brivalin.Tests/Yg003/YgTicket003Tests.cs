/*
 * Checks that the position screen's take-up menu item opens the held forward in the forward
 * take-up ticket, with the pair's base currency and the remaining amount. The test focuses the
 * deal's grid row, clicks the menu item, then finds the ticket among the open forms and disposes
 * it afterwards. Field reads only non-public instance fields.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Detail;
using Brivalin.YG.Plugin.Trading.FX.Spot.Taker;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Brivalin.Tests.Yg003
{
    /// <summary>The YG position screen's special-trade menu opens the held deal in the RFQ ticket window.</summary>
    public class YgTicket003Tests
    {
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void Take_up_on_a_held_forward_opens_the_forward_take_up_ticket_with_its_pair_and_remaining_amount()
        {
            PositionDetailUI screen = TestHost.Get<PositionDetailUI>("PositionDetailUI");
            using (Form host = TestHost.Show(screen))
            {
                IList rows = (IList)Field(screen, "dealExShow");
                GridView view = (GridView)Field(screen, "gridView1");
                // Rows are typed only as objects here, so ExecID is read by reflection. The index
                // becomes the focused row handle, which matches only while the grid shows the list
                // in its own order.
                view.FocusedRowHandle = rows.Cast<object>().ToList().FindIndex(r => (string)r.GetType().GetProperty("ExecID").GetValue(r) == "YG0002");

                ((ToolStripMenuItem)Field(screen, "meFinish")).PerformClick();

                TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single();
                try
                {
                    TFwdTakeUpUI panel = Descendants(ticket).OfType<TFwdTakeUpUI>().Single();
                    Assert.Equal("FXFWDTakeUp", panel.InquiryOrder.SecurityType);
                    Assert.Equal("USD/CNY", panel.InquiryOrder.Symbol);
                    // The first amount box is labelled with the base currency of USD/CNY.
                    Assert.Equal("USD", ((Control)Field(panel, "lbPair1")).Text);
                    // 50,000 is the amount still held on YG0002.
                    Assert.Equal(50000m, decimal.Parse(((Control)Field(panel, "inputAmount1")).Text));
                }
                finally
                {
                    // Disposed so no ticket is left open for later tests that look one up with
                    // Single.
                    ticket.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns each child before its own descendants, to find the panel nested inside the
        /// ticket form.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k)));
        }
    }
}
