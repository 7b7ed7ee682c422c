using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.Tests.FxTickets003;
using Xunit;

namespace Brivalin.Tests.Ir003
{
    /// <summary>003's IRS/CRS quotes, through the swap service as the shell wires it.</summary>
    public class Ir003JobTests
    {
        [Fact]
        public void The_quote_of_the_starting_swap_is_the_fixed_rate_at_which_it_is_worth_nothing()
        {
            IIrsCrsBLLService service = TestHost.Get<IIrsCrsBLLService>("IrsCrsBLLService");
            NoSideIrsCrs deal = service.selectOriginalOrder("IRS20261201001").NoSides[0];
            Assert.Equal(10000000m, deal.Amount1);

            IrArgument quote = Argument(deal);
            quote.QuoteTarget = 1;
            IrResult result = service.Cal(quote);
            Assert.InRange(quote.Leg1Coupon, 0.03, 0.05);
            Assert.InRange(result.NPV, -1, 1);
            Assert.Equal(10, result.CashFlows.Count(f => f.Leg == 1));

            IrArgument dearer = Argument(deal);
            dearer.Leg1Coupon = quote.Leg1Coupon + 0.0001;
            Assert.True(service.Cal(dearer).NPV < 0);
        }

        [Fact]
        public void The_pricing_tool_opens_a_swaption_valued_on_the_starting_curve_with_its_cash_flows()
        {
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("IrPricingToolUI");
            tool.OptionType = "Swaption";
            using (TestHost.Show(tool))
            {
                IrsSwaptionUI sheet = Find<IrsSwaptionUI>(tool);
                Assert.InRange(double.Parse(sheet.dt.Select("Name0='ATM Strike'")[0]["Name1"].ToString()), 3, 5);
                Assert.True(double.Parse(sheet.dt.Select("Name0='NPV'")[0]["Name1"].ToString()) > 0);
                IList flows = (IList)Find<DevExpress.XtraGrid.GridControl>(Find<Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI.CashFlowUI>(tool)).DataSource;
                Assert.NotEmpty(flows);
            }
        }

        [Fact]
        public void A_swap_quoted_on_its_fixed_leg_2_gets_its_leg_2_coupon_solved_when_the_dealer_picks_a_curve_side()
        {
            MIrsCrsUI maker = TestHost.Get<MIrsCrsUI>("MIrsCrsUI");
            // the starting swap turned round, as the dealer's list hands it to the maker panel (stored values): leg 1 floating,
            // leg 2 fixed and quoted
            IrsCrsOrder order = new IrsCrsOrder { SecurityType = "IRS", Symbol = "USD", NoSides = new List<NoSideIrsCrs> { TurnedSwap("Leg2") } };
            maker.InquiryOrder = order;
            using (TestHost.Show(maker))
            {
                DataTable dt = (DataTable)FxTicket003Tests.Field(maker, "dt");
                DataRow coupon = dt.Select("Name0='Coupon(%)'").Single();
                Assert.Equal(5m, decimal.Parse(coupon["Name4"].ToString()));

                DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)FxTicket003Tests.Field(maker, "bandedGridView1");
                view.SetRowCellValue(view.GetRowHandle(dt.Rows.IndexOf(dt.Select("Name0='DF Curve'").Single())), "Name4", "Bid");
                Application.DoEvents();
                decimal solved = decimal.Parse(coupon["Name4"].ToString());
                Assert.InRange(solved, 3m, 4.9m);
                Assert.Equal(solved, order.NoSides[0].FixedRate);
            }
        }

