/*
 * Drives the forward, optional-forward and NDF ticket panels the way the ticket window does. Each
 * test takes a panel from the container, shows it in a form and only then hands it an order,
 * pumping the message loop so the panel's asynchronous pricing can fill its controls. Assertions
 * read the panel's private controls by reflection through Field and Text. Dates shown as
 * yyyy/MM/dd are compared with the order's yyyyMMdd settlement dates. xUnit builds a new instance
 * for each test, so the constructor loads the plug-ins each time and Dispose unloads them; Field,
 * Open and Pump are internal so other test classes can reuse them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Taker;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.OptionalFwd.Taker;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Tests.FxProducts003;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests.FxTickets003
{
    /// <summary>003 FX tickets: the forward and optional-forward tickets price a new RFQ from the stored rates and the calendar.</summary>
    public class FxTicket003Tests : IDisposable
    {
        /// <summary>
        /// Walks from the runtime type up through every base type, because GetField with these
        /// flags finds only fields declared on the type it is asked about, not private ones
        /// inherited from a base class. Returns the first match's value, or null when no type in
        /// the chain declares the name.
        /// </summary>
        internal static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        /// <summary>
        /// Throws InvalidCastException if the field is not a Control, and NullReferenceException if
        /// no such field exists, so a renamed control fails the test loudly.
        /// </summary>
        internal static string Text(object o, string name)
        {
            return ((Control)Field(o, name)).Text;
        }

        /// <summary>
        /// The plug-ins this instance loaded; Dispose unloads exactly these.
        /// </summary>
        private readonly IList<IReflectionPlugin> plugins;

        /// <summary>The plug-in loaded as the shell loads it (its base data, the rate panel's static data among them).</summary>
        public FxTicket003Tests()
        {
            plugins = LoadPlugin();
        }

        public void Dispose()
        {
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
        }

        /// <summary>
        /// Starts the test host before asking the container for plug-ins, then calls Load on each
        /// one in that order. The caller owns the returned list and must call UnLoad on each
        /// plug-in.
        /// </summary>
        internal static IList<IReflectionPlugin> LoadPlugin()
        {
            TestHost.Start();
            IList<IReflectionPlugin> plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
            return plugins;
        }

        /// <summary>A ticket panel shown in a window and given its order, as the ticket window does.</summary>
        internal static Form Open(ITakerPanel panel, Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder order)
        {
            // The form is shown and the loop pumped once before the order is set, so the panel's
            // handles and load-time setup already exist when the order's setter runs. The order
            // goes in last, and the loop is pumped again so the pricing it starts has time to
            // land. The caller disposes the returned form.
            Form form = new Form();
            ((Control)panel).Dock = DockStyle.Fill;
            form.Controls.Add((Control)panel);
            form.Show();
            Application.DoEvents();
            panel.InquiryOrder = order;
            Pump();
            return form;
        }

        internal static void Pump()
        {
            // Twenty rounds of DoEvents with 25 ms sleeps give about half a second for queued UI
            // work and timer updates; it waits a fixed time rather than for a condition.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }
        }

        private static DateTime Shown(object panel, string name)
        {
            // Throws FormatException unless the control shows exactly yyyy/MM/dd.
            return DateTime.ParseExact(Text(panel, name), "yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void A_forward_ticket_prices_its_tenor_from_the_stored_spot_and_points_and_dates_it_by_the_calendar()
        {
            TFwdUI panel = SpringHelper.GetObject<TFwdUI>("TFwdUI");
            // One buy side for the 1M tenor at four decimals, in the order's market-data group;
            // the expected rates below come from the stored USD/CNY market.
            FXFwdOrder order = new FXFwdOrder { Symbol = "USD/CNY", MDGroup = "默认报价组", NoSides = new List<NoSideFwd> { new NoSideFwd { Side = 1, MaturityMonthYear = "1M", Dps = 4 } } };
            using (Open(panel, order))
            {
                Assert.Equal("7.1040", Text(panel, "txspotRate"));
                Assert.Equal("280.00", Text(panel, "txFwds"));
                // The all-in rate is spot plus points over 10,000: 7.1040 + 280.00 / 10000 =
                // 7.1320.
                Assert.Equal(7.132m, decimal.Parse(Text(panel, "txAllin"), CultureInfo.InvariantCulture));
                DateTime oneMonth = Shown(panel, "InputDate");
                // The 1M value date must fall between 28 and 36 days from today, on a weekday.
                Assert.InRange((oneMonth - DateTime.Today).TotalDays, 28, 36);
                Assert.NotEqual(DayOfWeek.Saturday, oneMonth.DayOfWeek);
                Assert.NotEqual(DayOfWeek.Sunday, oneMonth.DayOfWeek);
                // The panel writes the date it shows back into the order in yyyyMMdd form.
                Assert.Equal(oneMonth.ToString("yyyyMMdd"), order.NoSides[0].SettlDate);

                ComboBoxEdit tenor = (ComboBoxEdit)Field(panel, "cobBoxType");
                // Setting SelectedIndex on the combo fires the same change handling that a user's
                // pick would.
                tenor.SelectedIndex = tenor.Properties.Items.IndexOf("3M");
                Pump();
                Assert.Equal("800.00", Text(panel, "txFwds"));
                // The 3M date must lie more than a month after the 1M date.
                Assert.True(Shown(panel, "InputDate") > oneMonth.AddMonths(1));

                ((Control)Field(panel, "inputAmount1")).Text = "100000";
                // With the 3M all-in of 7.1040 + 800.00 / 10000 = 7.1840, an amount of 100,000
                // gives 718,400 in the other currency.
                Assert.Equal(718400m, decimal.Parse(Text(panel, "inputAmount2"), CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void An_optional_forward_ticket_prices_the_window_to_its_end_tenor()
        {
            TOptionalFwdUI panel = SpringHelper.GetObject<TOptionalFwdUI>("TOptionalFwdUI");
            // No MaturityMonthYear is set, so the panel must choose the window's end tenor itself.
            FXOptionalFwdOrder order = new FXOptionalFwdOrder { Symbol = "USD/CNY", MDGroup = "默认报价组", NoSides = new List<NoSideOptionalFwd> { new NoSideOptionalFwd { Side = 1, Dps = 4 } } };
            using (Open(panel, order))
            {
                Assert.Equal("7.1040", Text(panel, "txspotRate"));
                // The panel fills the order's empty tenor with 1M.
                Assert.Equal("1M", order.NoSides[0].MaturityMonthYear);
                // The end tenor's points can arrive after spot, so this polls with
                // FxDeal003Tests.Until instead of reading once after Pump.
                FxDeal003Tests.Until(() => Text(panel, "txFwds") == "280.00", "the end tenor's forward points 280.00");
            }
        }

        [Fact]
        public void An_optional_forward_ticket_asked_for_3M_keeps_its_window_to_the_3M_date()
        {
            TOptionalFwdUI panel = SpringHelper.GetObject<TOptionalFwdUI>("TOptionalFwdUI");
            FXOptionalFwdOrder order = new FXOptionalFwdOrder { Symbol = "USD/CNY", MDGroup = "默认报价组", NoSides = new List<NoSideOptionalFwd> { new NoSideOptionalFwd { Side = 1, Dps = 4, MaturityMonthYear = "3M" } } };
            using (Open(panel, order))
            {
                // The panel's value-date table maps each tenor to a yyyy/MM/dd string; the 3M
                // entry is the date the window must end on.
                string threeMonths = ((Dictionary<string, string>)Field(panel, "ValueDateDic"))["3M"];
                Assert.Equal("3M", Text(panel, "endCobType"));
                Assert.Equal(threeMonths, Text(panel, "endPeriodDate"));
                Assert.Equal("3M", order.NoSides[0].MaturityMonthYear);
                // The order settles on that same date with the slashes removed.
                Assert.Equal(threeMonths.Replace("/", ""), order.NoSides[0].SettlDate);
            }
        }

        [Fact]
        public void A_start_typed_into_an_optional_forward_window_moves_the_start_and_leaves_the_settlement_date()
        {
            TOptionalFwdUI panel = SpringHelper.GetObject<TOptionalFwdUI>("TOptionalFwdUI");
            FXOptionalFwdOrder order = new FXOptionalFwdOrder { Symbol = "USD/CNY", MDGroup = "默认报价组", NoSides = new List<NoSideOptionalFwd> { new NoSideOptionalFwd { Side = 1, Dps = 4 } } };
            using (Open(panel, order))
            {
                // Captured before typing, so the check below proves the start edit leaves the
                // settlement date alone.
                string settlement = order.NoSides[0].SettlDate;
                // One day after the start the panel chose, typed back as text the way a user
                // would.
                DateTime start = DateTime.ParseExact(Text(panel, "beginPeriodDate"), "yyyy/MM/dd", CultureInfo.InvariantCulture).AddDays(1);
                ((Control)Field(panel, "beginPeriodDate")).Text = start.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                Pump();
                // The typed start reaches the order's beginRangeDate in yyyyMMdd form.
                Assert.Equal(start.ToString("yyyyMMdd"), order.NoSides[0].beginRangeDate);
                Assert.Equal(settlement, order.NoSides[0].SettlDate);
                Assert.Equal("1M", Text(panel, "endCobType"));

                // a start tenor picked, then an end date typed: the typed date is the one settled on
                ComboBoxEdit startTenor = (ComboBoxEdit)Field(panel, "beginCobType");
                // A start tenor is picked first, so the end date typed next follows a tenor choice
                // rather than a typed start.
                startTenor.SelectedIndex = startTenor.Properties.Items.IndexOf("1W");
                Pump();
                DateTime end = DateTime.ParseExact(Text(panel, "endPeriodDate"), "yyyy/MM/dd", CultureInfo.InvariantCulture).AddDays(1);
                ((Control)Field(panel, "endPeriodDate")).Text = end.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                Pump();
                Assert.Equal(end.ToString("yyyyMMdd"), order.NoSides[0].SettlDate);
            }
        }

        [Fact]
        public void A_new_NDF_ticket_settles_in_the_currency_it_shows()
        {
            // The ticket form comes from the container by name; its NDF panel is found among its
            // nested controls once the form is shown.
            TakerForm form = SpringHelper.GetObject<TakerForm>("NDFTicket");
            System.Drawing.Size size;
            try
            {
                form.Show();
                Pump();
                Brivalin.YG.Plugin.Trading.FX.NDF.Taker.NDFUI panel = FxDeal003Tests.All(form).OfType<Brivalin.YG.Plugin.Trading.FX.NDF.Taker.NDFUI>().Single();
                Assert.Equal("CNY", Text(panel, "comboBoxCCY"));
                // The combo shows CNY while the order carries the code 2 as its settlement
                // currency; both must hold on a fresh ticket.
                Assert.Equal("2", ((Brivalin.YG.Plugin.Trading.FX.NDF.Model.NDFOrder)panel.InquiryOrder).NoSides[0].SettlementCCY);
                // Recorded before closing, so the second ticket can be compared with it.
                size = form.Size;
            }
            finally
            {
                // Close and Dispose run in finally, so a failed assertion still releases the
                // window before the second open.
                form.Close();
                form.Dispose();
            }

            // opened again, on the taker panel the pool hands out again, the ticket opens at the same size
            TakerForm again = SpringHelper.GetObject<TakerForm>("NDFTicket");
            try
            {
                again.Show();
                Pump();
                // The second form must open at the size the first one had.
                Assert.Equal(size, again.Size);
            }
            finally
            {
                again.Close();
                again.Dispose();
            }
        }
    }
}
