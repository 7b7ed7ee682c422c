using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.Plugin.Quariro.Trading.Incoming;
using Brivalin.Tests.FxProducts003;
using Brivalin.Tests.FxTickets003;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Detail;
using Xunit;

namespace Brivalin.Tests.FxHedges003
{
    /// <summary>
    /// 003 forced hedges as the shell wires them: a held deal's 平仓 from the position screen asks its hedge, the dealer picks
    /// it up, picks the forced hedge panel in the maker window and sends it: the hedge is dealt at once (no taker's accept)
    /// and stored under its father deal.
    /// </summary>
    public class ForceHedge003Tests : IDisposable
    {
        private readonly IList<IReflectionPlugin> plugins;
        private readonly List<Form> forms = new List<Form>();
        private Control forced;

        public ForceHedge003Tests()
        {
            plugins = FxTicket003Tests.LoadPlugin();
        }

        public void Dispose()
        {
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            foreach (Form form in forms.Concat(Application.OpenForms.OfType<MakerForm>()).Distinct().ToList()) form.Dispose();
            SpringHelper.GetObject<TakerPanelPool>("TakerPanelPool").CloseOneTakerPanel();
        }

        /// <summary>平仓 of a held deal, submitted, picked up, forced on the named panel (报价 double-clicked when twice): the stored hedge.</summary>
        private YgPositiondetailView Force(string execId, string panel, Action<Control> price = null, bool twice = false)
        {
            IncomingForm incoming = SpringHelper.GetObject<IncomingForm>("IncomingForm");
            forms.Add(incoming);
            incoming.Show();
            PositionDetailUI positions = SpringHelper.GetObject<PositionDetailUI>("PositionDetailUI");
            using (TestHost.Show(positions))
            {
                System.Collections.IList rows = (System.Collections.IList)FxTicket003Tests.Field(positions, "dealExShow");
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)FxTicket003Tests.Field(positions, "gridView1");
                // the screen fills its rows from the completed orders as they arrive: read them once they are in
                int row = -1;
                FxDeal003Tests.Until(() =>
                {
                    try { row = rows.Cast<object>().ToList().FindIndex(r => (string)r.GetType().GetProperty("ExecID").GetValue(r) == execId); }
                    catch (InvalidOperationException) { row = -1; }
                    return row >= 0;
                }, "the held deal");
                view.FocusedRowHandle = row;
                ((ToolStripMenuItem)FxTicket003Tests.Field(positions, "meCancel")).PerformClick();
            }
            TakerForm ticket = Application.OpenForms.OfType<TakerForm>().Single(f => f.Visible);
            forms.Add(ticket);
            ITakerPanel taker = FxDeal003Tests.All(ticket).OfType<ITakerPanel>().Single();
            List<string> boxes = TestHost.Answering(DialogResult.OK, () => FxDeal003Tests.Click(FxTicket003Tests.Field(taker, "btn1")));
            Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
            string gid = taker.InquiryOrder.Gid;