        [Fact]
        public void A_swap_quoted_on_its_floating_leg_1_takes_typing_in_its_spread_and_not_in_its_leverage()
        {
            MIrsCrsUI maker = TestHost.Get<MIrsCrsUI>("MIrsCrsUI");
            maker.InquiryOrder = new IrsCrsOrder { SecurityType = "IRS", Symbol = "USD", NoSides = new List<NoSideIrsCrs> { TurnedSwap("Leg1") } };
            using (TestHost.Show(maker))
            {
                DataTable dt = (DataTable)FxTicket003Tests.Field(maker, "dt");
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)FxTicket003Tests.Field(maker, "bandedGridView1");
                // the Leverage row carried the spread's label, through which a click on its leg 1 cell opened an editor
                Assert.Equal("Leverage", dt.Select("Name0='Leverage'").Single()["Name3"]);
                Assert.False(Opens(view, "Leverage", "Name1"), "the leverage takes typing");
                Assert.True(Opens(view, "Spreed(bp)", "Name1"), "the spread takes no typing");
            }
        }

        [Fact]
        public void A_hedge_quoted_on_its_floating_leg_1_opens_and_shows_the_spread_solved_when_the_dealer_picks_a_curve_side()
        {
            MIrsCrsHedgeUI maker = TestHost.Get<MIrsCrsHedgeUI>("MIrsCrsHedgeUI");
            // a hedge of the starting swap, leg 1 floating and quoted (stored values), handed over before the panel loads
            IrsCrsOrder order = new IrsCrsOrder { SecurityType = "IRSHedge", Symbol = "USD", FatherExecId = "IRS20261201001", NoSides = new List<NoSideIrsCrs> { TurnedSwap("Leg1") } };
            maker.InquiryOrder = order;
            using (TestHost.Show(maker))
            {
                DataTable dt = (DataTable)FxTicket003Tests.Field(maker, "dt");
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)FxTicket003Tests.Field(maker, "bandedGridView1");
                view.SetRowCellValue(view.GetRowHandle(dt.Rows.IndexOf(dt.Select("Name0='DF Curve'").Single())), "Name7", "Bid");
                Application.DoEvents();
                // the spread at which the swap is worth nothing against the 5% coupon: well above zero, shown and kept
                decimal solved = decimal.Parse(dt.Select("Name0='Spreed(bp)'").Single()["Name7"].ToString());
                Assert.True(solved > 50m, solved.ToString());
                Assert.Equal(solved, order.NoSides[0].bps);
                // the dealer asks 10 bp more: the NPV shown is that of the spread typed
                view.SetRowCellValue(view.GetRowHandle(dt.Rows.IndexOf(dt.Select("Name0='Spreed(bp)'").Single())), "Name7", (solved + 10).ToString());
                Assert.True(System.Math.Abs(double.Parse(dt.Select("Name0='NPV'").Single()["Name7"].ToString())) > 10000);
                // the Leverage row carries its own label in each band and takes no typing (it carried the spread's label,
                // through which a click on its hedge cell opened an editor as on the spread)
                DataRow leverage = dt.Select("Name0='Leverage'").Single();
                Assert.Equal(new object[] { "Leverage", "Leverage", "Leverage" }, new[] { leverage["Name3"], leverage["Name6"], leverage["Name9"] });
                Assert.False(Opens(view, "Leverage", "Name7"), "the leverage takes typing");
                Assert.True(Opens(view, "Spreed(bp)", "Name7"), "the spread takes no typing");
            }
        }

        [Fact]
        public void A_short_swaption_stays_short_and_matches_its_fixed_leg_when_the_user_turns_that_leg()
        {
            IrsSwaptionUI sheet = TestHost.Get<IrsSwaptionUI>("IrsSwaptionUI");
            using (TestHost.Show(sheet))
            {
                Pick(sheet, "Position", "Short Payer");
                Assert.Equal("receive", sheet.dt.Select("Name0='Fixed'")[0]["Name1"]);
                // the user pays fixed instead: a short receiver, as the Position list itself pairs them
                Pick(sheet, "Fixed", "pay");
                Assert.Equal("Short Receive", sheet.dt.Select("Name0='Position'")[0]["Name1"]);
                Pick(sheet, "Fixed", "receive");
                Assert.Equal("Short Payer", sheet.dt.Select("Name0='Position'")[0]["Name1"]);
            }
        }

        [Fact]
        public void A_swaption_keeps_the_swap_tenor_the_user_picked_when_the_user_then_changes_the_expiry()
        {
            IrsSwaptionUI sheet = TestHost.Get<IrsSwaptionUI>("IrsSwaptionUI");
            // the desk's tenor list runs on to ten years
            string[] more = { "2Y", "3Y", "5Y", "7Y", "10Y" };
            for (int i = 0; i < more.Length; i++)
            {
                Ats.Server.Store.Instance.Insert("DdlnDefTbl", new Ats.Model.DataManager.StaticData.DdlnDefTbl { TrmCd = more[i], DdlnNm = more[i], SeqNo = 6 + i, StdDdlnInd = "1" });
            }
            using (TestHost.Show(sheet))
            {
                Pick(sheet, "Type", "10Y", "Name2");
                Pick(sheet, "Type", "2Y");
                System.DateTime start = System.DateTime.Parse(sheet.dt.Select("Name0='Swap Start'")[0]["Name1"].ToString());
                System.DateTime end = System.DateTime.Parse(sheet.dt.Select("Name0='Swap End'")[0]["Name1"].ToString());
                Assert.Equal("10Y", sheet.dt.Select("Name0='Type'")[0]["Name2"]);
                Assert.InRange((end - start).TotalDays, 3640, 3660);
            }
        }

        /// <summary>Clicks the named row's cell in the given column (Name1 if none) as a user does and picks the item in the list that opens over it.</summary>
        private static void Pick(IrsSwaptionUI sheet, string name, string item, string field = "Name1")
        {
            Click(sheet.GridControl, name, field);
            // the item picked from the drop-down list
            typeof(DevExpress.XtraEditors.PopupBaseEdit).GetMethod("AcceptPopupValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(sheet.GridControl.MainView.ActiveEditor, new object[] { item });
            sheet.GridControl.MainView.CloseEditor();
            Application.DoEvents();
        }

        /// <summary>Clicks the named row's cell in the given column as a user does: whether an editor opens over it.</summary>
        private static bool Opens(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view, string name, string field)
        {
            bool open = Click(view.GridControl, name, field).EditingControl != null;
            view.CloseEditor();
            Application.DoEvents();
            return open;
        }

        /// <summary>Clicks the named row's cell in the given column as a user does.</summary>
        private static DataGridView Click(DevExpress.XtraGrid.GridControl gridControl, string name, string field)
        {
            DataGridView grid = Find<DataGridView>(gridControl);
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[0].FormattedValue, name)).Index;
            int column = grid.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == field).Index;
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string step in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(step, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { click });
            }
            Application.DoEvents();
            return grid;
        }

        /// <summary>The starting swap turned round (stored values): leg 1 floating, leg 2 fixed at 5%, the given leg quoted.</summary>
        private static NoSideIrsCrs TurnedSwap(string leg)
        {
            return new NoSideIrsCrs
            {
                Leg = leg, NotioalExchange = "N", EffectiveTenor = "SPOT", EffectiveDate = "20261203", EndTenor = "5Y", EndDate = "20311203",
                PayReceive1 = "R", Pair1 = "USD", FixedFloating1 = "L", Amount1 = 10000000, Index = "USD_SOFR", DayCov1 = "A360", PayFreq1 = "Q",
                ResetFreq = "Q", ResetFreqV = "A", AmortizingRemaingAmount1 = 10000000,
                PayReceive2 = "P", Pair2 = "USD", FixedFloating2 = "F", Amount2 = 10000000, FixedRate = 0.05m, DayCov2 = "A360", PayFreq2 = "S",
                AmortizingRemaingAmount2 = 10000000
            };
        }

        private static T Find<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                T found = x as T ?? Find<T>(x);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The deal's legs as the quote panels pass them: leg 1 fixed paid semi-annually, leg 2 floating received quarterly.</summary>
        private static IrArgument Argument(NoSideIrsCrs deal)
        {
            IrArgument a = new IrArgument();
            a.Type = "IRS";
            a.SwapStart = deal.EffectiveDate;
            a.SwapEnd = deal.EndDate;
            a.Leg1Type = 1;
            a.Leg1Coupon = (double)deal.FixedRate;
            a.Leg1RP = "pay";
            a.Leg1Notional = (double)deal.Amount1;
            a.Leg1PayFreq = 2;
            a.Leg1DayCount = "acturl/360";
            a.Leg1DfCurve = a.Leg1FwdCurve = deal.Index;
            a.Leg2Type = 0;
            a.Leg2RP = "receive";
            a.Leg2Notional = (double)deal.Amount2;
            a.Leg2PayFreq = 4;
            a.Leg2DayCount = "acturl/360";
            a.Leg2DfCurve = a.Leg2FwdCurve = deal.Index;
            return a;
        }
    }
}
