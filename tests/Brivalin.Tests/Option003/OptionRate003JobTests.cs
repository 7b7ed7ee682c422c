/*
 * Drives the option rate board. The first test waits for both quote grids to load and checks the
 * shape and ordering of the quoted puts and calls. The second clicks a put on the board and
 * follows the request through the ticket, the dealer's incoming list and maker panel, and
 * acceptance, to the deal row in the store. Because quotes and RFQ state changes arrive
 * asynchronously, the tests pump the message loop until a condition holds. Private controls and
 * button states are read by reflection, and clicks are raised by invoking the protected OnClick or
 * OnMouseClick, so no real input is needed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.DalreTor;
using Ats.Server;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Maker;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Taker;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.UI;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Helper;
using Brivalin.Plugin.Quariro.Trading.Incoming;
using Xunit;

namespace Brivalin.Tests.Option003
{
    /// <summary>003's option rate board, created and shown as the shell does.</summary>
    public class OptionRate003JobTests
    {
        [Fact]
        public void The_board_quotes_puts_and_calls_of_the_first_option_pair_by_tenor_and_strike_from_the_stored_market()
        {
            OptionRateUI ui = TestHost.Get<OptionRateUI>("OptionRateUI");
            // the first load waits for the pair (no warning of a missing spot, no second load racing it); a box would be closed, not hang the run
            var boxes = TestHost.Answering(DialogResult.OK, () =>
            {
            using (TestHost.Show(ui))
            {
                Loaded(ui);
                // dicPut's values come back in tenor order.
                Assert.Equal(new[] { "1M", "3M", "6M" }, ui.dicPut.Values.Select(r => r.Tenor));
                foreach (OptionRate rate in ui.dicPut.Values.Concat(ui.dicCall.Values))
                {
                    Assert.Equal("USD/CNY", rate.CurrencyPair);
                    Assert.Equal(7.1030m, rate.Spot);
                    // Each tenor carries contextCount strikes on each side of one at-the-money
                    // strike; with contextCount 3 that is 7 rows, exactly one of them flagged
                    // MidSpotBool.
                    Assert.Equal(2 * ui.contextCount + 1, rate.OptionInfo.Count);
                    Assert.Single(rate.OptionInfo.Where(i => i.MidSpotBool));
                    // Every row quotes a positive bid below its ask.
                    Assert.All(rate.OptionInfo, i => Assert.True(i.AP > i.BP && i.BP > 0));
                    // a put is worth more the higher its strike, a call the lower
                    var byStrike = rate.OptionInfo.OrderBy(i => i.Strike).Select(i => i.BP).ToList();
                    // Compares the bids in strike order with the same bids sorted ascending for
                    // puts or descending for calls; equal neighbouring bids still pass.
                    var expected = rate.Type == "Put" ? byStrike.OrderBy(p => p) : byStrike.OrderByDescending(p => p);
                    Assert.Equal(expected, byStrike);
                }
            }
            });
            // The list Answering returns must be empty, meaning no message box appeared while the
            // board loaded.
            Assert.Empty(boxes);
        }

        private static void Loaded(OptionRateUI ui)
        {
            // Polls without sleeping for up to 30 seconds and does not fail on timeout; the
            // caller's assertions then report a load that never completed.
            Stopwatch sw = Stopwatch.StartNew();
            // loaded when both quote grids show the three tenors and the pair box is enabled again
            while (!(Grids(ui).Count(g => g.dic.Count == 3) == 2 && All(ui).First(c => c.Name == "cbPair").Enabled) && sw.Elapsed < TimeSpan.FromSeconds(30))
            {
                Application.DoEvents();
            }
        }

        private static void Until(Func<bool> done, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps the loop with 20 ms pauses for at most 20 seconds, then checks once more so
            // that a failure names what was awaited.
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done(), "timed out waiting: " + what);
        }

        private static object Field(object o, string name)
        {
            // Searches each type up the base chain, because inherited private fields are not
            // visible to GetField on the derived type; returns null when nothing matches.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        private static void Click(Control c)
        {
            // OnClick is protected, so it is invoked by reflection to raise the Click handlers
            // without a real mouse event; DoEvents then lets any work they post run.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static InquiryOrderAction Action(Control panel, string button)
        {
            // The InquiryOrderAction property is looked up on the button's runtime type; it tells
            // which step the ticket's main button offers next.
            return (InquiryOrderAction)Field(panel, button).GetType().GetProperty("InquiryOrderAction").GetValue(Field(panel, button));
        }

        [Fact]
        public void A_put_clicked_on_the_board_opens_a_ticket_for_the_amount_shown_and_ends_in_a_stored_option_deal()
        {
            // This class has no fixture, so this test starts the host, loads the plug-ins itself
            // and unloads them in finally.
            TestHost.Start();
            IList<IReflectionPlugin> plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
            // the user quoted 1,000,000 last time: the box shows it again (the amount its designer gives too)
            DataMemoryHelper.SetData("OptionRateUI_Amount", "1000000");
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            OptionRateUI ui = TestHost.Get<OptionRateUI>("OptionRateUI");
            Form board = TestHost.Show(ui);
            try
            {
                incoming.Show();
                Loaded(ui);
                // the bid of the top (highest) strike of the first put tenor
                RateInfoControl puts = ((Control)Field(ui, "panel1")).Controls.OfType<RateInfoControl>().Single();
                // The first tenor's first row is the highest strike, which the click at (10,10) on
                // the put grid is taken to hit.
                OptionInfo top = puts.dic.Values.First().OptionInfo[0];
                // A left click at (10,10) raised through the protected OnMouseClick, so the grid's
                // own hit test picks the cell.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(puts, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                Application.DoEvents();
                // Exactly one visible ticket must have opened.
                TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible);
                OTakerUI taker = All(ticket).OfType<OTakerUI>().Single();
                Assert.True(((Control)Field(taker, "btn1")).Visible && ((Control)Field(taker, "btn1")).Enabled, "the new ticket offers Submit");
                NoSideOption side = ((FXOptionOrder)taker.InquiryOrder).NoSides[0];
                Assert.Equal("USD/CNY", taker.InquiryOrder.Symbol);
                Assert.Equal("P", side.PutOrCall);
                Assert.Equal(top.Strike, side.StrikePrice);
                Assert.Equal(1000000m, side.OrderQty);
                // The chosen put is struck above the ticket's spot.
                Assert.True(top.Strike > side.LastSpotRate);

                // the ticket shows it on its first terms panel (a knock-in): a put above spot knocks in above its strike; premium paid from today
                object terms = Field(taker, "_currentOptionTerms");
                ((Control)Field(terms, "spinBarrier")).Text = (top.Strike + 0.05m).ToString("0.0000");
                ((Control)Field(terms, "mdtInputDateEx3")).Text = DateTime.Today.AddDays(2).ToString("yyyy/MM/dd");
                Application.DoEvents();
                // Submitting must raise no message box, and the request must then appear exactly
                // once in the incoming list's lt collection.
                Assert.Empty(TestHost.Answering(DialogResult.OK, () => Click((Control)Field(taker, "btn1"))));
                Until(() => ((System.Collections.IList)Field(incoming, "lt")).Count == 1, "listed");
                // The request's Gid becomes the stored deal's EXECID and is used to find the deal
                // below.
                string gid = taker.InquiryOrder.Gid;

                // the dealer picks it up, prices it on the option maker panel, the client accepts
                Click((Control)Field(incoming, "btnDeal"));
                Until(() => incoming.MakerForm.Visible && All(incoming.MakerForm).OfType<MakerPanel>().Any(), "picked up");
                MakerPanel maker = All(incoming.MakerForm).OfType<MakerPanel>().Single();
                // The panel the dealer picks up must be the option maker panel.
                Assert.IsType<OMakerPanelUI>(maker.Panel);
                // The maker's quote button is found by its label text.
                TestHost.Answering(DialogResult.OK, () => Click(All(maker).OfType<Button>().Single(b => b.Text == "报价")));
                // The ticket's main button turns to Accept when the dealer's price arrives and to
                // Print once the deal is done, so its action tracks the RFQ's state.
                Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
                Click((Control)Field(taker, "btn1"));
                Until(() => Action(taker, "btn1") == InquiryOrderAction.Print, "dealt");

                Condition byId = new Condition { TableName = "FXDealLog" };
                byId.AndCondition("EXECID", gid, ConditionOperator.Equal);
                // Single fails unless exactly one deal row carries the request's id.
                FXDealLog deal = Store.Instance.Select<FXDealLog>(byId).Single();
                Assert.Equal("OPT", deal.SECURITYTYPE);
                Assert.Equal("P", deal.PUTORCALL);
                Assert.Equal(top.Strike, deal.STRIKEPRICE);
                Assert.Equal(1000000m, deal.LASTQTY);
            }
            finally
            {
                // Cleanup order: close tickets and maker windows, flush pending local-bus
                // messages, unload the plug-ins, then dispose each remaining form once. ToList
                // copies each open-forms list first, because closing a form removes it from
                // Application.OpenForms.
                foreach (TakerForm ticket in Application.OpenForms.OfType<TakerForm>().ToList()) ticket.Close();
                foreach (MakerForm makers in Application.OpenForms.OfType<MakerForm>().ToList()) makers.Close();
                com.adaptiveMQ2.LocalBus.Flush();
                foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
                foreach (Form form in new Form[] { board, incoming }.Concat(Application.OpenForms.OfType<MakerForm>()).Concat(Application.OpenForms.OfType<TakerForm>()).Distinct().ToList()) form.Dispose();
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Lazily yields every descendant, each control before its own children.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static System.Collections.Generic.List<RateInfoControl> Grids(Control ui)
        {
            // The board's quote grids, wherever they sit in the control tree.
            return All(ui).OfType<RateInfoControl>().ToList();
        }
    }
}
