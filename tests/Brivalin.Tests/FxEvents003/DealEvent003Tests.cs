using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.Pricing;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Plugin.Quariro.Trading.Incoming;
using Brivalin.Tests.FxProducts003;
using Brivalin.Tests.FxTickets003;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Detail;
using Brivalin.YG.Plugin.Trading.FX.Swap.Maker;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Xunit;

namespace Brivalin.Tests.FxEvents003
{
    /// <summary>003 deal events on a held forward or swap, opened from the position screen's menu, dealt through their makers.</summary>
    public class DealEvent003Tests : IDisposable
    {
        private readonly IList<IReflectionPlugin> plugins = FxTicket003Tests.LoadPlugin();
        private readonly List<Form> forms = new List<Form>();

        public void Dispose()
        {
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            foreach (Form form in forms.Concat(Application.OpenForms.OfType<MakerForm>()).Distinct().ToList()) form.Dispose();
            SpringHelper.GetObject<TakerPanelPool>("TakerPanelPool").CloseOneTakerPanel();
        }

        private static InquiryOrderAction Action(object panel)
        {
            object b = FxTicket003Tests.Field(panel, "btn1");
            return (InquiryOrderAction)b.GetType().GetProperty("InquiryOrderAction").GetValue(b);
        }

        /// <summary>Focuses the held deal's row on the open position screen and picks the menu item: the ticket panel it opens.</summary>
        private ITakerPanel Event(PositionDetailUI positions, string execId, string menu)
        {
            List<ITakerPanel> before = Application.OpenForms.OfType<TakerForm>().SelectMany(f => FxDeal003Tests.All(f).OfType<ITakerPanel>()).ToList();
            System.Collections.IList rows = (System.Collections.IList)FxTicket003Tests.Field(positions, "dealExShow");
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)FxTicket003Tests.Field(positions, "gridView1");
            view.FocusedRowHandle = rows.Cast<object>().ToList().FindIndex(r => (string)r.GetType().GetProperty("ExecID").GetValue(r) == execId);
            ((ToolStripMenuItem)FxTicket003Tests.Field(positions, menu)).PerformClick();
            forms.AddRange(Application.OpenForms.OfType<TakerForm>().Where(f => f.Visible));
            return Application.OpenForms.OfType<TakerForm>().SelectMany(f => FxDeal003Tests.All(f).OfType<ITakerPanel>()).Single(p => !(p is TakerPanel) && !before.Contains(p));
        }

        /// <summary>
        /// Stores a copy of the held deal under another Execid, as change makes it, and reloads the plug-ins (the position screen lists it).
        /// </summary>
        private void Copy(string execId, string copyId, Action<YgPositiondetailView> change)
        {
            Condition held = new Condition { TableName = "YgPositiondetailView" };
            held.AndCondition("Execid", execId, ConditionOperator.Equal);
            YgPositiondetailView copy = Store.Instance.Select<YgPositiondetailView>(held).Single();
            copy.Execid = copyId;
            change(copy);
            Store.Instance.Insert("YgPositiondetailView", copy);
            foreach (IReflectionPlugin plugin in plugins) { plugin.UnLoad(); plugin.Load(); }
        }