            FxDeal003Tests.Until(() => ((IList<IncomingPo>)FxTicket003Tests.Field(incoming, "lt")).Count == 1, "listed");
            FxDeal003Tests.Click(FxTicket003Tests.Field(incoming, "btnDeal"));
            FxDeal003Tests.Until(() => incoming.MakerForm.Visible, "picked up");
            // the dealer picks the forced hedge among the panels that answer the hedge
            ComboBox choice = FxDeal003Tests.All(incoming.MakerForm).OfType<ComboBox>().Single();
            choice.SelectedIndex = choice.Items.IndexOf(panel);
            Application.DoEvents();
            MakerPanel maker = FxDeal003Tests.All(incoming.MakerForm).OfType<MakerPanel>().Single();
            Assert.Equal(panel, maker.Panel.GetType().Name);
            forced = (Control)maker.Panel;
            if (price != null) price(forced);
            Button send = FxDeal003Tests.All(maker).OfType<Button>().Single(b => b.Text == "报价");
            // a double-click: the second press comes before the window hears that the first was dealt
            if (twice) send.PerformClick();
            FxDeal003Tests.Click(send);

            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", gid, ConditionOperator.Equal);
            FxDeal003Tests.Until(() => Store.Instance.Select<YgPositiondetailView>(byId).Any(), "dealt");
            // the ticket sees the deal done: it offers its print
            FxDeal003Tests.Until(() => (InquiryOrderAction)FxTicket003Tests.Field(taker, "btn1").GetType().GetProperty("InquiryOrderAction").GetValue(FxTicket003Tests.Field(taker, "btn1")) == InquiryOrderAction.Print, "ticket dealt");
            FxDeal003Tests.Until(() => maker.Ended, "maker ended");
            // dealt: the tab keeps the forced panel, another can't be picked to send it again
            choice.SelectedIndex = choice.SelectedIndex == 0 ? 1 : 0;
            Assert.Same(maker, FxDeal003Tests.All(incoming.MakerForm).OfType<MakerPanel>().Single());
            Assert.False(choice.Enabled);
            YgPositiondetailView deal = Store.Instance.Select<YgPositiondetailView>(byId).Single();
            Assert.Equal(execId, deal.Fatherexecid);
            Assert.Equal("h", deal.Typeofevent);
            Assert.Equal("W", deal.Ordtype);
            // the hedge settles on the day it is dealt: the host's system date is the server's trading day
            Assert.Equal(deal.Tradedate, deal.Settldate);
            return deal;
        }

        /// <summary>A held deal stored again under another number, on the given side.</summary>
        private static string Copy(string execId, string copyId, string side)
        {
            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", execId, ConditionOperator.Equal);
            YgPositiondetailView held = Store.Instance.Select<YgPositiondetailView>(byId).Single();
            held.Execid = copyId;
            held.Side = side;
            Store.Instance.Insert("YgPositiondetailView", held);
            return copyId;
        }

        /// <summary>The dealer types a margin of 50 points.</summary>
        private static void Margin(Control panel)
        {
            Type(panel, "marginControl2", "50");
        }

        [Theory]
        [InlineData("ForceSpotHedgeUI1", "A")]
        [InlineData("ForceSpotHedgeUI", "A")]
        [InlineData("ForceSpotHedgeUI1", "B")]
        [InlineData("ForceSpotHedgeUI", "B")]
        public void A_forward_hedge_forced_by_the_dealer_is_dealt_at_once_the_same_day_under_its_father_deal(string panel, string side)
        {
            // a held forward the client sold (YG0002: its hedge is the panel's side 2) or bought (a copy: side 1)
            string execId = "YG0002";
            if (side == "B")
            {
                execId = Copy("YG0002", "YG0006", side);
                foreach (IReflectionPlugin plugin in plugins) { plugin.UnLoad(); plugin.Load(); }
            }
            // the panel's final price shows the all-in it sends, before and after the dealer types a margin
            YgPositiondetailView deal = Force(execId, panel, p =>
            {
                Assert.Equal(FxTicket003Tests.Text(p, "lbAskAllIn"), FxTicket003Tests.Text(p, "labelControl5"));
                Margin(p);
            });
            Assert.Equal("TOD", deal.Maturitymonthyear);
            // the hedge is stored at the all-in the panel shows, the margin counted once
            Assert.Equal(FxTicket003Tests.Text(forced, "lbAskAllIn"), FxTicket003Tests.Text(forced, "labelControl5"));
            Assert.Equal(decimal.Parse(FxTicket003Tests.Text(forced, "lbAskAllIn")), deal.Lastpx.Value);
        }

