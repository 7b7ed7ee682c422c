/*
 * Runs FX request-for-quote deals end to end through the loaded plug-in's own windows. A test
 * opens the dealer's incoming list and a ticket from SpringHelper, fills the taker panel and
 * submits it with btn1. It then picks the request up with btnDeal, presses the maker panel's 报价
 * button and accepts with btn1 again. Finally it polls the store for the YgPositiondetailView row
 * whose Execid is the request's Gid. All waiting pumps the Windows message loop on the test
 * thread, so form handlers only run between polls. Private fields are reached by name through
 * FxTicket003Tests.Field, and Until, Click and All are internal so other test classes reuse them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Taker;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Taker;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Taker;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Plugin.Quariro.Trading.Incoming;
using Brivalin.Tests.FxTickets003;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Detail;
using Brivalin.YG.Plugin.Trading.FX.NDF.Taker;
using Brivalin.YG.Plugin.Trading.FX.Spot.Taker;
using Brivalin.YG.Plugin.Trading.FX.Swap.Maker;
using Brivalin.YG.Plugin.Trading.FX.Swap.Taker;
using Xunit;

namespace Brivalin.Tests.FxProducts003
{
    /// <summary>
    /// 003 FX products through the RFQ loop as the shell wires it: the plug-in loaded, the dealer's incoming list and a
    /// product's ticket open, the taker's and the dealer's buttons pressed, the deal read back from the store.
    /// </summary>
    public class FxDeal003Tests : IDisposable
    {
        /// <summary>
        /// Loaded again in each test's constructor, because xUnit builds a new instance for every
        /// test; Dispose unloads them, so one test's store edits and open windows don't carry into
        /// the next.
        /// </summary>
        private readonly IList<IReflectionPlugin> plugins;
        /// <summary>
        /// Windows a test opened itself, recorded so Dispose can release them; maker windows opened
        /// by the incoming list are not added here and are found through Application.OpenForms
        /// instead.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        public FxDeal003Tests()
        {
            plugins = FxTicket003Tests.LoadPlugin();
        }

        /// <summary>
        /// Plug-ins are unloaded before the forms are disposed. Distinct keeps a maker form that is
        /// also in forms from being disposed twice. ToList takes a copy first, because disposing a
        /// form can remove it from Application.OpenForms while that collection is being walked.
        /// </summary>
        public void Dispose()
        {
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            foreach (Form form in forms.Concat(Application.OpenForms.OfType<MakerForm>()).Distinct().ToList()) form.Dispose();
            // the pool (of five) lets go of the tickets' panels, as a ticket window does when it closes with none open;
            // the next ticket window fills it again
            SpringHelper.GetObject<TakerPanelPool>("TakerPanelPool").CloseOneTakerPanel();
        }

        /// <summary>
        /// Polls done every 20 ms for up to 60 seconds, calling Application.DoEvents between tries.
        /// The tests run on the UI thread, so work posted to the message loop or raised by WinForms
        /// timers only runs during these pumps; without them a condition set that way would never
        /// turn true. done is evaluated once more after the loop, so a timeout fails with "timed
        /// out waiting: " followed by what. A condition must therefore tolerate being called
        /// repeatedly; for example one that turns true after about 300 ms returns after roughly
        /// fifteen sleeps.
        /// </summary>
        internal static void Until(Func<bool> done, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 60000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done(), "timed out waiting: " + what);
        }

        /// <summary>
        /// Raises the control's Click handlers through the protected Control.OnClick.
        /// Button.PerformClick does nothing when the button can't be selected, for example while it
        /// is hidden, whereas this call reaches the handlers directly. Taking object lets callers
        /// pass the result of FxTicket003Tests.Field straight in; anything that isn't a Control
        /// makes the reflected call throw. A single DoEvents afterwards lets work the handlers
        /// posted run before the caller checks state.
        /// </summary>
        internal static void Click(object c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Walks the control tree depth first, each child followed by all of its descendants,
        /// leaving c itself out. The sequence is lazy, so it sees the controls as they are at the
        /// moment it is enumerated, not when All is called.
        /// </summary>
        internal static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
        }

        /// <summary>
        /// Records the form for disposal before showing it, so it is released even if Show or a
        /// later step fails. The one DoEvents lets the Load and Shown handlers run before the
        /// caller looks for the form's panel.
        /// </summary>
        private T Open<T>(string id) where T : Form
        {
            T form = SpringHelper.GetObject<T>(id);
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Reads the InquiryOrderAction property of the named button by reflection. The button's
        /// action tells what its next press does, such as Submit, Withdraw, Accept or Print, so
        /// tests poll it to learn where the request stands in the loop.
        /// </summary>
        private static InquiryOrderAction Action(object panel, string button)
        {
            object b = FxTicket003Tests.Field(panel, button);
            return (InquiryOrderAction)b.GetType().GetProperty("InquiryOrderAction").GetValue(b);
        }

        /// <summary>
        /// Number of requests waiting in the incoming form's lt list.
        /// </summary>
        private static int Listed(IncomingForm incoming)
        {
            return ((IList<IncomingPo>)FxTicket003Tests.Field(incoming, "lt")).Count;
        }

        /// <summary>Picks up the one listed request and sends the maker panel's price.</summary>
        private static MakerPanel PickUpAndPrice(IncomingForm incoming, Action<Control> price = null)
        {
            // Waits for exactly one listed request, so a leftover request from another ticket
            // makes the wait time out rather than pick up the wrong one.
            Until(() => Listed(incoming) == 1, "listed");
            Click(FxTicket003Tests.Field(incoming, "btnDeal"));
            // Both conditions are required: the list empties when the request is taken, and the
            // maker window must be visible before its panel is searched.
            Until(() => Listed(incoming) == 0 && incoming.MakerForm.Visible, "picked up");
            // Last takes the final MakerPanel in control order when the maker window holds more
            // than one.
            MakerPanel maker = All(incoming.MakerForm).OfType<MakerPanel>().Last();
            // The dealer's edits run before 报价 is pressed, so they are part of the price that is
            // sent. Single on the button text throws if the panel has no such button or has
            // several.
            if (price != null) price((Control)maker.Panel);
            Click(All(maker).OfType<Button>().Single(b => b.Text == "报价"));
            return maker;
        }

        /// <summary>
        /// Returns null until the deal is written. SingleOrDefault also throws if more than one row
        /// carries the Gid, so a deal stored twice fails the test instead of passing unnoticed.
        /// </summary>
        private static YgPositiondetailView Stored(string gid)
        {
            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", gid, ConditionOperator.Equal);
            return Store.Instance.Select<YgPositiondetailView>(byId).SingleOrDefault();
        }

        /// <summary>Opens the shell's ticket entry, lets fill set it up, submits, has the dealer price it, accepts: the stored deal.</summary>
        private YgPositiondetailView Deal<T>(string ticketId, string makerType, Action<T> fill, Action<Control> price = null, Func<T, bool> shown = null) where T : Control
        {
            // The incoming list is opened first, so it is already showing when the ticket's
            // request arrives.
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            TakerForm ticket = Open<TakerForm>(ticketId);
            // The panel may not be inside the ticket window right after Show, so the test waits
            // for it before calling Single.
            Until(() => All(ticket).OfType<T>().Any(), "the ticket");
            T taker = All(ticket).OfType<T>().Single();
            fill(taker);
            // TestHost.Answering closes any message box with OK and returns their texts; an empty
            // list means the submit raised no warning or error.
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            // The Gid is read after submitting and is the key later used to look up the stored
            // deal.
            string gid = ((ITakerPanel)taker).InquiryOrder.Gid;

            MakerPanel maker = PickUpAndPrice(incoming, price);
            // Confirms which maker panel the incoming list chose for this product, compared by
            // type name.
            Assert.Equal(makerType, maker.Panel.GetType().Name);
            // btn1 switching to Accept is the sign that the dealer's quote reached the ticket.
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
            // the ticket shows the quote (its amounts follow the Accept button) before the user accepts
            if (shown != null) Until(() => shown(taker), "quote shown");
            TestHost.ReadQuote();
            // Accepting is what stores the deal; Until then waits for the row, and the final
            // Stored call returns it.
            Click(FxTicket003Tests.Field(taker, "btn1"));
            Until(() => Stored(gid) != null, "dealt");
            return Stored(gid);
        }

        /// <summary>
        /// Selects an item by its text and pumps, so the box's change handlers such as tenor or
        /// pair updates finish before the next field is typed.
        /// </summary>
        private static void Pick(object panel, string combo, string item)
        {
            DevExpress.XtraEditors.ComboBoxEdit box = (DevExpress.XtraEditors.ComboBoxEdit)FxTicket003Tests.Field(panel, combo);
            box.SelectedIndex = box.Properties.Items.IndexOf(item);
            FxTicket003Tests.Pump();
        }

        [Fact]
        public void A_swap_request_is_dealt_through_the_swap_maker_and_stored_with_its_far_leg()
        {
            // the position screen is open as the deal comes in
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            forms.Add(TestHost.Show(positions));
            TCSwapUI ticket = null;
            // The ticket is captured inside the fill callback so the report below can be built
            // from the same order the ticket sent.
            YgPositiondetailView deal = Deal<TCSwapUI>("TCSwapTicket", "MCSwapUI1", taker =>
                ((Control)FxTicket003Tests.Field(ticket = taker, "inputAmount1Near")).Text = "200000");
            Assert.Equal("FXSWAP", deal.Securitytype);
            Assert.Equal(200000m, deal.Lastqty.Value);
            Assert.Equal("SPOT", deal.Maturitymonthyear);
            Assert.Equal("1M", deal.Farmaturitymonthyear);
            // the swap's far leg is found by its deal number
            Assert.Equal(200000m, SpringHelper.GetObject<Brivalin.DalreTor.Plugin.Trading.FX.Swap.ISwapBLLService>("SwapBLLService").SelectYgDealFxswapByFatherID(deal.Execid).Farlastqty);

            // the position screen's row of the new deal and its confirmation show the time it was dealt
            Until(() => SpringHelper.GetObject<Brivalin.YG.Plugin.Trading.Order.Handler.CompleteOrderHandler>("CompleteOrderHandler").GetAllOrders().Any(d => d.Gid == deal.Execid), "the position row");
            // TradeTime must be hours, minutes and seconds only, for example 14:05:09, with no
            // date part.
            string time = SpringHelper.GetObject<Brivalin.YG.Plugin.Trading.Order.Handler.CompleteOrderHandler>("CompleteOrderHandler").GetAllOrders().Single(d => d.Gid == deal.Execid).TradeTime;
            Assert.Matches(@"^\d\d:\d\d:\d\d$", time);
            // both legs' rows on the open position screen carry the deal number
            System.Collections.IList rows = (System.Collections.IList)FxTicket003Tests.Field(positions, "dealExShow");
            // A swap gives two rows on the position screen, near and far, both with the deal's
            // Gid; the wait ends only when both are in.
            Until(() => rows.Cast<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal>().Count(r => r.Gid == deal.Execid) == 2, "the position screen's rows");
            Assert.All(rows.Cast<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal>().Where(r => r.Gid == deal.Execid), r => Assert.Equal(deal.Execid, r.ExecID));
            Brivalin.YG.Plugin.Trading.FX.Confirm.SwapReport report = new Brivalin.YG.Plugin.Trading.FX.Confirm.SwapReport();
            // The report is filled from the ticket's own order, and its deal time cell must equal
            // that order's TransactTime.
            report.InitReport((Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder)ticket.InquiryOrder);
            Assert.Equal(((Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder)ticket.InquiryOrder).TransactTime, ((DevExpress.XtraReports.UI.XRTableCell)FxTicket003Tests.Field(report, "tcDealtime")).Text);
        }

        [Fact]
        public void A_forward_through_the_spot_dealer_is_stored_with_its_counter_amount_at_the_all_in_price()
        {
            TCSpotUI ticket = null;
            // The shown callback holds acceptance until the ticket's counter amount reaches the
            // final 1783250, so ReadQuote and Accept act on the finished quote.
            YgPositiondetailView deal = Deal<TCSpotUI>("TCSpotTicket", "MCSpotUI", taker =>
            {
                Pick(ticket = taker, "comboBoxDT1", "1M");
                ((Control)FxTicket003Tests.Field(taker, "inputAmount1")).Text = "250000";
            }, maker =>
            {
                ((Control)FxTicket003Tests.Field(FxTicket003Tests.Field(maker, "marginControl2"), "spinEdit1")).Text = "10";
                FxTicket003Tests.Pump();
            }, taker => decimal.TryParse(FxTicket003Tests.Text(taker, "inputAmount2"), out decimal shown) && shown == 1783250m);
            // the spot 7.1040, the dealer's 10 points and the 1M points 280: the counter amount at the all-in, on the ticket and stored
            Assert.Equal(7.133m, deal.Lastpx.Value);
            // 7.1040 plus 10 points plus 280 points is 7.1330, and 250000 × 7.133 = 1,783,250.
            Assert.Equal(1783250m, deal.Calculatedccylastqty.Value);
            Assert.Equal(1783250m, decimal.Parse(FxTicket003Tests.Text(ticket, "inputAmount2")));
            Assert.Equal("7.133000", FxTicket003Tests.Text(ticket, "labelBidPrice"));
        }

        [Fact]
        public void A_forward_typed_in_the_counter_currency_is_stored_with_that_amount_at_the_all_in_price()
        {
            TCSpotUI ticket = null;
            // The same forward as the previous test, typed the other way round: 1783250 / 7.133 =
            // 250000.
            YgPositiondetailView deal = Deal<TCSpotUI>("TCSpotTicket", "MCSpotUI", taker =>
            {
                Pick(ticket = taker, "comboBoxDT1", "1M");
                ((Control)FxTicket003Tests.Field(taker, "inputAmount2")).Text = "1783250";
            }, maker =>
            {
                ((Control)FxTicket003Tests.Field(FxTicket003Tests.Field(maker, "marginControl2"), "spinEdit1")).Text = "10";
                FxTicket003Tests.Pump();
            }, taker => FxTicket003Tests.Text(taker, "labelBidPrice") == "7.133000");
            // the typed counter amount stays and is the dealt amount; the base amount follows it at the all-in 7.133
            Assert.Equal(1783250m, decimal.Parse(FxTicket003Tests.Text(ticket, "inputAmount2")));
            Assert.Equal(250000m, decimal.Parse(FxTicket003Tests.Text(ticket, "inputAmount1")));
            // Typed in the counter currency, the deal is stored in CNY: Lastqty holds the typed
            // amount and Calculatedccylastqty holds the base amount.
            Assert.Equal("CNY", deal.Currency);
            Assert.Equal(1783250m, deal.Lastqty.Value);
            Assert.Equal(250000m, deal.Calculatedccylastqty.Value);
        }

        [Fact]
        public void A_swap_typed_in_the_counter_currency_is_dealt_in_that_currency()
        {
            TCSwapUI ticket = null;
            // No dealer edits, so the maker's price is sent as shown; only the currency and the
            // amount typed are checked.
            YgPositiondetailView deal = Deal<TCSwapUI>("TCSwapTicket", "MCSwapUI1", taker =>
                ((Control)FxTicket003Tests.Field(ticket = taker, "inputAmount2Near")).Text = "1420000");
            Assert.Equal(1420000m, decimal.Parse(FxTicket003Tests.Text(ticket, "inputAmount2Near")));
            Assert.Equal("CNY", deal.Currency);
            Assert.Equal(1420000m, deal.Lastqty.Value);
        }

        [Fact]
        public void A_EUR_USD_spot_sold_on_the_spot_ticket_is_dealt_and_stored_at_the_bid()
        {
            YgPositiondetailView deal = Deal<TCSpotUI>("TCSpotTicket", "MCSpotUI", taker =>
            {
                Pick(taker, "comboBoxPair", "EUR/USD");
                Click(FxTicket003Tests.Field(taker, "radioSell"));
                ((Control)FxTicket003Tests.Field(taker, "inputAmount1")).Text = "40000";
            });
            Assert.Equal("EUR/USD", deal.Symbol);
            Assert.Equal(40000m, deal.Lastqty.Value);
            Assert.Equal(1.0852m, deal.Lastpx.Value);
            // 40000 × 1.0852 = 43,408, the counter amount at the bid because the client sells.
            Assert.Equal(43408m, deal.Calculatedccylastqty.Value);
        }

        [Fact]
        public void An_NDF_request_is_dealt_through_the_NDF_maker_and_stored_with_its_fixing_date()
        {
            // No price callback: the NDF maker's price is sent unchanged, and the test checks the
            // deal's type, amount, tenor and fixing date.
            YgPositiondetailView deal = Deal<NDFUI>("NDFTicket", "MCNDFUI1", taker =>
            {
                Pick(taker, "comboBoxDT1", "1M");
                ((Control)FxTicket003Tests.Field(taker, "inputAmount1")).Text = "80000";
            });
            Assert.Equal("NDF", deal.Securitytype);
            Assert.Equal(80000m, deal.Lastqty.Value);
            Assert.Equal("1M", deal.Maturitymonthyear);
            Assert.False(string.IsNullOrEmpty(deal.Fixingdate));

            // the ticket's Print opens the NDF confirmation of the new deal
            NDFUI ticket = All(Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible)).OfType<NDFUI>().Single();
            // btn1 now shows Print because the deal is done; Printed presses it and returns the
            // confirmation's rows.
            Dictionary<string, string> rows = Printed(ticket);
            Assert.Equal(deal.Execid, rows["Deal ID"]);
            // Parsing and formatting back checks that the stored fixing date is a valid yyyyMMdd
            // date and that the printed text matches it exactly.
            Assert.Equal(DateTime.ParseExact(deal.Fixingdate, "yyyyMMdd", null).ToString("yyyyMMdd"), rows["Fixing Date"]);
            Assert.Equal("CNY=SAEC", rows["Fixing Source"]);
            Assert.Equal("CNY", rows["Settlement Currency"]);

            // the confirmation of the stored deal (by its id) shows them as well
            Brivalin.YG.Plugin.Trading.FX.Confirm.NDFCM stored = SpringHelper.GetObject<Brivalin.YG.Plugin.Trading.FX.Confirm.NDFCM>("NDFCM");
            forms.Add(stored);
            stored.ExecId = deal.Execid;
            stored.Show();
            Application.DoEvents();
            // Each row's first cell becomes the key and the second its value; two rows with the
            // same label would make ToDictionary throw.
            rows = All(stored).OfType<ListView>().Single().Items.Cast<ListViewItem>().ToDictionary(i => i.SubItems[0].Text, i => i.SubItems[1].Text);
            Assert.Equal(deal.Fixingdate, rows["Fixing Date"]);
            Assert.Equal("CNY=SAEC", rows["Fixing Source"]);
            Assert.False(string.IsNullOrEmpty(deal.Settleccy));
            Assert.Equal(deal.Settleccy, rows["Settlement Currency"]);
        }

        [Fact]
        public void An_NDF_ticket_shows_NA_a_nil_counter_amount_and_the_new_date_when_the_value_date_typed_has_no_price()
        {
            // Works on the ticket alone, without a dealer: nothing is submitted.
            TakerForm form = Open<TakerForm>("NDFTicket");
            Until(() => All(form).OfType<NDFUI>().Any(), "the ticket");
            NDFUI ticket = All(form).OfType<NDFUI>().Single();
            Pick(ticket, "comboBoxDT1", "1M");
            Brivalin.Quariro.Utils.UI.Inputbox.InputBox amount = (Brivalin.Quariro.Utils.UI.Inputbox.InputBox)FxTicket003Tests.Field(ticket, "inputAmount1");
            amount.Text = "80000";
            // the user leaves the amount box (it shows 80000.00)
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(amount.MaskBox, new object[] { EventArgs.Empty });
            // 80000 × 7.132 = 570,560 at the 1M forward price the ticket uses.
            Assert.Equal(570560m, decimal.Parse(FxTicket003Tests.Text(ticket, "inputAmount2")));
            // a value date past the last forward price: no price, so no counter amount, and the title names that date
            ((Control)FxTicket003Tests.Field(ticket, "InputDate1")).Text = "2035/06/29";
            // The pump lets the date's change handlers run before the labels are read.
            FxTicket003Tests.Pump();
            Assert.Equal("NA", FxTicket003Tests.Text(ticket, "labelPrice1"));
            Assert.Equal(0m, decimal.Parse(FxTicket003Tests.Text(ticket, "inputAmount2")));
            Assert.EndsWith("Broken (2035/06/29)", FxTicket003Tests.Text(ticket, "labelTitle"));
        }

        /// <summary>Presses a dealt ticket's Print and reads the rows of the confirmation it shows.</summary>
        private static Dictionary<string, string> Printed(Control ticket)
        {
            // The confirmation is shown modally from inside Click, so the test thread is held in
            // Click until that dialog closes. A WinForms timer still ticks inside the modal loop.
            // On a tick it finds the modal SpotFwdCM, copies its rows and sets DialogResult to OK,
            // which closes the dialog and lets Click return. If no dialog opens, rows stays null
            // and the assertion below fails.
            Dictionary<string, string> rows = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form cm = Application.OpenForms.OfType<Brivalin.YG.Plugin.Trading.FX.Confirm.SpotFwdCM>().FirstOrDefault(f => f.Modal);
                if (cm == null) return;
                ListView list = All(cm).OfType<ListView>().Single();
                rows = list.Items.Cast<ListViewItem>().ToDictionary(i => i.SubItems[0].Text, i => i.SubItems[1].Text);
                cm.DialogResult = DialogResult.OK;
            };
            timer.Start();
            try
            {
                // Checked before clicking, because a press in any other state would not open the
                // confirmation and the timer would wait on nothing.
                Assert.Equal(InquiryOrderAction.Print, Action(ticket, "btn1"));
                Click(FxTicket003Tests.Field(ticket, "btn1"));
            }
            finally
            {
                // Disposed in finally, so the timer stops even when the assertion or the click
                // throws.
                timer.Dispose();
            }
            Assert.NotNull(rows);
            return rows;
        }

        [Fact]
        public void An_IRS_take_up_opens_in_the_ticket_window_and_is_dealt_through_its_maker_and_stored()
        {
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            // a forward ticket opened and closed first: the take-up gets its pooled panel
            TakerForm fwd = Open<TakerForm>("TFwdTicket");
            Until(() => All(fwd).OfType<TFwdUI>().Any(), "the forward ticket");
            // btn2 closes the forward ticket without sending, so its panel goes back to the pool
            // before the take-up tickets are opened.
            Click(FxTicket003Tests.Field(All(fwd).OfType<TFwdUI>().Single(), "btn2"));
            // a take-up ticket closed unsent with its Close button: the next take-up reuses its panel
            TakerForm first = Open<TakerForm>("TIrsCrsTakeUpUI");
            Until(() => All(first).OfType<TIrsCrsTakeUpUI>().Any(), "the first ticket");
            TIrsCrsTakeUpUI closed = All(first).OfType<TIrsCrsTakeUpUI>().Single();
            // Closing the first take-up unsent hides its window; the next take-up ticket must get
            // the very same panel instance back.
            Click(FxTicket003Tests.Field(closed, "btn2"));
            Assert.False(first.Visible);
            TakerForm ticket = Open<TakerForm>("TIrsCrsTakeUpUI");
            Until(() => All(ticket).OfType<TIrsCrsTakeUpUI>().Any(), "the ticket");
            TIrsCrsTakeUpUI taker = All(ticket).OfType<TIrsCrsTakeUpUI>().Single();
            Assert.Same(closed, taker);
            // The take-up panel is filled from the held IRS deal, showing its deal id and fixed
            // rate.
            Assert.Equal("IRS20261201001", FxTicket003Tests.Text(taker, "llDealID"));
            Assert.Equal("3.9500", FxTicket003Tests.Text(taker, "teFixedRate1"));
            // part of the deal: leg 2 follows leg 1
            ((Control)FxTicket003Tests.Field(taker, "teAmount1")).Text = "4000000";
            // Typing leg 1's amount copies it to leg 2.
            Assert.Equal(4000000m, decimal.Parse(FxTicket003Tests.Text(taker, "teAmount2")));
            // priced to the end date it shows: the coupon stays when the user picks 6M and 1Y again
            string coupon = FxTicket003Tests.Text(taker, "teFixedRate1");
            DevExpress.XtraEditors.ComboBoxEdit tenor = (DevExpress.XtraEditors.ComboBoxEdit)FxTicket003Tests.Field(taker, "cbTakeUpTenor");
            // 6M must change the coupon, and picking 1Y again must bring back the first value, so
            // the coupon follows the tenor and does not stay stale.
            tenor.SelectedItem = "6M";
            Assert.NotEqual(coupon, FxTicket003Tests.Text(taker, "teFixedRate1"));
            tenor.SelectedItem = "1Y";
            Assert.Equal(coupon, FxTicket003Tests.Text(taker, "teFixedRate1"));
            // a take-up on the deal's own end date is refused
            DevExpress.XtraEditors.DateEdit date = (DevExpress.XtraEditors.DateEdit)FxTicket003Tests.Field(taker, "deTakeUpDate");
            object takeUp = date.EditValue;
            // A date equal to the deal's own end date, which the submit has to refuse.
            date.EditValue = new DateTime(2031, 12, 3);
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.Contains(boxes, b => b.Contains("调整到期日期不等于原始交易到期日期"));
            // Still Submit: the refused request was never sent.
            Assert.Equal(InquiryOrderAction.Submit, Action(taker, "btn1"));
            // The original take-up date is restored, so the second submit passes.
            date.EditValue = takeUp;
            boxes = TestHost.Answering(DialogResult.OK, () => Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            // Withdraw shows the request is now out and waiting for the dealer.
            Assert.Equal(InquiryOrderAction.Withdraw, Action(taker, "btn1"));
            string gid = taker.InquiryOrder.Gid;

            MakerPanel maker = PickUpAndPrice(incoming);
            // the take-up goes out as an IRS request (TypeOfEvent H), priced on the IRS maker panel
            Assert.Equal("MIrsCrsUI", maker.Panel.GetType().Name);
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
            Click(FxTicket003Tests.Field(taker, "btn1"));
            Until(() => Stored(gid) != null, "dealt");
            // The stored take-up points back to the IRS deal it came from and settles on the
            // take-up date in yyyyMMdd form.
            Assert.Equal("IRS20261201001", Stored(gid).Fatherexecid);
            Assert.Equal(((DateTime)takeUp).ToString("yyyyMMdd"), Stored(gid).Settldate);
            Assert.Equal(4000000m, Stored(gid).Calculatedccylastqty.Value);
        }

        [Fact]
        public void An_IRS_take_up_reopened_by_the_close_of_its_withdrawn_request_reckons_leg_2_again()
        {
            TakerForm ticket = Open<TakerForm>("TIrsCrsTakeUpUI");
            Until(() => All(ticket).OfType<TIrsCrsTakeUpUI>().Any(), "the ticket");
            TIrsCrsTakeUpUI taker = All(ticket).OfType<TIrsCrsTakeUpUI>().Single();
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            // The second press on btn1, which now shows Withdraw, withdraws the request.
            Click(FxTicket003Tests.Field(taker, "btn1"));
            // the server's close of the withdrawn request (code 9503) reopens the ticket for a new submit, its amounts cleared
            IInquiryOrder close = (IInquiryOrder)((Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model.IrsCrsOrder)taker.InquiryOrder).Clone();
            close.Action = InquiryOrderAction.Close;
            close.Code = "9503";
            // The close is handed straight to the ticket's TakerPanel, as if it had come from the
            // server.
            All(ticket).OfType<TakerPanel>().Single().OnClose(close);
            Assert.Equal(InquiryOrderAction.Submit, Action(taker, "btn1"));
            ((Control)FxTicket003Tests.Field(taker, "teAmount1")).Text = "4000000";
            // After reopening, typing leg 1 still fills leg 2, so the amount link works again
            // after the reset.
            Assert.Equal(4000000m, decimal.Parse(FxTicket003Tests.Text(taker, "teAmount2")));
        }

        [Fact]
        public void The_swap_maker_panel_handed_no_swap_order_stays_empty_and_a_price_box_with_its_pips_cleared_keeps_its_big_figure()
        {
            MCSwapUI1 maker = SpringHelper.GetObject<MCSwapUI1>("MCSwapUI1");
            // Setting null must leave the property null and must not throw.
            maker.InquiryOrder = null;
            Assert.Null(maker.InquiryOrder);
            // a dealer's price box (the swap maker's ask) at 7.1040: the dealer clicks its pips and clears them
            PriceControl1 price = new PriceControl1 { Dps = 4, EditEnable = true, Value1 = "7.10", Value2 = "40" };
            forms.Add(TestHost.Show(price));
            // Clicking the pips label opens its editor; the cleared text then leaves only the big
            // figure, 7.10.
            Click(FxTicket003Tests.Field(price, "labelControl2"));
            ((DevExpress.XtraEditors.SpinEdit)FxTicket003Tests.Field(price, "spinEdit1")).MaskBox.Text = "";
            Assert.Equal(7.10m, decimal.Parse(price.Price));
        }

        [Fact]
        public void A_take_up_of_a_held_forward_from_the_position_screen_is_dealt_and_stored_under_its_father_deal()
        {
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            using (TestHost.Show(positions))
            {
                System.Collections.IList rows = (System.Collections.IList)FxTicket003Tests.Field(positions, "dealExShow");
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)FxTicket003Tests.Field(positions, "gridView1");
                // Focuses the grid row of the held forward YG0002, so the meFinish menu acts on
                // that deal; FindIndex gives -1 if the row is absent.
                view.FocusedRowHandle = rows.Cast<object>().ToList().FindIndex(r => (string)r.GetType().GetProperty("ExecID").GetValue(r) == "YG0002");
                ((ToolStripMenuItem)FxTicket003Tests.Field(positions, "meFinish")).PerformClick();
            }
            // The menu opens the take-up ticket itself; Single requires exactly one visible ticket
            // window.
            TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible);
            forms.Add(ticket);
            TFwdTakeUpUI taker = All(ticket).OfType<TFwdTakeUpUI>().Single();
            // the dealer-side check wants a take-up date after today and before the deal's maturity: a month ahead
            DateTime date = DateTime.Today.AddMonths(1);
            while (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday) date = date.AddDays(1);
            ((DevExpress.XtraEditors.BaseEdit)FxTicket003Tests.Field(taker, "InputDate")).EditValue = date.ToString("yyyy/MM/dd");
            // The pump lets the date's handlers run before the submit reads the form.
            FxTicket003Tests.Pump();
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            string gid = taker.InquiryOrder.Gid;

            MakerPanel maker = PickUpAndPrice(incoming);
            // The request reaching the maker is typed FXFWDTakeUp, not FXFWD.
            Assert.Equal("FXFWDTakeUp", maker.InquiryOrder.SecurityType);
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
            Click(FxTicket003Tests.Field(taker, "btn1"));
            Until(() => Stored(gid) != null, "dealt");
            YgPositiondetailView deal = Stored(gid);
            Assert.Equal("YG0002", deal.Fatherexecid);
            // The stored take-up hangs under YG0002 with the held amount of 50000.
            Assert.Equal(50000m, deal.Lastqty.Value);
        }

        [Theory]
        [InlineData("meCancel", "MCSwapHedgeUI")]
        [InlineData("meFinish", "MCSwapTakeUpUI")]
        public void A_sold_swaps_hedge_or_take_up_is_quoted_at_the_ask_points_after_the_dealer_types_the_bid_spread(string menu, string makerType)
        {
            // a held swap the client sold (a copy of YG0003, which he bought): its hedge and take-up are the dealer's side 2
            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", "YG0003", ConditionOperator.Equal);
            YgPositiondetailView held = Store.Instance.Select<YgPositiondetailView>(byId).Single();
            // The copy takes a new Execid and side A, and is inserted as a second row beside
            // YG0003.
            held.Execid = "YG0007";
            held.Side = "A";
            Store.Instance.Insert("YgPositiondetailView", held);
            // The plug-ins are restarted so the position screen reads the newly inserted row.
            foreach (IReflectionPlugin plugin in plugins) { plugin.UnLoad(); plugin.Load(); }
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            using (TestHost.Show(positions))
            {
                System.Collections.IList rows = (System.Collections.IList)FxTicket003Tests.Field(positions, "dealExShow");
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)FxTicket003Tests.Field(positions, "gridView1");
                view.FocusedRowHandle = rows.Cast<object>().ToList().FindIndex(r => (string)r.GetType().GetProperty("ExecID").GetValue(r) == "YG0007");
                ((ToolStripMenuItem)FxTicket003Tests.Field(positions, menu)).PerformClick();
            }
            TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible);
            forms.Add(ticket);
            ITakerPanel taker = All(ticket).OfType<ITakerPanel>().Single();
            // Only the take-up menu needs a date; a month ahead is used, while the hedge ticket
            // needs no date.
            if (menu == "meFinish") ((DevExpress.XtraEditors.BaseEdit)FxTicket003Tests.Field(taker, "InputDate")).EditValue = DateTime.Today.AddMonths(1).ToString("yyyy/MM/dd");
            FxTicket003Tests.Pump();
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));

            // the dealer types a bid spread of 5 points, the other side's
            MakerPanel maker = PickUpAndPrice(incoming, p =>
            {
                ((Control)FxTicket003Tests.Field(FxTicket003Tests.Field(p, "pointControl3"), "spinEdit1")).Text = "5";
                FxTicket003Tests.Pump();
            });
            Assert.Equal(makerType, maker.Panel.GetType().Name);
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
            // the ticket shows the side 2 offset points the panel shows
            Assert.Equal(decimal.Parse(((PointControl)FxTicket003Tests.Field(maker.Panel, "pointControl17")).Value), decimal.Parse(FxTicket003Tests.Text(taker, "txFwds")));
        }

        [Fact]
        public void An_optional_forward_request_is_dealt_through_its_maker_and_stored()
        {
            // Only an amount is typed; the tenor the ticket starts with, 1M, is what gets stored.
            YgPositiondetailView deal = Deal<TOptionalFwdUI>("TOptionalFwdTicket", "MOptionalFwdUI", taker =>
                ((Control)FxTicket003Tests.Field(taker, "inputAmount1")).Text = "50000");
            Assert.Equal("FXOPTFWD", deal.Securitytype);
            Assert.Equal(50000m, deal.Lastqty.Value);
            Assert.Equal("1M", deal.Maturitymonthyear);
        }

        [Theory]
        [InlineData(2, "140.000000", "pointControl12", "-20", "139.90", "marginControl1", "-5", "139.95")]
        [InlineData(1, "140.150000", "pointControl9", "20", "140.30", "marginControl2", "5", "140.20")]
        public void An_optional_forward_time_request_is_quoted_at_the_final_price_its_maker_shows_as_the_dealer_moves_the_rates(int side, string price, string spread, string spreadPoints, string folded, string margin, string marginPoints, string moved)
        {
            // a time option on the held USD/JPY forward D20240102002 (dealt at 140), the client selling (the dealer's side 2)
            // or buying (side 1), handed to the maker panel as the taker sent it: at the all-in of its side
            MOptionalFwdTimeUI maker = TestHost.Get<MOptionalFwdTimeUI>("DalreTorMOptionalFwdTimeUI");
            // The order is built directly and given to the maker panel, with no ticket or incoming
            // list involved. Forward points are 20 and 25 on both legs, and offset points are 15
            // on the bid and 20 on the ask.
            FXOptionalFwdOrder order = new FXOptionalFwdOrder { Symbol = "USD/JPY", FatherExecId = "D20240102002", Price = price, NoSides = new List<NoSideOptionalFwd> { new NoSideOptionalFwd
            {
                Side = side, Dps = 2, AmountDps = 2, Currency = "USD", OrderQty = 100000, SpotDate = "20240104", SettlDate = "20240404", MaturityMonthYear = "3M",
                MktBidPx = 139.80m, BidSpotRate = 139.80m, MktOfferPx = 139.90m, OfferSpotRate = 139.90m,
                BidForwardPoint = 20, BidForwardPoint2 = 20, OfferForwardPoint = 25, OfferForwardPoint2 = 25,
                offsetMarketBidFwdPoints2 = 15, offsetClientBidFwdPoints2 = 15, offsetMarketAskFwdPoints2 = 20, offsetClientAskFwdPoints2 = 20
            } } };
            maker.InquiryOrder = order;
            using (TestHost.Show(maker))
            {
                // Side 2 reads the price from labelControl3 and checks BidAllIn; side 1 reads
                // labelControl4 and checks AskAllIn. Each time, the shown price, the order's Price
                // and the side's all-in must all match.
                Action<string> quoted = expected =>
                {
                    // the order carries the final price the panel shows, and the all-in of its side
                    decimal shown = decimal.Parse(FxTicket003Tests.Text(maker, side == 2 ? "labelControl3" : "labelControl4"));
                    Assert.Equal(decimal.Parse(expected), shown);
                    Assert.Equal(shown, decimal.Parse(order.Price));
                    Assert.Equal(shown, side == 2 ? order.NoSides[0].BidAllIn : order.NoSides[0].AskAllIn);
                };
                Action<string, string> type = (control, text) =>
                {
                    ((Control)FxTicket003Tests.Field(FxTicket003Tests.Field(maker, control), "spinEdit1")).Text = text;
                    // The pump lets the panel recompute and write the order before quoted reads
                    // it.
                    FxTicket003Tests.Pump();
                };
                // the earlier fill's other-side all-in (side 2 ask 140.10, side 1 bid 139.95) on the client's side of the price
                // dealt: the all-in as it is
                quoted(price);
                // that fill's spread typed across the price dealt: the gap is folded in
                type(spread, spreadPoints);
                quoted(folded);
                // and back to 0: no gap, the all-in again
                type(spread, "0");
                quoted(price);
                // a margin on the side's spot: the all-in moves with it
                type(margin, marginPoints);
                // With Dps 2 a point here is 0.01: side 1's margin of 5 lifts 140.15 to 140.20,
                // and side 2's margin of -5 lowers 140.00 to 139.95.
                quoted(moved);
            }
        }

        [Fact]
        public void A_forward_request_is_priced_by_the_dealer_accepted_and_stored_as_a_forward_deal()
        {
            // the position screen is open as the deal comes in
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            // Opened before the request, so the screen has to add the new deal as it arrives and
            // not on first load.
            forms.Add(TestHost.Show(positions));
            IncomingForm incoming = Open<IncomingForm>("IncomingForm");
            TakerForm ticket = Open<TakerForm>("TFwdTicket");
            Until(() => All(ticket).OfType<TFwdUI>().Any(), "the ticket");
            TFwdUI taker = All(ticket).OfType<TFwdUI>().Single();
            DevExpress.XtraEditors.ComboBoxEdit tenor = (DevExpress.XtraEditors.ComboBoxEdit)FxTicket003Tests.Field(taker, "cobBoxType");
            tenor.SelectedIndex = tenor.Properties.Items.IndexOf("1M");
            FxTicket003Tests.Pump();
            ((Control)FxTicket003Tests.Field(taker, "inputAmount1")).Text = "100000";
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            // The Gid is taken right after the submit and keys both the stored deal and the
            // screen's row.
            string gid = taker.InquiryOrder.Gid;

            MakerPanel maker = PickUpAndPrice(incoming);
            Assert.Equal("FXFWD", maker.InquiryOrder.SecurityType);
            Until(() => Action(taker, "btn1") == InquiryOrderAction.Accept, "priced");
            // The quote is read before accepting, as in Deal.
            TestHost.ReadQuote();
            Click(FxTicket003Tests.Field(taker, "btn1"));
            Until(() => Stored(gid) != null, "dealt");

            YgPositiondetailView deal = Stored(gid);
            Assert.Equal("FXFWD", deal.Securitytype);
            Assert.Equal("USD/CNY", deal.Symbol);
            Assert.Equal(100000m, deal.Lastqty.Value);
            Assert.Equal("1M", deal.Maturitymonthyear);
            // the deal reaches the completed orders and the open position screen lists it, the client buying at the price dealt
            System.Collections.IList rows = (System.Collections.IList)FxTicket003Tests.Field(positions, "dealExShow");
            Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal row = null;
            Until(() =>
            {
                // the screen adds the row on the order handlers' thread: read again if it was being added
                try { row = rows.Cast<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal>().SingleOrDefault(r => r.ExecID == gid); }
                catch (InvalidOperationException) { row = null; }
                // The wait ends only when exactly one row carries the Gid; the row is then checked
                // for side, amount and the price stored.
                return row != null;
            }, "the position screen's row");
            Assert.Equal("买入", row.SideCN);
            Assert.Equal(100000m, row.LastQty);
            Assert.Equal(deal.Lastpx, row.LastPx);
        }
    }
}
