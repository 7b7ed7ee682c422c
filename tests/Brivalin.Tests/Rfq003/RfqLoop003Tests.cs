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
        private readonly IList<IReflectionPlugin> plugins;
        private readonly List<Form> forms = new List<Form>();

        public RfqLoop003Tests()
        {
            TestHost.Start();
            plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
        }

        public void Dispose()
        {
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            foreach (Form form in forms.Concat(Application.OpenForms.OfType<MakerForm>()).Distinct().ToList()) form.Dispose();
        }

        private T Open<T>(string id) where T : Form
        {
            T form = SpringHelper.GetObject<T>(id);
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Until(Func<bool> done, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done(), "timed out waiting: " + what);
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static IEnumerable<Control> All(Control c)
        {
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
            boxes = TestHost.Answering(DialogResult.OK, () => Click((Control)Field(panel, "btn1")));
            return panel;
        }

        private static InquiryOrderAction Action(TCSpotUI panel, string button)
        {
            return (InquiryOrderAction)Field(panel, button).GetType().GetProperty("InquiryOrderAction").GetValue(Field(panel, button));
        }

        private static int Listed(IncomingForm incoming)
        {
            return ((IList<IncomingPo>)Field(incoming, "lt")).Count;
        }

        [Fact]
        public void A_spot_request_is_listed_picked_up_priced_accepted_and_stored_as_the_deal()
        {
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            List<string> boxes;
            TCSpotUI taker = Submit("100000", out boxes);
            Assert.Empty(boxes);
            Until(() => Listed(incoming) == 1, "listed");
            string gid = taker.InquiryOrder.Gid;
            Assert.False(string.IsNullOrEmpty(gid));

            Click((Control)Field(incoming, "btnDeal"));
            Until(() => Listed(incoming) == 0 && incoming.MakerForm.Visible, "picked up");
            MakerPanel maker = All(incoming.MakerForm).OfType<MakerPanel>().Single();
            Assert.Equal(gid, maker.InquiryOrder.Gid);

            Click(Button(maker, "报价"));
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
            string price = maker.InquiryOrder.Price;
            Assert.False(string.IsNullOrEmpty(price));

            Click((Control)Field(taker, "btn1"));
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Print, "dealt");

            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", gid, ConditionOperator.Equal);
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
            Until(() => Field(maker, "btnSendPrice") is Button && !((Button)Field(maker, "btnSendPrice")).Enabled, "maker ended");
        }
    }
}
