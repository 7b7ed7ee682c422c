/*
 * Drives the FX option RFQ loop end to end through the real Windows Forms screens that the
 * Spring-loaded plug-ins create. The constructor starts the test host and loads the plug-ins, and
 * Dispose closes the open tickets and maker windows before it unloads them. The tests reach
 * private controls with Field, raise clicks through Control.OnClick, and wait with Until, which
 * pumps the message loop so that bus replies and UI updates arrive on this thread. The lifecycle
 * tests share the incoming and log fields: Ticket fills them on its first call and opens a ticket
 * from the deal log's menu, and Deal needs them to run the submit, pick-up, quote and accept round
 * and to find the stored row.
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
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Maker;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Taker;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Plugin.Quariro.Trading.Incoming;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using Xunit;

namespace Brivalin.Tests.Option003
{
    /// <summary>An option priced in the pricing tool, sent to the ticket window and taken through the RFQ loop as the shell wires it.</summary>
    public class OptionRfq003Tests : IDisposable
    {
        /// <summary>
        /// The plug-ins found in the container, kept so that Dispose unloads the same instances the
        /// constructor loaded.
        /// </summary>
        private readonly IList<IReflectionPlugin> plugins;
        /// <summary>
        /// Windows this test opened itself. Dispose disposes them together with any maker and taker
        /// forms that are still open.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts on a freshly started
        /// host with its plug-ins loaded again.
        /// </summary>
        public OptionRfq003Tests()
        {
            TestHost.Start();
            plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
        }

        /// <summary>
        /// The order matters: windows are closed while their plug-ins are still loaded, and only
        /// then unloaded and disposed.
        /// </summary>
        public void Dispose()
        {
            // the windows closed as the user closes them (tickets and maker tabs unregistered), then the plug-in unloaded
            foreach (TakerForm ticket in Application.OpenForms.OfType<TakerForm>().ToList()) ticket.Close();
            // ToList copies Application.OpenForms first, because closing a form removes it from
            // that collection while it is being enumerated.
            foreach (MakerForm makers in Application.OpenForms.OfType<MakerForm>().ToList()) makers.Close();
            com.adaptiveMQ2.LocalBus.Flush();
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            // Distinct stops a form from being disposed twice when it is both in forms and still
            // listed by Application.OpenForms.
            foreach (Form form in forms.Concat(Application.OpenForms.OfType<MakerForm>()).Concat(Application.OpenForms.OfType<TakerForm>()).Distinct().ToList()) form.Dispose();
        }

        /// <summary>
        /// Polls every 20 ms for up to 20 seconds and calls Application.DoEvents on each turn so
        /// that work posted to the UI thread can run. The assert checks done once more, so a
        /// condition met at the last moment still passes, and on failure the message names what was
        /// awaited.
        /// </summary>
        private static void Until(Func<bool> done, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done(), "timed out waiting: " + what);
        }

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField on a derived
        /// type does not return private fields declared in a base class. Returns null when no type
        /// declares the name, so a caller's cast gives null and its next member access throws.
        /// </summary>
        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        /// <summary>
        /// Raises Click through the protected Control.OnClick, so it also works on controls that
        /// have no PerformClick, then pumps messages once so the handlers' follow-up runs.
        /// </summary>
        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Yields every descendant depth-first, each parent before its children, and leaves c
        /// itself out.
        /// </summary>
        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        /// <summary>
        /// Reads the InquiryOrderAction property of the button held in the named field, looked up
        /// on that button's runtime type. It shows which step of the request the ticket's button
        /// currently performs.
        /// </summary>
        private static InquiryOrderAction Action(Control panel, string button)
        {
            return (InquiryOrderAction)Field(panel, button).GetType().GetProperty("InquiryOrderAction").GetValue(Field(panel, button));
        }

        [Fact]
        public void An_option_priced_in_the_tool_is_sent_to_a_ticket_quoted_by_the_dealer_accepted_and_stored_as_an_option_deal()
        {
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            forms.Add(incoming);
            incoming.Show();
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("FxoPricingToolUI");
            Form host = TestHost.Show(tool);
            forms.Add(host);
            VanillaUI sheet = All(tool).OfType<VanillaUI>().Single();
            // The strike from the pricing sheet's table, row Name='Strike', column Leg0, kept to
            // compare against the order the ticket receives.
            string strike = sheet.dt.Select("Name='Strike'")[0]["Leg0"].ToString();

            Click(All(tool).OfType<Button>().Single(b => b.Name == "btnSendToTicket"));
            // Single requires exactly one visible ticket window, so any ticket left open by an
            // earlier step would fail the test here.
            TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible);
            OTakerUI taker = All(ticket).OfType<OTakerUI>().Single();
            Assert.Equal("USD/CNY", taker.InquiryOrder.Symbol);
            Assert.Equal(decimal.Parse(strike), ((FXOptionOrder)taker.InquiryOrder).NoSides[0].StrikePrice);

            // the ticket shows the vanilla on the first terms panel (a knock-in): the user types a strike, a barrier below spot and strike and a premium date from today
            object terms = Field(taker, "_currentOptionTerms");
            // the sheet's USD call opens as a USD call (the title the dealer is sent)
            Assert.Contains("USD Call", (string)terms.GetType().GetProperty("Title").GetValue(terms));
            ((Control)Field(terms, "spinStrike")).Text = "7.02";
            ((Control)Field(terms, "spinBarrier")).Text = "6.9";
            ((Control)Field(terms, "mdtInputDateEx3")).Text = DateTime.Today.AddDays(2).ToString("yyyy/MM/dd");
            // Pumps messages so that the typed texts reach the terms panel before the submit reads
            // them.
            Application.DoEvents();
            // The submit runs under TestHost.Answering with OK, and the list it returns must be
            // empty for the request to go out without interruption.
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click((Control)Field(taker, "btn1")));
            Assert.Empty(boxes);
            // One entry in the dealer's incoming list, the private lt field, means the request has
            // crossed the bus.
            Until(() => ((System.Collections.IList)Field(incoming, "lt")).Count == 1, "listed");
            // The request's Gid, which later becomes EXECID on the stored deal row.
            string gid = taker.InquiryOrder.Gid;

            // Picking the request up must open the maker window with a maker panel inside it, and
            // the option request must get the option maker panel.
            Click((Control)Field(incoming, "btnDeal"));
            Until(() => incoming.MakerForm.Visible && All(incoming.MakerForm).OfType<MakerPanel>().Any(), "picked up");
            MakerPanel maker = All(incoming.MakerForm).OfType<MakerPanel>().Single();
            Assert.IsType<OMakerPanelUI>(maker.Panel);

            // The maker panel's quote button, found by its caption.
            boxes = TestHost.Answering(DialogResult.OK, () => Click(All(maker).OfType<Button>().Single(b => b.Text == "报价")));
            // The ticket reuses btn1 for each step: it waits for Accept once the quote arrives, is
            // clicked, and then turns to Print once the deal is done.
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
            Click((Control)Field(taker, "btn1"));
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Print, "dealt");

            // The stored row is looked up by EXECID equal to the Gid, and Single requires that
            // exactly one row exists.
            Condition byId = new Condition { TableName = "FXDealLog" };
            byId.AndCondition("EXECID", gid, ConditionOperator.Equal);
            FXDealLog deal = Store.Instance.Select<FXDealLog>(byId).Single();
            Assert.Equal("OPT", deal.SECURITYTYPE);
            // Strike and barrier are the typed 7.02 and 6.9. The amount was never typed, so
            // 1,000,000 is the one the ticket opened with.
            Assert.Equal(7.02m, deal.STRIKEPRICE);
            Assert.Equal("C", deal.PUTORCALL);
            Assert.Equal(1000000m, deal.LASTQTY);
            Assert.Equal(6.9m, deal.BARRIER);
            Assert.Equal("Knock In", deal.ORDTYPE);
        }

        [Fact]
        public void A_knock_in_knock_out_request_shows_the_dealer_the_barrier_sides_the_user_picked()
        {
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            forms.Add(incoming);
            incoming.Show();
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("FxoPricingToolUI");
            forms.Add(TestHost.Show(tool));
            Click(All(tool).OfType<Button>().Single(b => b.Name == "btnSendToTicket"));
            TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible);
            OTakerUI taker = All(ticket).OfType<OTakerUI>().Single();

            // the user turns the ticket into a knock-in/knock-out, leaving the upper barrier on its first side
            ComboBox type = All((Control)Field(taker, "comboType")).OfType<ComboBox>().Single();
            // EndsWith matches the item whatever text comes before the type name. If no item
            // matches, FindIndex gives -1, the selection is cleared, and the IsType check below
            // fails.
            type.SelectedIndex = type.Items.Cast<string>().ToList().FindIndex(i => i.EndsWith("Knock In – Knock Out"));
            // The type change swaps in a new terms panel, so _currentOptionTerms is read only
            // after pumping messages.
            Application.DoEvents();
            object terms = Field(taker, "_currentOptionTerms");
            Assert.IsType<BarrierKnockInOutUI>(terms);
            ((Control)Field(terms, "spinStrike")).Text = "7.02";
            ((Control)Field(terms, "spinUpBarrier")).Text = "7.2";
            ((Control)Field(terms, "spinDownBarrier")).Text = "6.9";
            ((Control)Field(terms, "mdtInputDateEx2")).Text = DateTime.Today.AddMonths(6).ToString("yyyy/MM/dd");
            ((Control)Field(terms, "mdtInputDateEx3")).Text = DateTime.Today.AddDays(2).ToString("yyyy/MM/dd");
            // The upper barrier's side is left untouched at index 0 before the request is sent.
            Assert.Equal(0, ((DevExpress.XtraEditors.RadioGroup)Field(terms, "rgUpBarrier")).SelectedIndex);
            Application.DoEvents();
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click((Control)Field(taker, "btn1")));
            Assert.Empty(boxes);
            Until(() => ((System.Collections.IList)Field(incoming, "lt")).Count == 1, "listed");

            Click((Control)Field(incoming, "btnDeal"));
            Until(() => incoming.MakerForm.Visible && All(incoming.MakerForm).OfType<MakerPanel>().Any(), "picked up");
            // The dealer's copy of the terms, on the panel inside the picked-up maker tab.
            object dealerTerms = Field(All(incoming.MakerForm).OfType<MakerPanel>().Single().Panel, "_currentOptionTerms");
            Assert.IsType<BarrierKnockInOutUI>(dealerTerms);
            Assert.Equal(0, ((DevExpress.XtraEditors.RadioGroup)Field(dealerTerms, "rgUpBarrier")).SelectedIndex);
            // The dealer must see the same sides: index 0 for the upper barrier and index 1 for
            // the lower.
            Assert.Equal(1, ((DevExpress.XtraEditors.RadioGroup)Field(dealerTerms, "rgDownBarrier")).SelectedIndex);
        }

        /// <summary>
        /// Shared by Ticket and Deal. Ticket sets both on its first call in a test, so Deal must
        /// never run before Ticket.
        /// </summary>
        private IncomingForm incoming;
        private DealLogGUI log;

        /// <summary>The dealer's incoming list and the deal log shown; the user picks the stored option deal and a lifecycle item from its right-click menu.</summary>
        private T Ticket<T>(string item) where T : Control
        {
            // Only the first call opens the incoming list and the deal log, and later calls in the
            // same test reuse them.
            if (log == null)
            {
                incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
                forms.Add(incoming);
                incoming.Show();
                log = TestHost.Get<DealLogGUI>("DealLogGUI");
                forms.Add(TestHost.Show(log));
            }
            DevExpress.XtraGrid.GridControl grid = All(log).OfType<DevExpress.XtraGrid.GridControl>().Single();
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            // Focuses the first row whose security type is OPT. First throws if the log lists no
            // option deal.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => ((DalreTorFXDeal)view.GetRow(h)).SecurityType == "OPT");
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            Application.DoEvents();
            TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible);
            T taker = All(ticket).OfType<T>().Single();
            // Every lifecycle ticket opened here must carry OPT20261201001, the stored option
            // deal, as its father.
            Assert.Equal("OPT20261201001", ((ITakerPanel)taker).InquiryOrder.FatherExecId);
            return taker;
        }

        /// <summary>
        /// The user sends the request (its submit button); the dealer picks it up (its maker panel M), prices it, the
        /// user accepts (the ticket's main button): the stored deal, which the deal log then lists under the father deal.
        /// </summary>
        private FXDealLog Deal<M>(Control taker, string submit = "btn1", string mainButton = "btn1") where M : IMakerPanel
        {
            // Sends the request with the given submit button. For the plain tickets submit and
            // mainButton are both btn1, while the stop and new-expiry tickets send with btnSubmit
            // and step through btnClose.
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click((Control)Field(taker, submit)));
            Assert.Empty(boxes);
            Until(() => ((System.Collections.IList)Field(incoming, "lt")).Count == 1, "listed");
            // Once the request is sent, the main button offers Withdraw.
            Assert.Equal(InquiryOrderAction.Withdraw, Action(taker, mainButton));
            string gid = ((ITakerPanel)taker).InquiryOrder.Gid;
            // the request's own panel (the window keeps the tabs of earlier requests)
            Func<MakerPanel, bool> mine = p => p.Panel is M && p.InquiryOrder != null && p.InquiryOrder.Gid == gid;
            // The pick-up also runs under Answering and must show no message box.
            boxes = TestHost.Answering(DialogResult.OK, () =>
            {
                Click((Control)Field(incoming, "btnDeal"));
                Until(() => incoming.MakerForm.Visible && All(incoming.MakerForm).OfType<MakerPanel>().Any(mine), "picked up");
            });
            Assert.Empty(boxes);
            MakerPanel maker = All(incoming.MakerForm).OfType<MakerPanel>().Single(mine);

            // Quotes on the request's own maker panel, then accepts on the ticket, with the same
            // Accept and then Print sequence on the main button.
            Click(All(maker).OfType<Button>().Single(b => b.Text == "报价"));
            Until(() => Action(taker, mainButton) == InquiryOrderAction.Accept, "priced");
            Click((Control)Field(taker, mainButton));
            Until(() => Action(taker, mainButton) == InquiryOrderAction.Print, "dealt");

            Condition byId = new Condition { TableName = "FXDealLog" };
            byId.AndCondition("EXECID", gid, ConditionOperator.Equal);
            FXDealLog deal = Store.Instance.Select<FXDealLog>(byId).Single();
            // The stored security type must equal the ticket's own type, and the father must be
            // the deal the ticket came from.
            Assert.Equal(((ITakerPanel)taker).SecurityType, deal.SECURITYTYPE);
            Assert.Equal("OPT20261201001", deal.FATHEREXECID);
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)All(log).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
            // The log's query button reloads the grid, which must then list the new deal under its
            // father.
            Click(All(log).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "查询"));
            Assert.Contains(Enumerable.Range(0, view.RowCount).Select(h => (DalreTorFXDeal)view.GetRow(h)), d => d.ExecID == gid && d.FatherExecId == "OPT20261201001");
            return deal;
        }

        [Fact]
        public void An_option_deal_extended_from_the_deal_log_is_priced_by_the_dealer_accepted_and_stored_under_the_deal()
        {
            TOptExtensionUI taker = Ticket<TOptExtensionUI>("期权展期");
            // the whole amount, the new expiry three months on, the premium rate of the extension
            ((Control)Field(taker, "inputAmount1")).Text = "1000000";
            Application.DoEvents();
            // the other currency's amount at the deal's strike (USD notional: 1M x 7.15 CNY)
            Assert.Equal(7150000m, decimal.Parse(((Control)Field(taker, "inputAmount2")).Text));
            ((Control)Field(taker, "InputDate")).Text = "2027/09/01";
            ((Control)Field(taker, "tx2")).Text = "0.0100";
            Application.DoEvents();

            // Uses the default btn1 for both sending and accepting.
            FXDealLog deal = Deal<MOptExtensionUI>(taker);
            Assert.Equal("USD", deal.CURRENCY);
            Assert.Equal(1000000m, deal.LASTQTY);
            Assert.Equal("20270901", deal.MATURITYDATE);
        }

        [Fact]
        public void A_stored_extension_in_the_strike_currency_of_the_pairs_second_currency_shows_its_amounts_under_their_currencies()
        {
            // the extension as the deal log hands a stored deal to the ticket window to be viewed: 7,150,000 CNY (at the deal's strike, 1,000,000 USD)
            DalreTorFXDeal stored = new DalreTorFXDeal
            {
                ExecID = "OPT20261215001", SecurityType = "OPT", Symbol = "USD/CNY", OrdType = "Knock In", Side = 1, LastPx = 0.0100m, LastQty = 7150000m,
                CalculatedCcyLastQty = 1000000m, Currency = "CNY", Currency2 = "USD", PUTORCALL = "Call", STRIKEPRICE = 7.15m, STRIKEVALUE = 71500m,
                MATURITYDATE = "2027/09/01", DELIVERYDATE = "2027/09/03", PREMIUMDATE = "2026/12/17", FatherExecId = "OPT20261201001", IsFromDealLog = "Y"
            };
            // Turns the stored deal into an order the way the deal log does, then relabels it as
            // OPTExtension so that AddTakerPanel opens the extension panel.
            IInquiryOrder order = TestHost.Get<IDealLogBLLService>("IDealLogBLLService").changeToIInquiryOrder(stored);
            order.SecurityType = "OPTExtension";
            // The as-cast gives null if the container's TakerForm is some other type, and the Add
            // below would then throw.
            TakerForm form = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
            forms.Add(form);
            form.Show();
            form.AddTakerPanel(order);
            Application.DoEvents();
            TOptExtensionUI taker = All(form).OfType<TOptExtensionUI>().Single();
            // The first amount shows LastQty, 7,150,000, and the labels follow Currency and
            // Currency2, CNY before USD.
            Assert.Equal(7150000m, decimal.Parse(((Control)Field(taker, "inputAmount1")).Text));
            Assert.Equal(new[] { "CNY", "USD" }, new[] { ((Control)Field(taker, "lbPair1")).Text, ((Control)Field(taker, "lbPair2")).Text });
        }

        [Fact]
        public void Part_of_an_option_deal_hedged_from_the_deal_log_is_priced_by_the_dealer_accepted_and_stored_under_the_deal()
        {
            TOptHedgeUI hedge = Ticket<TOptHedgeUI>("期权对冲");
            ((Control)Field(hedge, "inputAmount1")).Text = "400000";
            Application.DoEvents();
            // 400,000 × 7.15 = 2,860,000 in the pair's other currency.
            Assert.Equal(2860000m, decimal.Parse(((Control)Field(hedge, "inputAmount2")).Text));

            FXDealLog deal = Deal<MOptHedgeUI>(hedge);
            Assert.Equal(400000m, deal.LASTQTY);
            Assert.Equal("20270601", deal.MATURITYDATE);
            // what is left of the deal for the next ticket
            Condition father = new Condition { TableName = "FXDealLog" };
            father.AndCondition("EXECID", "OPT20261201001", ConditionOperator.Equal);
            // The father keeps 1,000,000 − 400,000 = 600,000 and 600,000 × 7.15 = 4,290,000.
            Assert.Equal(new[] { 600000m, 4290000m }, Store.Instance.Select<FXDealLog>(father).Select(d => new[] { d.REMAININGLASTQTY, d.REMAININGCALLASTQTY }).Single());

            // the dealer closes its window; a second hedge picked up opens its own panel there again
            hedge.FindForm().Close();
            incoming.MakerForm.Close();
            TOptHedgeUI again = Ticket<TOptHedgeUI>("期权对冲");
            ((Control)Field(again, "inputAmount1")).Text = "200000";
            Application.DoEvents();
            Assert.Equal(200000m, Deal<MOptHedgeUI>(again).LASTQTY);
            // 600,000 − 200,000 = 400,000 left, and 400,000 × 7.15 = 2,860,000.
            Assert.Equal(new[] { 400000m, 2860000m }, Store.Instance.Select<FXDealLog>(father).Select(d => new[] { d.REMAININGLASTQTY, d.REMAININGCALLASTQTY }).Single());
        }

        [Fact]
        public void An_option_deal_stopped_early_from_the_deal_log_is_priced_by_the_dealer_accepted_and_stored_under_the_deal()
        {
            // after a hedge of 400,000 the deal is stopped on the 600,000 that remain
            TOptHedgeUI hedge = Ticket<TOptHedgeUI>("期权对冲");
            ((Control)Field(hedge, "inputAmount1")).Text = "400000";
            Application.DoEvents();
            Deal<MOptHedgeUI>(hedge);
            // The hedge ticket is closed so that Ticket finds only the new stop ticket visible.
            hedge.FindForm().Close();
            OptAdvanceStopUI taker = Ticket<OptAdvanceStopUI>("提前终止");
            // the deal's remainders and the break cost of buying them back today: the deal's leg carries the part of
            // its premium (15,000 received on 1,000,000) that the 600,000 hold, as its notional
            Assert.Equal("600000", ((Control)Field(taker, "teMoney")).Text);
            List<Legs> legs = ((FXOptionOrder)taker.InquiryOrder).Legss;
            // 15,000 × 600,000 / 1,000,000 = 9,000. The second leg's premium, the buy-back, must
            // have been priced to something other than zero.
            Assert.Equal(new[] { 600000m, 9000m }, new[] { legs[0].Notionals, (decimal)legs[0].premium });
            Assert.NotEqual(0d, legs[1].premium);
            // The break cost shown is the sum of both legs' premiums, formatted with N2.
            Assert.Equal((legs[0].premium + legs[1].premium).ToString("N2"), ((Control)Field(taker, "teDamage")).Text);

            FXDealLog deal = Deal<MOptStopUI>(taker, "btnSubmit", "btnClose");
            Assert.Equal(600000m, deal.LASTQTY);
            // at the dealer's quote (its premium and that per unit), not the deal's own 0.0150
            Assert.NotEqual(9000m, deal.STRIKEVALUE);
            // The price per unit is the dealer's premium over the 600,000 remaining, rounded to
            // four places; for example, 6,000 / 600,000 gives 0.0100.
            Assert.Equal(Math.Round(deal.STRIKEVALUE / 600000m, 4), deal.LASTPX);
        }

        [Fact]
        public void An_option_deal_given_a_new_expiry_from_the_deal_log_is_priced_by_the_dealer_accepted_and_stored_under_the_deal()
        {
            // after a hedge of 400,000 the new expiry is priced and dealt on the 600,000 that remain
            TOptHedgeUI hedge = Ticket<TOptHedgeUI>("期权对冲");
            ((Control)Field(hedge, "inputAmount1")).Text = "400000";
            Application.DoEvents();
            Deal<MOptHedgeUI>(hedge);
            hedge.FindForm().Close();
            OptChangeDateUI taker = Ticket<OptChangeDateUI>("调整到期日");
            // The ticket opens on the father's expiry and on the 600,000 left after the hedge.
            Assert.Equal("2027/06/01", ((Control)Field(taker, "teMaturityDate")).Text);
            Assert.Equal("600000", ((Control)Field(taker, "teMoney")).Text);
            // the premium of moving the expiry, priced again for the date the user picks
            string premium = ((Control)Field(taker, "tePremium")).Text;
            ((DevExpress.XtraEditors.DateEdit)Field(taker, "deDate")).DateTime = new DateTime(2027, 9, 1);
            Application.DoEvents();
            Assert.NotEqual(premium, ((Control)Field(taker, "tePremium")).Text);

            FXDealLog deal = Deal<MOptChangeDateUI>(taker, "btnSubmit", "btnClose");
            Assert.Equal(600000m, deal.LASTQTY);
            Assert.Equal("20270901", deal.MATURITYDATE);
        }

        [Fact]
        public void A_deal_from_the_deal_log_turns_back_into_its_option_order_for_the_lifecycle_tickets()
        {
            // Checks the conversion without any window, straight from the deal log's service.
            IDealLogBLLService log = TestHost.Get<IDealLogBLLService>("IDealLogBLLService");
            // as the deal log shows it: dates yyyy/MM/dd, call/put spelled out
            DalreTorFXDeal deal = new DalreTorFXDeal
            {
                ExecID = "OPT001", SecurityType = "OPT", Symbol = "USD/CNY", OrdType = "Knock In", Side = 2, LastPx = 0.0321m, LastQty = 1000000m,
                Currency = "USD", Currency2 = "CNY", PUTORCALL = "Put", STRIKEPRICE = 7.05m, MATURITYDATE = "2027/06/11", DELIVERYDATE = "2027/06/15",
                PREMIUMDATE = "2026/12/15", BARRIER = 6.9m, VOLATILITY = 0.052m
            };
            FXOptionOrder order = (FXOptionOrder)log.changeToIInquiryOrder(deal);
            Assert.Equal("OPT001", order.Gid);
            Assert.Equal("Knock In", order.OrdType);
            Assert.Equal(0.0321m, decimal.Parse(order.Price));
            NoSideOption side = order.NoSides[0];
            // Side 2 passes through unchanged, "Put" becomes "P", and the strike currency is the
            // deal's Currency.
            Assert.Equal(2, order.Side);
            Assert.Equal("P", side.PutOrCall);
            Assert.Equal("USD", side.StrikeCurrency);
            Assert.Equal(7.05m, side.StrikePrice);
            Assert.Equal(1000000m, side.OrderQty);
            // the terms read the dates as yyyyMMdd
            Assert.Equal("20270611", side.MaturityMonthYear);
            Assert.Equal("20270615", side.DeliveryDate);
            Assert.Equal("20261215", side.PremiumDate);
            Assert.Equal(6.9m, side.Barrier);
            // its one leg, as the bank holds it (the client sold: the bank bought the put)
            Legs leg = order.Legss.Single();
            Assert.Equal("Buy", leg.Direction);
            Assert.Equal("Put", leg.CallPut);
            Assert.Equal("20270611", leg.ExpireDate);
            // A null deal gives a null order.
            Assert.Null(log.changeToIInquiryOrder(null));
        }
    }
}
