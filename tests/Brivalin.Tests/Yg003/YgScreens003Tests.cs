/*
 * Drives the YG position, quota, limit-order, rate tile, rate table and chart screens the way a
 * user would, with each screen taken from the container and shown in a host form by TestHost. The
 * helpers reach private fields by reflection (Field), raise a control's protected OnClick (Click),
 * pump the message loop until a condition holds or for a fixed time (Until, Pump), walk the
 * control tree (Descendants) and write a new USD/CNY price through the DAL (MovePrice). Screens
 * that fill their grids on pool threads are waited on with Until before anything is read. Some
 * tests start the store, insert extra rows and load the IReflectionPlugin plug-ins, and they
 * unload those plug-ins in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ats.DAL.Interface.Pricing;
using Ats.Foundation.Condition;
using Ats.Model.Pricing;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Common.Core;
using Brivalin.YG.Plugin.Crossing.RatePanel;
using Brivalin.YG.Plugin.Crossing.RateTable;
using Brivalin.YG.Plugin.Trading.ClientAcctInfo;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Detail;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Model;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Summary;
using Brivalin.YG.Plugin.Trading.Crossing.RatePanel.ComControl;
using Brivalin.YG.Plugin.Trading.Crossing.TransactionSearch;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Spot.Taker;
using Brivalin.YG.Plugin.Trading.LimitDeal.ClientLimitOrderLog;
using Brivalin.YG.Plugin.Trading.LimitDeal.LimitOrderLog;
using Brivalin.YG.Plugin.Trading.LimitDeal.LimitOrderMonitor;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests.Yg003
{
    /// <summary>003's YG position, quota, order-log, rate tile, rate table and chart screens as a user runs them.</summary>
    public class YgScreens003Tests
    {
        /// <summary>
        /// Looks the field up on the runtime type, public or not. A misspelt name yields a null
        /// FieldInfo, so the call throws instead of returning null.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// OnClick is protected on Control, so this works on any control field (buttons, pager
        /// buttons) and raises its Click handlers directly, with no mouse or focus involved.
        /// </summary>
        static void Click(object screen, string button)
        {
            ((Control)Field(screen, button)).GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field(screen, button), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Like the role test's Until, but it gives up after 20 seconds without failing; the
        /// assertions that follow report the timeout.
        /// </summary>
        static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>
        /// Pumps for a fixed time after a wait has succeeded, so that callbacks the screen has
        /// already queued, such as the final grid and count updates, run before the test reads
        /// them.
        /// </summary>
        static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>
        /// Yields in pre-order, each child followed by its own descendants. The control passed in
        /// is not included.
        /// </summary>
        static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Descendants(k)));
        }

        /// <summary>
        /// Updates the stored quote row for USD/CNY with type code "01". Dates are yyyyMMdd and
        /// times HHmmss, e.g. "20240103" and "101500". Prices are parsed with decimal.Parse under
        /// the current culture.
        /// </summary>
        static void MovePrice(string buy, string sell, string date, string time)
        {
            var c = new Condition { TableName = "ExtOfrPrice" };
            c.AndCondition("Ccypair_Engshtnm", "USD/CNY", ConditionOperator.Equal);
            c.AndCondition("Exrt_Txn_Tpcd", "01", ConditionOperator.Equal);
            var po = new ExtOfrPrice { Spot_Buy_Prc = decimal.Parse(buy), Spot_Sell_Prc = decimal.Parse(sell), Ofr_Dt = date, Ofr_Tm = time };
            Brivalin.Common.Core.SpringHelper.GetObject<IExtOfrPriceDALServer>("IExtOfrPriceDALServer").Update(po, c);
        }

        [Fact]
        public void Position_detail_revalues_a_forward_at_spot_plus_points_and_a_swap_far_leg_at_its_own_points()
        {
            PositionDetailUI screen = TestHost.Get<PositionDetailUI>("PositionDetailUI");
            using (Form host = TestHost.Show(screen))
            {
                var rows = ((IList)Field(screen, "dealExShow")).Cast<DalreTorFXDeal>().ToList();

                DalreTorFXDeal fwd = rows.Single(r => r.ExecID == "YG0002");
                // Worked example: the spot rate 7.1040 plus 80 points at 0.0001 each gives the
                // market price 7.1120.
                Assert.Equal(7.1040m, fwd.MarketSpotRate);
                Assert.Equal(80m, fwd.MarketForwardPoint);
                Assert.Equal(7.1120m, fwd.MarketPrice);
                Assert.Equal(900m, fwd.PL);
                // The far leg of swap YG0003 is valued at its own points, 7.1150, and not at the
                // forward's 7.1120.
                DalreTorFXDeal far = rows.Single(r => r.ExecID == "YG0003" && r.Mark == "FAR");
                Assert.Equal(7.1150m, far.MarketPrice);
                Assert.Equal(3000m, far.PL);
            }
        }

        /// <summary>
        /// A swap dealt in the counter currency: 710,300 CNY near and 713,000 CNY far against 100,000 USD, then the
        /// screen opened with the plug-ins loaded as the shell loads them.
        /// </summary>
        static void WithCnyDealtSwap(Action act)
        {
            // The store is started before the insert so the row lands in the fresh store. The
            // amounts agree with the prices: 710,300 / 100,000 = 7.1030 and 713,000 / 100,000 =
            // 7.1300.
            TestHost.Start();
            Store.Instance.Insert("YgPositiondetailView", new YgPositiondetailView
            {
                Execid = "YG0009", Securitytype = "FXSWAP", Execinst = "36", Symbol = "USD/CNY", Currency = "CNY", Currency2 = "USD", Isbaseccy = "N", Side = "B",
                Lastqty = 710300m, Calculatedccylastqty = 100000m, Farlastqty = 713000m, Farcalculatedccylastqty = 100000m, Lastpx = 7.1030m, Farlastpx = 7.1300m,
                Spotdate = "20240104", Settldate = "20301130", Farsettldate = "20310228", Maturitymonthyear = "SPOT", Farmaturitymonthyear = "1M",
                Tradedate = "20240202", Takerid = "admin", Takeraccount = "admin01"
            });
            IList<IReflectionPlugin> plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            // The plug-ins are loaded after the row is inserted, as the shell does, and the
            // finally block unloads them even when act throws.
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
            try
            {
                act();
            }
            finally
            {
                foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            }
        }

        [Fact]
        public void Position_detail_shows_a_swaps_near_row_with_its_own_near_amount()
        {
            WithCnyDealtSwap(() =>
            {
                PositionDetailUI screen = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
                using (Form host = TestHost.Show(screen))
                {
                    var rows = ((IList)Field(screen, "dealExShow")).Cast<DalreTorFXDeal>().ToList();
                    // The near row must carry the near amount, 710,300, and not the far leg's
                    // 713,000.
                    Assert.Equal(710300m, rows.Single(r => r.ExecID == "YG0009" && r.Mark == "NEAR").LastQty);
                    Assert.Equal(713000m, rows.Single(r => r.ExecID == "YG0009" && r.Mark == "FAR").LastQty);
                }
            });
        }

        [Fact]
        public void Position_summary_books_a_swaps_far_leg_in_dollars_under_usd_whichever_currency_was_dealt()
        {
            WithCnyDealtSwap(() =>
            {
                PostionSumUI screen = SpringHelper.GetObject<PostionSumUI>("PostionSumUI");
                using (Form host = TestHost.Show(screen))
                {
                    // Rereads the fxDeals field on each call. SingleOrDefault returns null until
                    // the pool thread has built the row, and it throws if two far rows share the
                    // date.
                    Func<string, YgSum> far = date => ((List<YgSum>)Field(screen, "fxDeals")).SingleOrDefault(r => r.SecurityType == "03" && r.MaturityDate == date);
                    // the rows are built on a pool thread, which puts the cursor back when it is done
                    Until(() => screen.Cursor == Cursors.Default && far("20310228") != null);
                    // both bought USD near and sell it back far: the USD column shows the dollars paid out
                    Assert.Equal(-200000m, far("20310131").Currency1);
                    // The 2031-01-31 row holds exactly twice the 2031-02-28 figures (-100,000 and
                    // 713,000), i.e. two far legs of the same size that mature on that date.
                    Assert.Equal(1426000m, far("20310131").Currency2);
                    Assert.Equal(-100000m, far("20310228").Currency1);
                    // 100,000 USD at the far price 7.1300 gives 713,000 CNY, booked under the
                    // second currency although the deal was done in CNY.
                    Assert.Equal(713000m, far("20310228").Currency2);
                }
            });
        }

        [Fact]
        public void Quota_balance_pages_all_clients_and_a_client_without_data_gets_the_box_and_an_empty_grid()
        {
            QuotaBalanceGUI screen = TestHost.Get<QuotaBalanceGUI>("QuotaBalanceGUI");
            // The screen pages its rows 50 at a time.
            Assert.Equal(50, screen.PageSize);
            using (Form host = TestHost.Show(screen))
            {
                var grid = (DevExpress.XtraGrid.GridControl)Field(screen, "gridControl1");
                // Answering runs the action, answers any message box with OK and returns the
                // boxes' texts. With no account picked, the search shows no box and lists both
                // accounts.
                Assert.Empty(TestHost.Answering(DialogResult.OK, () => Click(screen, "btSearch")));
                Assert.Equal(new[] { "M001I0100001", "M001I0100002" }, ((List<Ats.Model.MarginSvr.YgLimitInfo>)grid.DataSource).Select(r => r.Account).ToArray());

                ((Brivalin.YG.Common.ComControl.AccountSelect.AccountUI)Field(screen, "accountUI")).AccountNo = "M001";
                List<string> boxes = TestHost.Answering(DialogResult.OK, () =>
                {
                    Click(screen, "btSearch");
                    // The grid's list is emptied by the search. The refresh and the pump stay
                    // inside Answering, so a box raised while the grid repaints is still caught.
                    Until(() => ((IList)grid.DataSource).Count == 0);
                    grid.Refresh();
                    Application.DoEvents();
                });

                Assert.Contains(boxes, b => b.Contains("未查到相应数据"));
                Assert.Empty((IList)grid.DataSource);
                // The no-data box must not close the host form.
                Assert.False(host.IsDisposed);
            }
        }

        [Fact]
        public void Limit_order_log_counts_the_users_orders_between_the_start_and_end_dates_as_it_lists_them()
        {
            LimitOrderLogGUI screen = TestHost.Get<LimitOrderLogGUI>("LimitOrderLogGUI");
            using (Form host = TestHost.Show(screen))
            {
                ((Control)Field(screen, "LastTime")).Text = "2024/01/01";
                ((Control)Field(screen, "NowTime")).Text = "2024/01/31";
                // Searches January 2024 with the two date boxes set above.
                Click(screen, "simpleButton1");
                var list = (List<YgLimitorderView>)Field(screen, "list");
                var grid = (DevExpress.XtraGrid.GridControl)Field(screen, "gridControl1");
                // the page is listed on a pool thread that hands the grid to the screen last
                Until(() => list.Count == 1 && grid.DataSource == list);
                // The count field is read only after the remaining queued updates have run.
                Pump(500);

                Assert.Equal(1, (int)Field(screen, "count"));
                Assert.Equal("LO0001", list.Single().Execid);
            }
        }

        [Fact]
        public void Limit_order_log_shows_one_page_of_orders_at_a_time_and_the_pagers_next_button_shows_the_next()
        {
            TestHost.Start();
            // Adds LO0002 to LO0201, all for admin in January, so the range holds 201 orders with
            // LO0001.
            for (int i = 2; i <= 201; i++)
                Store.Instance.Insert("YgLimitorderView", new YgLimitorderView { Execid = "LO" + i.ToString("0000"), Ordtype = "L", Symbol = "USD/CNY", Takerid = "admin", Orderdate = "20240110", Tradedate = "20240110" });
            LimitOrderLogGUI screen = Brivalin.Common.Core.SpringHelper.GetObject<LimitOrderLogGUI>("LimitOrderLogGUI");
            using (Form host = TestHost.Show(screen))
            {
                ((Control)Field(screen, "LastTime")).Text = "2024/01/01";
                ((Control)Field(screen, "NowTime")).Text = "2024/01/31";
                Click(screen, "simpleButton1");
                var list = (List<YgLimitorderView>)Field(screen, "list");
                var grid = (DevExpress.XtraGrid.GridControl)Field(screen, "gridControl1");
                // The wait is for at least 200 rows and for the grid to be bound to this list,
                // since the pool thread binds the grid last.
                Until(() => list.Count >= 200 && grid.DataSource == list);
                Pump(500);
                // 201 orders, 200 a page
                Assert.Equal(201, (int)Field(screen, "count"));
                Assert.Equal(200, list.Count);

                // The pager is itself a private field, and its btnNext is clicked through the same
                // reflection.
                Click(Field(screen, "pageControl1"), "btnNext");
                Until(() => list.Count == 1);
                Pump(500);
                // The second page holds just the 201st order.
                Assert.Equal("LO0201", list.Single().Execid);
            }
        }

        [Fact]
        public void Limit_order_log_count_takes_the_dates_as_a_range_and_leaves_out_market_orders_and_other_takers()
        {
            TestHost.Start();
            // Each insert tests one rule: LO0002 is a market order, LO0003 belongs to another
            // taker, and LO0004 falls in February.
            Store.Instance.Insert("YgLimitorderView", new YgLimitorderView { Execid = "LO0002", Ordtype = "M", Takerid = "admin", Orderdate = "20240105", Tradedate = "20240105" });
            Store.Instance.Insert("YgLimitorderView", new YgLimitorderView { Execid = "LO0003", Ordtype = "S", Takerid = "other", Orderdate = "20240105", Tradedate = "20240105" });
            Store.Instance.Insert("YgLimitorderView", new YgLimitorderView { Execid = "LO0004", Ordtype = "S", Takerid = "admin", Orderdate = "20240205", Tradedate = "20240205" });
            LimitOrderLogGUI screen = Brivalin.Common.Core.SpringHelper.GetObject<LimitOrderLogGUI>("LimitOrderLogGUI");
            using (Form host = TestHost.Show(screen))
            {
                Func<string, string, int> count = (start, end) =>
                {
                    ((Control)Field(screen, "LastTime")).Text = start;
                    ((Control)Field(screen, "NowTime")).Text = end;
                    // Builds the same condition the screen builds from its two date boxes and
                    // sends it to the count service without a click or a pool thread.
                    var condition = (Condition)typeof(LimitOrderLogGUI).GetMethod("getCondition", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, null);
                    return screen.ILimitOrderLogBLLService.SelectYgLimitorderViewCount(condition);
                };

                Assert.Equal(1, count("2024/01/01", "2024/01/31"));
                Assert.Equal(2, count("2024/01/01", "2024/02/29"));
                // January gives 1 (LO0001) and January to February gives 2 (adding LO0004).
                // Starting on 3 January gives 0, so LO0001 falls before that date.
                Assert.Equal(0, count("2024/01/03", "2024/01/31"));
            }
        }

        [Fact]
        public void A_click_on_a_rate_tiles_offer_opens_a_spot_ticket_buying_the_tiles_amount_at_the_offer()
        {
            CRatePanelUI screen = TestHost.Get<CRatePanelUI>("CRatePanelUI");
            using (Form host = TestHost.Show(screen))
            {
                ZRate tile = Descendants(screen).OfType<ZRate>().First(t => t.CRateEntity.SymbolCode == "USD/CNY");
                tile.Refresh();
                Assert.Equal("SPOT", tile.getTerm());

                // A single left click at (290, 100) in the tile's coordinates, raised through the
                // protected OnMouseClick, as the click on the offer.
                Action click = () => typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tile, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 290, 100, 0) });
                click();

                // Single requires exactly one open ticket. Disposing it in finally keeps the
                // second click's lookup from finding two.
                TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single();
                try
                {
                    TCSpotUI panel = Descendants(ticket).OfType<TCSpotUI>().Single();
                    FXCSpotOrder order = (FXCSpotOrder)panel.InquiryOrder;
                    Assert.Equal("USD/CNY", order.Symbol);
                    // Side 1 is the buy side the test expects for an offer click.
                    Assert.Equal(1, order.NoSides[0].Side);
                    Assert.Equal(7.1040m, order.NoSides[0].MKAskSpot);
                    Assert.Equal(1000000m, decimal.Parse(((Control)Field(panel, "inputAmount1")).Text));
                    Assert.Equal("SPOT", order.NoSides[0].ValueDateTenor);
                }
                finally
                {
                    ticket.Dispose();
                }

                // at a picked forward term the ticket deals at the offer plus the term's points (1M: 280)
                tile.setTern("1M");
                Application.DoEvents();
                click();
                ticket = Application.OpenForms.OfType<TakerForm>().Single();
                try
                {
                    TCSpotUI panel = Descendants(ticket).OfType<TCSpotUI>().Single();
                    Assert.Equal(280m, ((FXCSpotOrder)panel.InquiryOrder).NoSides[0].MKAskForwardPoint);
                    // 7.1040 plus 280 points (0.0280) gives the 7.132000 shown, formatted to six
                    // decimals.
                    Assert.Equal("7.132000", ((Control)Field(panel, "labelBidPrice")).Text);
                    Assert.Equal(1000000m, decimal.Parse(((Control)Field(panel, "inputAmount1")).Text));
                }
                finally
                {
                    ticket.Dispose();
                }
            }
        }

        [Fact]
        public void Inquiry_on_a_buy_limit_order_in_the_limit_order_monitor_opens_a_buy_ticket_with_its_price_range()
        {
            TestHost.Start();
            IList<IReflectionPlugin> plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            // The plug-ins stay loaded for the whole test and are unloaded in the outer finally.
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
            LimitOrderMonitorGUI screen = SpringHelper.GetObject<LimitOrderMonitorGUI>("LimitOrderMonitorGUI");
            try
            {
                using (Form host = TestHost.Show(screen))
                {
                    // The row handle is set to the list index, which matches only while the grid
                    // is neither sorted nor filtered. FindIndex gives -1 if LO0001 is missing.
                    var list = (List<DalreTorFXDeal>)Field(screen, "list");
                    ((DevExpress.XtraGrid.Views.Grid.GridView)Field(screen, "gridView3")).FocusedRowHandle = list.FindIndex(d => d.ExecID == "LO0001");
                    // the 询价 button of the row's operation cell, as the grid's cell editor presses it
                    var buttons = (RepositoryItemButtonEdit)Field(screen, "repositoryItemButtonEdit1");
                    // A standalone editor is created from the repository item and disposed after
                    // its button is pressed, so no grid cell has to be opened.
                    using (ButtonEdit cell = (ButtonEdit)buttons.CreateEditor())
                        cell.PerformClick(buttons.Buttons.Cast<EditorButton>().Single(b => b.Caption == "询价"));

                    TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single();
                    try
                    {
                        TCSpotUI panel = Descendants(ticket).OfType<TCSpotUI>().Single();
                        Assert.Equal(1, ((FXCSpotOrder)panel.InquiryOrder).NoSides[0].Side);
                        Assert.True(((RadioButton)Field(panel, "radioBuy")).Checked);
                        // the offer 7.1040 less the pair's LmtOrdPriceSpread (20 points)
                        Assert.Equal("<7.1020", ((Control)Field(panel, "labelPriceRange")).Text);
                        // the order's 30,000 USD, and its counter amount at the order price 7.0800
                        Assert.Equal(30000m, decimal.Parse(((Control)Field(panel, "inputAmount1")).Text));
                        // 30,000 × 7.0800 = 212,400.
                        Assert.Equal(212400m, ((FXCSpotOrder)panel.InquiryOrder).NoSides[0].Amount2);
                    }
                    finally
                    {
                        ticket.Dispose();
                    }
                }
            }
            finally
            {
                foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            }
        }

        [Fact]
        public void A_rate_tiles_term_brings_its_value_date_and_a_date_picked_off_the_term_makes_it_broken()
        {
            CRatePanelUI screen = TestHost.Get<CRatePanelUI>("CRatePanelUI");
            using (Form host = TestHost.Show(screen))
            {
                ZRate tile = Descendants(screen).OfType<ZRate>().First(t => t.CRateEntity.SymbolCode == "USD/CNY");
                // The spot value date, read before any term is picked.
                string spot = tile.getDate();

                tile.setTern("1M");
                Application.DoEvents();
                string oneMonth = tile.getDate();
                // Compared as strings, which orders dates correctly only because both share the
                // zero-padded, year-first format.
                Assert.True(string.CompareOrdinal(oneMonth, spot) > 0);
                Assert.Equal(oneMonth, tile.ValueDate);

                // Three days past the 1M date matches no term, so the tile reports Broken.
                tile.setMaturityDate(DateTime.Parse(oneMonth).AddDays(3).ToString("yyyy/MM/dd"));
                Assert.Equal("Broken", tile.getTerm());
            }
        }

        [Fact]
        public void Rate_table_setup_moves_a_pair_across_puts_it_on_top_and_saves_the_order()
        {
            TestHost.Start();
            // This form is shown on its own, without a host, and is disposed in finally.
            AddSymbolForm form = Brivalin.Common.Core.SpringHelper.GetObject<AddSymbolForm>("AddSymbolForm");
            form.Show();
            try
            {
                var left = (ListBoxControl)Field(form, "lbSymbol");
                var right = (ListBoxControl)Field(form, "lbSelect");
                // Waits for the saved selection (one pair) to load and for Save to be enabled
                // before anything is moved.
                Until(() => right.Items.Count == 1 && ((Control)Field(form, "btnSave")).Enabled);

                left.SelectedItem = "EUR/USD";
                Click(form, "btnRight");
                right.SelectedItem = "EUR/USD";
                Click(form, "btnTop");
                // The pair is moved right, selected there, put on top, and then the order is
                // saved.
                Click(form, "btnSave");

                var c = new Condition { TableName = "YgRatetableCcySet" };
                c.AndCondition("Account", "admin", ConditionOperator.Equal);
                // Requeries the store on each call, because the save completes asynchronously.
                Func<List<YgRatetableCcySet>> saved = () => Store.Instance.Select<YgRatetableCcySet>("YgRatetableCcySet", c);
                Until(() => saved().Count == 2);
                // EUR/USD was the only pair left to add.
                Assert.Empty(left.Items);
                // Sorting the strings makes the check independent of row order; EUR/USD got order
                // 0, the top, and USD/CNY moved to 1.
                Assert.Equal(new[] { "EUR/USD:0", "USD/CNY:1" }, saved().Select(r => r.Symbol + ":" + r.Theorder).OrderBy(s => s).ToArray());
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void A_new_price_on_the_bus_adds_a_bar_to_the_chart_and_the_next_one_that_day_moves_it()
        {
            EasyChartUI screen = TestHost.Get<EasyChartUI>("EasyChartUI");
            using (Form host = TestHost.Show(screen))
            {
                var close = (List<double>)Field(screen, "close");
                var high = (List<double>)Field(screen, "high");
                // The initial history loads after the screen is shown, and close[19] is checked
                // only after this pump.
                Pump(300);
                Assert.Equal(7.1111, close[19]);
                int bars = close.Count;

                // A 3 January quote adds one bar whose close is the buy price, 7.1100.
                MovePrice("7.1100", "7.1120", "20240103", "101500");
                Until(() => close.Count == bars + 1);
                Assert.Equal(7.1100, close.Last());

                // A later quote on the same day updates that bar in place: close and high become
                // 7.1300 and the bar count stays the same.
                MovePrice("7.1300", "7.1320", "20240103", "143000");
                Until(() => close.Last() == 7.1300);
                Assert.Equal(bars + 1, close.Count);
                Assert.Equal(7.1300, high.Last());
            }
        }

        [Fact]
        public void On_an_hourly_chart_prices_of_different_hours_make_separate_bars()
        {
            EasyChartUI screen = TestHost.Get<EasyChartUI>("EasyChartUI");
            using (Form host = TestHost.Show(screen))
            {
                var close = (List<double>)Field(screen, "close");
                Pump(300);
                MovePrice("7.1100", "7.1120", "20240104", "101500");
                Until(() => close.Last() == 7.1100);
                MovePrice("7.1200", "7.1220", "20240104", "111500");
                // On the default chart both 4 January quotes, at 10:15 and 11:15, fall into one
                // bar, and bars is counted after both.
                Until(() => close.Last() == 7.1200);
                int bars = close.Count;

                ((TitleUI)Field(screen, "title")).setTime("1小时");
                Application.DoEvents();

                Assert.Equal(bars + 1, close.Count);
                // The day's single bar becomes two. Skip(bars - 1) takes the last two closes,
                // 7.1100 for 10:15 and 7.1200 for 11:15.
                Assert.Equal(new[] { 7.1100, 7.1200 }, close.Skip(bars - 1).ToArray());
            }
        }

        [Fact]
        public void The_position_search_and_client_order_book_services_come_from_the_container_and_answer_from_the_store()
        {
            ITransactionBLLService search = TestHost.Get<ITransactionBLLService>("ITransactionBLLService");
            // Four January positions with no filters. Restricting to FXFWD with page size 10, page
            // 1, leaves only YG0002.
            Assert.Equal(4, search.selectCountPositiondetailView("2024/01/01", "2024/01/31", null, null));
            Assert.Equal(new[] { "YG0002" }, search.selectPositiondetailViewByPage("2024/01/01", "2024/01/31", new List<string> { "FXFWD" }, null, 10, 1).Select(d => d.Execid).ToArray());

            IClientLimitOrderLogBLLService book = TestHost.Get<IClientLimitOrderLogBLLService>("IClientLimitOrderLogBLLService");
            // Paging travels on the condition itself. The count and the page for admin both come
            // back as the single order LO0001.
            var c = new Condition { TableName = "YgLimitorderView", PageIndex = 1, PageSize = 10 };
            c.AndCondition("Takerid", "admin", ConditionOperator.Equal);
            Assert.Equal(1, book.SelectYgLimitorderViewCount(c));
            Assert.Equal("LO0001", book.SelectYgLimitorderViewPage(c).Single().Execid);
        }
    }
}
