/*
 * Runs the RFQ loop the way the shell wires it. Each test gets its own instance: the constructor
 * loads every plug-in, and Dispose closes the windows, flushes the local bus, unloads the plug-ins
 * and disposes what was opened. A taker ticket is opened from a shell object id, filled in and
 * submitted. Meanwhile the dealer's IncomingForm lists the request, picks it up into a MakerPanel
 * and prices it. Progress is read from private fields by reflection, chiefly the
 * InquiryOrderAction each ticket button will perform next. Each wait pumps the message loop until
 * a condition holds or a timeout ends it.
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
using Ats.Model.YG;
using Ats.Server;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Plugin.Quariro.Trading.Incoming;
using Brivalin.YG.Plugin.Trading.FX.Spot.Taker;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using Xunit;

namespace Brivalin.Tests.Rfq003
{
    /// <summary>
    /// The 003 RFQ loop as the shell wires it: the plug-in's start-up objects loaded, the dealer's incoming list and a
    /// ticket opened from the shell's entries, the buttons pressed as the taker and the dealer press them.
    /// </summary>
    public class RfqLoop003Tests : IDisposable
    {
        /// <summary>
        /// These plug-ins are loaded in the constructor and unloaded in Dispose. xUnit builds a new
        /// instance for each test, so every test starts with freshly loaded plug-ins.
        /// </summary>
        private readonly IList<IReflectionPlugin> plugins;
        /// <summary>
        /// Forms opened by the test, kept so that Dispose can close and dispose them.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        public RfqLoop003Tests()
        {
            TestHost.Start();
            plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
        }

        public void Dispose()
        {
            // the windows closed as the user closes them (tickets and maker tabs unregistered), then the plug-in unloaded
            foreach (TakerForm ticket in forms.OfType<TakerForm>()) ticket.Close();
            // ToList copies OpenForms first, because closing a form changes that collection.
            foreach (MakerForm makers in Application.OpenForms.OfType<MakerForm>().ToList()) makers.Close();
            // The local bus is flushed after the windows close and before the plug-ins unload.
            com.adaptiveMQ2.LocalBus.Flush();
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            // Distinct stops a maker form that is both tracked and open from being disposed twice.
            foreach (Form form in forms.Concat(Application.OpenForms.OfType<MakerForm>()).Distinct().ToList()) form.Dispose();
        }

        private T Open<T>(string id) where T : Form
        {
            T form = SpringHelper.GetObject<T>(id);
            forms.Add(form);
            form.Show();
            // One pass of the message loop lets the form's load and show handlers run before the
            // caller looks inside it.
            Application.DoEvents();
            return form;
        }

        private static void Until(Func<bool> done, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Messages are pumped every 20 ms for up to 20 seconds. The final assertion calls done
            // once more, so a condition met on the last pass still passes.
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done(), "timed out waiting: " + what);
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(Control c)
        {
            // Raises Click through Control's protected OnClick, so it works on any control type
            // and not only on buttons.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static IEnumerable<Control> All(Control c)
        {
            // Walks all descendants depth-first, each control before its children.
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        private static Control Button(Control root, string text)
        {
            return All(root).OfType<Button>().Single(b => b.Text == text);
        }

        /// <summary>A new USD/CNY spot ticket (the shell's entry) asking for an amount, submitted.</summary>
        private TCSpotUI Submit(string amount, out List<string> boxes)
        {
            TakerForm ticket = Open<TakerForm>("TCSpotTicket");
            Until(() => All(ticket).OfType<TCSpotUI>().Any(), "the ticket");
            TCSpotUI panel = All(ticket).OfType<TCSpotUI>().Single();
            ((Control)Field(panel, "inputAmount1")).Text = amount;
            // The texts of any message boxes shown during submission are returned, and each box is
            // answered OK.
            boxes = TestHost.Answering(DialogResult.OK, () => Click((Control)Field(panel, "btn1")));
            return panel;
        }

        private static InquiryOrderAction Action(TCSpotUI panel, string button)
        {
            // Each ticket button exposes an InquiryOrderAction property, read by reflection, that
            // names what the button does next: Submit, Withdraw, Accept, Reject, Print or Close.
            return (InquiryOrderAction)Field(panel, button).GetType().GetProperty("InquiryOrderAction").GetValue(Field(panel, button));
        }

        private static int Listed(IncomingForm incoming)
        {
            // The IncomingForm's private list holds the requests waiting to be picked up.
            return ((IList<IncomingPo>)Field(incoming, "lt")).Count;
        }

        /// <summary>The dealer picks the listed request up and sends the maker panel's price.</summary>
        private static MakerPanel PickUpAndPrice(IncomingForm incoming, TCSpotUI taker)
        {
            Click((Control)Field(incoming, "btnDeal"));
            // Pickup removes the request from the list and shows the maker form.
            Until(() => Listed(incoming) == 0 && incoming.MakerForm.Visible, "picked up");
            // The maker form can hold several panels, so the one for this request is matched by
            // Gid.
            MakerPanel maker = All(incoming.MakerForm).OfType<MakerPanel>().Single(m => m.InquiryOrder.Gid == taker.InquiryOrder.Gid);
            Click(Button(maker, "报价"));
            // the ticket has shown the price once its countdown runs
            Control ticket = taker;
            while (!(ticket is TakerPanel)) ticket = ticket.Parent;
            // Priced means the ticket offers Accept and Reject and its timeout countdown is
            // running.
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept && Action(taker, "btn2") == InquiryOrderAction.Reject
                && ((System.Windows.Forms.Timer)Field(ticket, "timerTimeOut")).Enabled, "priced");
            TestHost.ReadQuote();
            return maker;
        }

        private static bool Ended(MakerPanel maker)
        {
            // A maker panel counts as ended once its send-price button is disabled.
            return !((Button)Field(maker, "btnSendPrice")).Enabled;
        }

        [Fact]
        public void A_spot_request_is_listed_picked_up_priced_accepted_and_stored_as_the_deal()
        {
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            // the deal log is open while the deal is made
            Brivalin.DalreTor.Plugin.Trading.DealLog.FX.DealLogGUI log = TestHost.Get<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.DealLogGUI>("DealLogGUI");
            // The deal log is shown before the deal is made, so the test can check that it picks
            // up the new deal without a refresh.
            forms.Add(TestHost.Show(log));
            List<string> boxes;
            TCSpotUI taker = Submit("100000", out boxes);
            // No message boxes means the amount passed the ticket's checks.
            Assert.Empty(boxes);
            Until(() => Listed(incoming) == 1, "listed");
            string gid = taker.InquiryOrder.Gid;
            Assert.False(string.IsNullOrEmpty(gid));

            MakerPanel maker = PickUpAndPrice(incoming, taker);
            Assert.Equal(gid, maker.InquiryOrder.Gid);
            string price = maker.InquiryOrder.Price;
            Assert.False(string.IsNullOrEmpty(price));

            Click((Control)Field(taker, "btn1"));
            // After acceptance the first button turns to Print.
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Print, "dealt");

            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", gid, ConditionOperator.Equal);
            // The stored position uses the request's Gid as its Execid. The price must equal the
            // one the maker panel sent.
            YgPositiondetailView deal = Store.Instance.Select<YgPositiondetailView>(byId).Single();
            Assert.Equal("FXSPOT", deal.Securitytype);
            Assert.Equal("USD/CNY", deal.Symbol);
            Assert.Equal("B", deal.Side);
            Assert.Equal(100000m, deal.Lastqty.Value);
            Assert.Equal(decimal.Parse(price), deal.Lastpx);
            Condition logById = new Condition { TableName = "FXDealLog" };
            logById.AndCondition("EXECID", gid, ConditionOperator.Equal);
            Assert.Single(Store.Instance.Select<FXDealLog>(logById));
            Until(() => SpringHelper.GetObject<CompleteOrderHandler>("CompleteOrderHandler").GetAllOrders().Any(d => d.ExecID == gid), "completed order handler");
            Until(() => Ended(maker), "maker ended");
            // the open deal log lists the new deal without 查询
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)All(log).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
            // Every grid row is a DalreTorFXDeal, and one of them must carry this Gid.
            Until(() => Enumerable.Range(0, view.RowCount).Any(h => ((Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal)view.GetRow(h)).ExecID == gid), "the deal log's row");
        }

        [Fact]
        public void An_empty_amount_is_refused_and_a_reject_or_a_withdraw_ends_the_request_on_both_sides()
        {
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            List<string> boxes;
            TCSpotUI taker = Submit("", out boxes);
            // An empty amount shows a message containing "9518" and leaves the ticket in Submit,
            // with nothing sent.
            Assert.Contains(boxes, b => b.Contains("9518"));
            Assert.Equal(InquiryOrderAction.Submit, Action(taker, "btn1"));

            // the taker rejects the dealer's price
            ((Control)Field(taker, "inputAmount1")).Text = "50000";
            Click((Control)Field(taker, "btn1"));
            Until(() => Listed(incoming) == 1, "listed");
            MakerPanel maker = PickUpAndPrice(incoming, taker);
            Click((Control)Field(taker, "btn2"));
            // A reject ends the maker panel and resets the ticket to Submit and Close.
            Until(() => Ended(maker) && Action(taker, "btn1") == InquiryOrderAction.Submit && Action(taker, "btn2") == InquiryOrderAction.Close, "rejected");

            // asked again, then withdrawn before the dealer picks it up
            Click((Control)Field(taker, "btn1"));
            Until(() => Listed(incoming) == 1, "listed again");
            // While the request is listed and not yet picked up, the first button offers Withdraw.
            Assert.Equal(InquiryOrderAction.Withdraw, Action(taker, "btn1"));
            Click((Control)Field(taker, "btn1"));
            Until(() => Listed(incoming) == 0 && Action(taker, "btn1") == InquiryOrderAction.Submit, "withdrawn");
            // A pickup sent for the withdrawn order through the bilateral handler is expected to
            // answer with code "9999".
            Assert.Equal("9999", SpringHelper.GetObject<Brivalin.DalreTor.Plugin.Trading.Order.IMsgHander>("BilateralMsgHandler").SendOrder(WithAction(taker.InquiryOrder, InquiryOrderAction.Pickup)).Code);
        }

        private static IInquiryOrder WithAction(IInquiryOrder order, InquiryOrderAction action)
        {
            // Sets the action on the given order object itself and returns that same object, so
            // the ticket's InquiryOrder is changed too.
            order.Action = action;
            return order;
        }
    }
}