        /// <summary>
        /// Sends the ticket, has the dealer pick it up (the maker panel set by quote) and price it (its prices read by check), accepts: the stored deal.
        /// </summary>
        private static YgPositiondetailView Deal(ITakerPanel taker, IncomingForm incoming, Action<MakerPanel> quote = null, Action<MakerPanel> check = null)
        {
            FxTicket003Tests.Pump();
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => FxDeal003Tests.Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            string gid = taker.InquiryOrder.Gid;
            FxDeal003Tests.Until(() => ((IList<IncomingPo>)FxTicket003Tests.Field(incoming, "lt")).Count == 1, "listed");
            FxDeal003Tests.Click(FxTicket003Tests.Field(incoming, "btnDeal"));
            // the request's own panel (the window keeps the tabs of earlier requests)
            Func<MakerPanel, bool> mine = p => p.InquiryOrder != null && p.InquiryOrder.Gid == gid;
            FxDeal003Tests.Until(() => incoming.MakerForm.Visible && FxDeal003Tests.All(incoming.MakerForm).OfType<MakerPanel>().Any(mine), "picked up");
            MakerPanel maker = FxDeal003Tests.All(incoming.MakerForm).OfType<MakerPanel>().Last(mine);
            if (quote != null) quote(maker);
            boxes = TestHost.Answering(DialogResult.OK, () => FxDeal003Tests.Click(FxDeal003Tests.All(maker).OfType<Button>().Single(b => b.Text == "报价")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            FxDeal003Tests.Until(() => Action(taker) == InquiryOrderAction.Accept, "priced");
            if (check != null) check(maker);
            TestHost.ReadQuote();
            FxDeal003Tests.Click(FxTicket003Tests.Field(taker, "btn1"));
            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", gid, ConditionOperator.Equal);
            FxDeal003Tests.Until(() => Store.Instance.Select<YgPositiondetailView>(byId).Any(), "dealt");
            return Store.Instance.Select<YgPositiondetailView>(byId).Single();
        }

        /// <summary>
        /// The event's new date: a take-up's a month from today; an extension's past the held deal's maturity (2030/12/31 near or far),
        /// 2031/03/31, with the market's swap points for that date (no tenor reaches it), at which the swap dealer prices the new leg.
        /// </summary>
        private static void NewDate(ITakerPanel taker, string menu)
        {
            if (menu != "meFinish" && menu != "meExtension") return;
            ((DevExpress.XtraEditors.BaseEdit)FxTicket003Tests.Field(taker, "InputDate")).EditValue = menu == "meFinish" ? DateTime.Today.AddMonths(1).ToString("yyyy/MM/dd") : "2031/03/31";
            if (taker.InquiryOrder.SecurityType == "FXSWAPExtension") Store.Instance.Insert("ExtOfrPrice", new ExtOfrPrice { Ofr_Grpg_Id = "101", Ccypair_Engshtnm = "USD/CNY", Exrt_Txn_Tpcd = "02", Exdat = "20310331", Spot_Buy_Prc = 7.1020m, Spot_Sell_Prc = 7.1040m, Buy_Swppt_Num = 270m, Sell_Swppt_Num = 280m, Dpnbt = 4, IsValid = true });
        }

        [Theory]
        [InlineData("YG0003", "meCancel", "50000", "meExtension", "FXSWAPExtension")]
        [InlineData("YG0003", "meCancel", "50000", "meFinish", "FXSWAPTakeUp")]
        [InlineData("YG0002", "meFinish", "20000", "meCancel", "FXFWDHedge")]
        [InlineData("YG0003", "meExtension meFinish", "40000 25000", "meExtension", "FXSWAPExtension")]
        public void A_part_of_a_held_deal_dealt_leaves_the_rest_on_the_open_position_screen_and_the_next_ticket_offers_it(string execId, string menu, string part, string next, string nextType)
        {
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            forms.Add(incoming);
            incoming.Show();
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            forms.Add(TestHost.Show(positions));
            Condition held = new Condition { TableName = "YgPositiondetailView" };
            held.AndCondition("Execid", execId, ConditionOperator.Equal);
            decimal rest = Store.Instance.Select<YgPositiondetailView>(held).Single().Remaininglastqty.Value;

            // each event (menu) deals its part in turn; a swap's take-up or extension deals its far leg, its near leg keeping the held amount
            string[] menus = menu.Split(' ');
            string[] parts = part.Split(' ');
            for (int i = 0; i < menus.Length; i++)
            {
                rest -= decimal.Parse(parts[i]);
                ITakerPanel taker = Event(positions, execId, menus[i]);
                ((Control)FxTicket003Tests.Field(taker, "inputAmount1")).Text = parts[i];
                NewDate(taker, menus[i]);
                YgPositiondetailView deal = Deal(taker, incoming);
                Assert.Equal(decimal.Parse(parts[i]), (deal.Farlastqty ?? deal.Lastqty).Value);
                Assert.Equal(rest, Store.Instance.Select<YgPositiondetailView>(held).Single().Remaininglastqty.Value);

                // the open position screen's rows of the held deal show what remains
                System.Collections.IList rows = (System.Collections.IList)FxTicket003Tests.Field(positions, "dealExShow");
                FxDeal003Tests.Until(() =>
                {
                    // the screen replaces the rows on the order handlers' thread: read again if they were being replaced
                    try
                    {
                        List<DalreTorFXDeal> mine = rows.Cast<DalreTorFXDeal>().Where(r => r.ExecID == execId).ToList();
                        return mine.Count > 0 && mine.All(r => r.REMAININGLASTQTY == rest);
                    }
                    catch (InvalidOperationException) { return false; }
                }, "the position row's remaining amount");
            }
            // the next event ticket opened from it offers that amount
            ITakerPanel after = Event(positions, execId, next);
            Assert.Equal(nextType, after.InquiryOrder.SecurityType);
            FxTicket003Tests.Pump();
            Assert.Equal(rest, decimal.Parse(FxTicket003Tests.Text(after, "inputAmount1")));
        }

        [Theory]
        [InlineData("3M")]
        [InlineData("Broken")]
        public void An_extension_to_a_new_tenor_is_quoted_shown_and_stored_with_that_dates_points(string tenor)
        {
            // a held swap whose far leg is a month out (a copy of YG0003, the 1M swap)
            Copy("YG0003", "YG0008", copy =>
            {
                copy.Spotdate = copy.Settldate = DateTime.Today.AddDays(2).ToString("yyyyMMdd");
                copy.Farsettldate = DateTime.Today.AddMonths(1).ToString("yyyyMMdd");
            });
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            forms.Add(incoming);
            incoming.Show();
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            forms.Add(TestHost.Show(positions));

            ITakerPanel taker = Event(positions, "YG0008", "meExtension");
            DevExpress.XtraEditors.ComboBoxEdit box = (DevExpress.XtraEditors.ComboBoxEdit)FxTicket003Tests.Field(taker, "cobBoxType");
            box.SelectedIndex = box.Properties.Items.IndexOf("3M");
            decimal? between = null;
            if (tenor == "Broken")
            {
                // the day before the 3M date, which no row of the market gives: the shipped 1M and 3M points (bid 260 and 760) interpolated by days between their value dates
                DevExpress.XtraEditors.BaseEdit date = (DevExpress.XtraEditors.BaseEdit)FxTicket003Tests.Field(taker, "InputDate");
                DateTime m3 = DateTime.Parse(date.EditValue.ToString());
                DateTime m1 = SpringHelper.GetObject<Brivalin.Common.Calender.ICalender>("ICalender").AdvanceDate("USD/CNY", int.Parse(DateTime.Today.ToString("yyyyMMdd")), "1M");
                DateTime broken = m3.AddDays(-1);
                between = decimal.Round(260m + (760m - 260m) * (decimal)((broken - m1).TotalDays / (m3 - m1).TotalDays), 6, MidpointRounding.AwayFromZero);
                date.EditValue = broken.ToString("yyyy/MM/dd");
            }
            ExtOfrPrice points = null;
            decimal shown = 0;
            YgPositiondetailView deal = Deal(taker, incoming, check: maker =>
            {
                // the dealer prices the new leg as it does: its date and tenor's term code, the pair's offer group, swap points (02)
                FXCSwapOrder order = (FXCSwapOrder)maker.InquiryOrder;
                List<YgTerm> terms = (List<YgTerm>)FxTicket003Tests.Field(maker.Panel, "yt");
                List<YgSymbolRt> symbols = (List<YgSymbolRt>)FxTicket003Tests.Field(maker.Panel, "symbolList");
                points = ((MCSwapExtensionUI)maker.Panel).IExtPrice.GetNewPrice(new PriceParas
                {
                    Date = order.NoSides[0].FarDate,
                    Tenor = tenor == "Broken" ? null : terms.Single(t => t.Shortname == tenor).TrmCd,
                    Instrument = symbols.Single(s => s.Symbol == order.Symbol).OfrGrpgId.ToString(),
                    Symbol = order.Symbol,
                    Type = "02",
                    IsCache = false
                });
                // the dealer's window shows the new leg's tenor, value date and market points to six places (the bid: the client sells the far leg)
                Assert.Equal(tenor, FxTicket003Tests.Text(maker.Panel, "lbSettlType"));
                Assert.Equal(DateTime.ParseExact(order.NoSides[0].FarDate, "yyyyMMdd", null).ToString("yyyy/MM/dd"), FxTicket003Tests.Text(maker.Panel, "lbValueDate"));
                shown = decimal.Parse(((Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl)FxTicket003Tests.Field(maker.Panel, "pointControl1")).Value);
                Assert.Equal(decimal.Round(points.Buy_Swppt_Num.Value, 6, MidpointRounding.AwayFromZero), shown);
                if (between != null) Assert.Equal(between.Value, shown);
            });
            // the extension is stored with the new leg's points as shown and its far price at them
            Assert.Equal(shown, deal.Clientbidfwdpoints2.Value);
            Assert.Equal(shown, deal.Farlastforwardpoint.Value);
        }

        [Theory]
        [InlineData("YG0002", "meExtension", "FXFWDExtension", "7.1300")]
        [InlineData("YG0002", "meCancel", "FXFWDHedge", "7.1280")]
        [InlineData("YG0003", "meExtension", "FXSWAPExtension", "7.1300")]
        [InlineData("YG0003", "meCancel", "FXSWAPHedge", "7.1310")]
        [InlineData("YG0003", "meCancel", "FXSWAPHedge", "7.1360", "50")]
        [InlineData("YG0003", "meFinish", "FXSWAPTakeUp", "7.1300")]
        [InlineData("YG0003", "meFinish", "FXSWAPTakeUp", "7.1350", "50")]
        [InlineData("YG0003", "meFinish", "FXSWAPTakeUp", "7.1350", "50", "A")]
        [InlineData("YG0003", "meCancel", "FXSWAPHedge", "7.1350", "50", "A")]
        [InlineData("YG0003", "meExtension", "FXSWAPExtension", "7.1350", "50", "A")]
        [InlineData("YG0003", "meFinish", "FXSWAPTakeUp", "7.1250", "-50")]
        [InlineData("YG0003", "meCancel", "FXSWAPHedge", "7.1260", "-50")]
        [InlineData("YG0003", "meExtension", "FXSWAPExtension", "7.1250", "-50")]
        public void A_deal_event_from_the_position_screen_is_dealt_and_stored_under_its_father_deal(string execId, string menu, string type, string price, string margin = null, string side = null)
        {
            if (side != null)
            {
                // a held swap the client sold (a copy of YG0003, which he bought): its events are the dealer's side 2
                Copy(execId, "YG0007", copy => copy.Side = side);
                execId = "YG0007";
            }
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            forms.Add(incoming);
            incoming.Show();
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            forms.Add(TestHost.Show(positions));
            ITakerPanel taker = Event(positions, execId, menu);
            Assert.Equal(type, taker.InquiryOrder.SecurityType);
            NewDate(taker, menu);
            string quoted = null;
            YgPositiondetailView deal = Deal(taker, incoming, maker =>
            {
                if (margin != null)
                {
                    // the dealer types a margin on the side's spot (side 1: the ask, side 2: the bid)
                    ((Control)FxTicket003Tests.Field(FxTicket003Tests.Field(maker.Panel, side == null ? "marginControl2" : "marginControl1"), "spinEdit1")).Text = margin;
                    FxTicket003Tests.Pump();
                }
            }, maker =>
            {
                // a swap extension, take-up or hedge ticket shows the dealer's final price and points (side 1 or 2), as he quoted them
                int final = side == null ? 3 : 4;
                quoted = type == "FXSWAPExtension" || type == "FXSWAPTakeUp" ? FxTicket003Tests.Text(maker.Panel, "labelControl" + final) : type == "FXSWAPHedge" ? FxTicket003Tests.Text(maker.Panel, "labelControl" + (final + 1)) : null;
                if (quoted != null) FxDeal003Tests.Until(() => FxTicket003Tests.Text(taker, "txAllin") == decimal.Parse(quoted).ToString("0.0000"), "quote shown");
                if (quoted != null) Assert.Equal(decimal.Parse(((Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl)FxTicket003Tests.Field(maker.Panel, side == null ? "pointControl16" : "pointControl17")).Value), decimal.Parse(FxTicket003Tests.Text(taker, "txFwds")));
            });
            string gid = deal.Execid;
            Assert.Equal(execId, deal.Fatherexecid);
            Assert.Equal(decimal.Parse(price), deal.Lastpx.Value);
            // the position screen lists the deal at the price it is stored at
            Brivalin.YG.Plugin.Trading.Order.Handler.CompleteOrderHandler completed = SpringHelper.GetObject<Brivalin.YG.Plugin.Trading.Order.Handler.CompleteOrderHandler>("CompleteOrderHandler");
            FxDeal003Tests.Until(() => completed.GetAllOrders().Any(d => d.Gid == gid), "the position row");
            Assert.Equal(deal.Lastpx, completed.GetAllOrders().Single(d => d.Gid == gid).LastPx);
            // the far counter amount is reckoned at the price the ticket showed, which is the dealer's final price and the price dealt
            if (quoted != null) Assert.Equal(deal.Farlastqty.Value * decimal.Parse(quoted), deal.Farcalculatedccylastqty.Value);
            if (quoted != null) Assert.Equal(deal.Lastpx.Value, decimal.Parse(quoted));
            if (type.StartsWith("FXSWAP"))
            {
                // the swap confirmation prints the near price the deal is stored at
                Brivalin.YG.Plugin.Trading.FX.Confirm.SwapReport report = new Brivalin.YG.Plugin.Trading.FX.Confirm.SwapReport();
                report.InitReport((Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder)taker.InquiryOrder);
                Assert.Equal(deal.Lastpx.Value.ToString("N6"), ((DevExpress.XtraReports.UI.XRTableCell)FxTicket003Tests.Field(report, "tcPrice")).Text);
            }
        }

        [Fact]
        public void An_extension_above_what_remains_is_not_sent_after_its_tenor_is_picked()
        {
            // a held swap whose far leg is a month out (a copy of YG0003), so 3M is past it
            Copy("YG0003", "YG0008", copy => copy.Farsettldate = DateTime.Today.AddMonths(1).ToString("yyyyMMdd"));
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            forms.Add(TestHost.Show(positions));
            ITakerPanel taker = Event(positions, "YG0008", "meExtension");
            FxTicket003Tests.Pump();
            Control amount = (Control)FxTicket003Tests.Field(taker, "inputAmount1");
            amount.Text = (decimal.Parse(amount.Text) + 1).ToString();
            DevExpress.XtraEditors.ComboBoxEdit box = (DevExpress.XtraEditors.ComboBoxEdit)FxTicket003Tests.Field(taker, "cobBoxType");
            box.SelectedIndex = box.Properties.Items.IndexOf("3M");
            TestHost.Answering(DialogResult.OK, () => FxDeal003Tests.Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.Equal(InquiryOrderAction.Submit, Action(taker));
        }

        [Fact]
        public void A_margin_on_the_other_spot_leaves_a_bought_swaps_extension_at_the_dealers_final_price()
        {
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            forms.Add(incoming);
            incoming.Show();
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            forms.Add(TestHost.Show(positions));
            ITakerPanel taker = Event(positions, "YG0003", "meExtension");
            NewDate(taker, "meExtension");
            string quoted = null;
            YgPositiondetailView deal = Deal(taker, incoming, maker =>
            {
                // the dealer of a swap the client bought (side 1) deals on the ask spot; he types a margin on the bid spot
                ((Control)FxTicket003Tests.Field(FxTicket003Tests.Field(maker.Panel, "marginControl1"), "spinEdit1")).Text = "50";
                FxTicket003Tests.Pump();
                quoted = FxTicket003Tests.Text(maker.Panel, "labelControl3");
            });
            // the far counter amount is reckoned at the dealer's final price
            Assert.Equal(deal.Farlastqty.Value * decimal.Parse(quoted), deal.Farcalculatedccylastqty.Value);
        }
    }
}