        [Theory]
        [InlineData("ForceSwapHedgeUI1")]
        [InlineData("ForceSwapHedgeUI")]
        public void A_swap_hedge_forced_by_the_dealer_is_dealt_at_once_under_its_father_deal(string panel)
        {
            // the held swap carries its near all-ins, as one dealt in the session does
            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", "YG0003", ConditionOperator.Equal);
            YgPositiondetailView held = Store.Instance.Select<YgPositiondetailView>(byId).Single();
            held.Askallin = 7.1040m;
            held.Bidallin = 7.1020m;
            Store.Instance.Update("YgPositiondetailView", held, byId);
            foreach (IReflectionPlugin plugin in plugins) { plugin.UnLoad(); plugin.Load(); }
            YgPositiondetailView deal = Force("YG0003", panel);
            // the hedge (side 1) is stored and listed on the position screen at the near all-in the panel quotes
            Assert.Equal(decimal.Parse(FxTicket003Tests.Text(forced, "lbAskAllInLast")), deal.Lastpx.Value);
            Brivalin.YG.Plugin.Trading.Order.Handler.CompleteOrderHandler completed = SpringHelper.GetObject<Brivalin.YG.Plugin.Trading.Order.Handler.CompleteOrderHandler>("CompleteOrderHandler");
            FxDeal003Tests.Until(() => completed.GetAllOrders().Any(d => d.Gid == deal.Execid), "the position row");
            Assert.Equal(deal.Lastpx, completed.GetAllOrders().Single(d => d.Gid == deal.Execid).LastPx);
        }

        /// <summary>The dealer types on a control's editor.</summary>
        private static void Type(Control panel, string control, string text)
        {
            ((Control)FxTicket003Tests.Field(FxTicket003Tests.Field(panel, control), "spinEdit1")).Text = text;
            FxTicket003Tests.Pump();
        }

        /// <summary>
        /// The swap hedge panel sends the offset point it shows; with the earlier far price (7.1300) on this side of the
        /// offset all-in, nothing is folded in: the offset point is the new leg's points, the final price its all-in.
        /// </summary>
        private static void Offset(Control panel, bool one)
        {
            object order = FxTicket003Tests.Field(panel, "order");
            Brivalin.YG.Plugin.Trading.FX.Swap.Model.NoSideSwap noSide = ((Brivalin.YG.Plugin.Trading.FX.Swap.Model.FXCSwapOrder)order).NoSides[0];
            Func<string, decimal> point = n => decimal.Parse(((Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl)FxTicket003Tests.Field(panel, n)).Value);
            Assert.Equal(point(one ? "pointControl16" : "pointControl17"), noSide.OffsetPoint.Value);
            Assert.Equal(point(one ? "pointControl4" : "pointControl5"), noSide.OffsetPoint.Value);
            Assert.Equal(decimal.Parse(FxTicket003Tests.Text(panel, one ? "lbBidAllIn" : "lbAskAllIn")), decimal.Parse(FxTicket003Tests.Text(panel, one ? "labelControl4" : "labelControl5")));
        }

        [Theory]
        [InlineData("ForceSwapHedgeUI1", "B")]
        [InlineData("ForceSwapHedgeUI", "B")]
        [InlineData("ForceSwapHedgeUI1", "A")]
        [InlineData("ForceSwapHedgeUI", "A")]
        public void A_swap_hedge_sends_the_offset_point_its_panel_shows_as_the_dealer_moves_the_client_spot(string panel, string side)
        {
            // a held swap the client bought (YG0003: its hedge is the panel's side 1) or sold (a copy: side 2); the newer
            // panel quotes both sides on one row, the cells the older one uses for side 1
            bool one = side == "B" || panel == "ForceSwapHedgeUI1";
            string execId = "YG0003";
            if (side == "A")
            {
                execId = Copy("YG0003", "YG0007", side);
                foreach (IReflectionPlugin plugin in plugins) { plugin.UnLoad(); plugin.Load(); }
            }
            YgPositiondetailView deal = Force(execId, panel, p =>
            {
                Offset(p, one);
                // the client spot away from the earlier far price: its last digits typed (side 1 row 7.1090, side 2 row 7.1010), then a margin
                Type(p, one ? "priceControl4" : "priceControl3", one ? "90" : "10");
                Offset(p, one);
                Type(p, one ? "marginControl2" : "marginControl1", one ? "60" : "-50");
                Offset(p, one);
                // side 2: the new leg's bid spread typed, the other side's, leaves the side 2 offset as it is
                if (!one) Type(p, "pointControl3", "5");
                Offset(p, one);
            });
            // the hedge is stored with the near points its panel quotes on that row, of which its near price is made
            Assert.Equal(decimal.Parse(((Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl)FxTicket003Tests.Field(forced, one ? "pointControl11" : "pointControl10")).Value), deal.Lastforwardpoint);
            Assert.Equal(deal.Lastpx, deal.Lastspotrate + deal.Lastforwardpoint / 10000m);
        }

