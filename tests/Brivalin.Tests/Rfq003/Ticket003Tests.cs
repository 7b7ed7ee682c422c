/*
 * Checks two things the RFQ tickets depend on: that ISequence hands out distinct ids of fixed
 * length even when asked many times in a row, and that pressing one ticket's close button on a
 * TakerForm removes only that ticket. The second test uses objects fetched by name from TestHost
 * and SpringHelper, finds panels by walking the control tree with All, and presses a private
 * button through reflection, so it depends on the field name btn2 and on Control.OnClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Seqence;
using Brivalin.YG.Plugin.Trading.FX.Spot.Taker;
using Xunit;

namespace Brivalin.Tests.Rfq003
{
    /// <summary>What the RFQ tickets rest on: the ids the front end gives them, and closing one ticket of several.</summary>
    public class Ticket003Tests
    {
        [Fact]
        public void Ids_asked_for_in_the_same_second_differ()
        {
            ISequence sequence = TestHost.Get<ISequence>("ISequence");
            // Fifty ids are taken back to back. The distinct count equals the list count only when
            // no id repeats.
            List<string> ids = Enumerable.Range(0, 50).Select(i => sequence.GetId()).ToList();
            Assert.Equal(ids.Count, ids.Distinct().Count());
            // Every id must be exactly 19 characters long.
            Assert.All(ids, id => Assert.Equal(19, id.Length));
        }

        [Fact]
        public void Closing_one_of_two_tickets_frees_its_panel_and_keeps_the_other_registered()
        {
            TakerForm form = TestHost.Get<TakerForm>("TakerForm");
            IInquiryTakerManager takers = SpringHelper.GetObject<IInquiryTakerManager>("IInquiryTakerManager");
            try
            {
                // Two new spot orders, each shown in its own TakerPanel on the form.
                form.AddTakerPanel(SpringHelper.GetObject<IOrder>("NewSpotOrder"));
                form.AddTakerPanel(SpringHelper.GetObject<IOrder>("NewSpotOrder"));
                List<TakerPanel> tickets = All(form).OfType<TakerPanel>().ToList();
                Assert.Equal(2, tickets.Count);
                // The two submit ids are the keys the taker manager looks tickets up by, so they
                // must differ for the lookups below to tell the tickets apart.
                string first = tickets[0].InquiryOrder.SubmitId, second = tickets[1].InquiryOrder.SubmitId;
                Assert.NotEqual(first, second);

                TCSpotUI panel = All(tickets[0]).OfType<TCSpotUI>().Single();
                // The close button is the private field btn2 on TCSpotUI, so renaming that field
                // breaks this test.
                Control close = (Control)panel.GetType().GetField("btn2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                // Control.OnClick is protected, so it is invoked through reflection to raise Click
                // as a real press would.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(close, new object[] { EventArgs.Empty });

                // Only the closed ticket's id is gone from the manager. The other id still maps to
                // the very same panel instance.
                Assert.Null(takers.Get(first));
                Assert.Same(tickets[1], takers.Get(second));
                Assert.Equal(0, tickets[0].Status);
                Assert.Single(All(form).OfType<TakerPanel>());
            }
            finally
            {
                // Close and Dispose run in finally, so a failed assert does not leave the form and
                // its panels open for the next test.
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// Walks the control tree depth first: each child yields itself, then all of its
        /// descendants. The starting control is not included, and the walk is lazy, so it shows the
        /// tree as it stands when enumerated.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }
    }
}