        [Fact]
        public void A_swap_hedge_of_a_held_swap_without_near_points_quotes_and_deals_its_new_leg_at_the_far_points()
        {
            // a held swap (YG0003 stored again) with a spot near leg, as one dealt in the session stores it: no near points
            // quoted (none for spot), the client's only on the side dealt (0); its far leg 270 (bid) / 280 (ask)
            Condition byId = new Condition { TableName = "YgPositiondetailView" };
            byId.AndCondition("Execid", "YG0003", ConditionOperator.Equal);
            YgPositiondetailView held = Store.Instance.Select<YgPositiondetailView>(byId).Single();
            held.Execid = "YG0008";
            held.Clientbidfwdpoints = held.Marketbidfwdpoints = held.Marketaskfwdpoints = null;
            Store.Instance.Insert("YgPositiondetailView", held);
            foreach (IReflectionPlugin plugin in plugins) { plugin.UnLoad(); plugin.Load(); }
            Func<string, string> point = n => ((Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl)FxTicket003Tests.Field(forced, n)).Value;
            YgPositiondetailView deal = Force("YG0008", "ForceSwapHedgeUI", p =>
            {
                // the older panel shows the new leg's market and client points, on both rows
                Assert.Equal(new[] { "270", "280", "270", "280" }, new[] { "pointControl1", "pointControl2", "pointControl4", "pointControl5" }.Select(point));
            });
            // the hedge (side 1) deals its new leg at those points
            Assert.Equal(270m, deal.Farlastforwardpoint);
            Assert.Equal(decimal.Parse(FxTicket003Tests.Text(forced, "lbBidAllIn")), deal.Farlastpx);
        }

        [Theory]
        [InlineData("B")]
        [InlineData("A")]
        public void An_NDF_hedge_is_forced_on_the_newer_NDF_panel_and_dealt_at_once_under_its_father_deal(string side)
        {
            // a held NDF the client bought (YG0004: its hedge is the panel's side 1) or sold (a copy: side 2)
            string execId = "YG0004";
            if (side == "A")
            {
                execId = Copy("YG0004", "YG0005", side);
                Store.Instance.Insert("YgDealFxfwd", new YgDealFxfwd { Execid = "YG0005", Currency = "USD", Lastqty = 80000, Calculatedccylastqty = 570400, Remaininglastqty = 80000, Remainingcallastqty = 570400, Lastpx = 7.13m, Settldate = "20301231", Maturitymonthyear = "1M" });
                // the plug-in starts again, as the shell does, and reads the held deals
                foreach (IReflectionPlugin plugin in plugins) { plugin.UnLoad(); plugin.Load(); }
            }
            // the dealer types a margin of 50 points: the hedge is stored at the all-in the panel then shows
            // 报价 double-clicked: the second press on the dealt hedge stores nothing more (Force reads its one position row)
            YgPositiondetailView deal = Force(execId, "ForceNDFHedgeUI1", Margin, true);
            Condition log = new Condition { TableName = "FXDealLog" };
            log.AndCondition("EXECID", deal.Execid, ConditionOperator.Equal);
            Assert.Single(Store.Instance.Select<Ats.Model.DalreTor.FXDealLog>(log));
            Condition father = new Condition { TableName = "YgDealFxfwd" };
            father.AndCondition("Execid", execId, ConditionOperator.Equal);
            Assert.Equal(80000 - deal.Lastqty, Store.Instance.Select<YgDealFxfwd>(father).Single().Remaininglastqty);
            Assert.Equal("TOD", deal.Maturitymonthyear);
            Assert.Equal(decimal.Parse(FxTicket003Tests.Text(forced, "lbAskAllIn")), deal.Lastpx.Value);
            // its final price shows what it sent
            Assert.Equal(FxTicket003Tests.Text(forced, "lbAskAllIn"), FxTicket003Tests.Text(forced, "labelControl5"));
        }
    }
}
