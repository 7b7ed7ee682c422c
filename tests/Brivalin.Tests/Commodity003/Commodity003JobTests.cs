/*
 * Drives the commodity option sheets end to end. Each test takes a sheet from TestHost by its id
 * and shows it, edits cells or combo boxes through Option003JobTests' Edit and Click helpers, and
 * reads results back from the sheet's dt table. That table holds one row per field, keyed by its
 * Name column, with one column per leg or grid column, which the two Cell overloads look up. Combo
 * edits are followed by CloseEditor and Application.DoEvents so the value is committed and the
 * sheet's handlers run before anything is read. Some tests change market or static data in the
 * store first and expect the sheet to follow it.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ats.DAL.Interface.DX;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;
using Ats.Server;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.Tests.Option003;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests.Commodity003
{
    /// <summary>003's OTC commodity option sheets, created and shown as the shell does.</summary>
    public class Commodity003JobTests
    {
        [Fact]
        public void A_vanilla_on_a_copper_contract_is_priced_on_its_futures_price_and_follows_it_on_refresh()
        {
            CommodityOptionUI ui = TestHost.Get<CommodityOptionUI>("CommodityOptionUI");
            using (TestHost.Show(ui))
            {
                // The sheet opens on CU2706 with a forward of 79190; the premium read here is the
                // baseline the refresh must raise.
                Assert.Equal("CU2706", Cell(ui.dt, "Contract"));
                Assert.Equal(79190d, double.Parse(Cell(ui.dt, "Forward")));
                double premium = double.Parse(Cell(ui.dt, "Premium"));
                Assert.True(premium > 0);

                // Moves CU2706's quote in the futures table to bid 81180 and ask 81200.
                // CheckResult on the update's header must pass before refresh is pressed, or the
                // later asserts would check unchanged data.
                var dal = SpringHelper.GetObject<IFuturesdataDALServer>("IFuturesdataDALServer");
                var c = new Condition { TableName = "Futuresdata" };
                c.AndCondition(new ConditionInfo("FuturescodeShortname", "CU2706"));
                Assert.True(WebServicesHelper.CheckResult(dal.Update(new Futuresdata { Spotbid = 81180, Spotask = 81200 }, c).Header, false));
                ui.RefreshMktData.PerformClick();

                // 81190 is the midpoint of the new bid and ask; the strike must follow the forward
                // to the same level, and the premium must end above the baseline.
                Assert.Equal(81190d, double.Parse(Cell(ui.dt, "Forward")));
                Assert.Equal(81190d, double.Parse(Cell(ui.dt, "Strike")));
                Assert.True(double.Parse(Cell(ui.dt, "Premium")) > premium);
            }
        }

        [Fact]
        public void Picking_another_product_on_the_bull_spread_sets_each_leg_s_expiry_to_its_first_contract()
        {
            CommodityPricingUI ui = TestHost.Get<CommodityPricingUI>("CommodityPricingUI");
            using (TestHost.Show(ui))
            {
                // Keeps the expiry row itself, so its NGridColumn1 and NGridColumn2 values can be
                // read again after the product change.
                DataRow expiry = ui.dt.Rows.Cast<DataRow>().First(r => (string)r["Name"] == BasePricingUI.colExpiry);
                // the user moves both legs' expiry, then picks gold (AU2706 matures on 2027/06/15)
                Option003JobTests.Edit(ui, BasePricingUI.colExpiry, "NGridColumn1", "2027/03/01");
                Option003JobTests.Edit(ui, BasePricingUI.colExpiry, "NGridColumn2", "2027/03/01");
                Assert.Equal("2027/03/01", expiry["NGridColumn1"].ToString());
                ((ComboBoxEdit)Option003JobTests.Click(ui, BasePricingUI.colBroker, "Leg0")).EditValue = "AU";
                ui.GridCongrol.MainView.CloseEditor();
                Application.DoEvents();
                Assert.Equal("AU2706", Cell(ui.dt, "Contract", "Leg1"));
                Assert.Equal(new[] { "2027/06/15", "2027/06/15" }, new[] { expiry["NGridColumn1"].ToString(), expiry["NGridColumn2"].ToString() });
            }
        }

        [Fact]
        public void A_spread_on_the_advance_target_with_its_rules_dialog_cancelled_still_reprices_an_edited_strike()
        {
            // The same steps run on the butterfly and the pricing sheet, each shown and disposed
            // in turn by the using block.
            foreach (BaseCommodityUI ui in new BaseCommodityUI[] { TestHost.Get<CommodityButterflyUI>("CommodityButterflyUI"), TestHost.Get<CommodityPricingUI>("CommodityPricingUI") })
            {
                using (TestHost.Show(ui))
                {
                    // the user picks Advance and cancels the rules dialog it opens: no rule yet
                    TestHost.Answering(DialogResult.Cancel, () => ui.SolveTarget.EditValue = BasePricingUI._advance);
                    Assert.Equal(BasePricingUI._advance, ui.SolveTarge);
                    string premium = Cell(ui.dt, "Premium", "Leg1");
                    double strike = double.Parse(Cell(ui.dt, "Strike", "Leg1"), CultureInfo.InvariantCulture);
                    // Lowers Leg1's strike by 5%, written with two decimals in invariant culture,
                    // e.g. 80000 becomes 76000.00; the premium string must then differ from the
                    // one read before.
                    Option003JobTests.Edit(ui, "Strike", "Leg1", (strike * 0.95).ToString("0.00", CultureInfo.InvariantCulture));
                    Assert.True(premium != Cell(ui.dt, "Premium", "Leg1"), ui.GetType().Name + " left its premium at " + premium);
                }
            }
        }

        [Fact]
        public void A_knock_out_call_barrier_sits_above_the_forward_for_up_and_below_it_for_down()
        {
            CommodityStandardBarrier ui = TestHost.Get<CommodityStandardBarrier>("CommodityStandardBarrier");
            using (TestHost.Show(ui))
            {
                Assert.Equal("Call", Cell(ui.dt, BasePricingUI.colCallPut));
                double forward = double.Parse(Cell(ui.dt, "Forward"), CultureInfo.InvariantCulture);
                // the user makes the call a knock-out, which offers the up and down barriers
                ((ComboBoxEdit)Option003JobTests.Click(ui, BasePricingUI.colType, "NGridColumn0")).EditValue = "KnockOut";
                ui.GridCongrol.MainView.CloseEditor();
                Application.DoEvents();
                Assert.Equal("5%OTMS", Cell(ui.dt, BasePricingUI.colBarrier, "NGridColumn0"));
                Assert.True(double.Parse(Cell(ui.dt, BasePricingUI.colBarrier), CultureInfo.InvariantCulture) > forward);
                // then turns the barrier down
                ((ComboBoxEdit)Option003JobTests.Click(ui, BasePricingUI.colBarrierDirect, "Leg0")).EditValue = "DN";
                ui.GridCongrol.MainView.CloseEditor();
                Application.DoEvents();
                Assert.Equal("5%ITMS", Cell(ui.dt, BasePricingUI.colBarrier, "NGridColumn0"));
                Assert.True(double.Parse(Cell(ui.dt, BasePricingUI.colBarrier), CultureInfo.InvariantCulture) < forward);
            }
        }

        [Fact]
        public void Picking_a_product_whose_currency_has_no_curve_still_loads_its_contract_and_reprices()
        {
            // Each of the four sheets gets the same HKD product, inserted before the sheet is
            // shown so its lookups can find it.
            foreach (string id in new[] { "CommodityOptionUI", "CommodityDigitalUI", "CommodityButterflyUI", "CommodityStandardBarrier" })
            {
                BasePricingUI ui = TestHost.Get<BasePricingUI>(id);
                // a Hong Kong gold contract, quoted in HKD, for which no rate curve is set up
                Store.Instance.InsertRow("Markets", new Dictionary<string, object> { { "Shortname", "HKEX" }, { "Name", "Hong Kong Exchanges" }, { "Currency", "HKD" } });
                Store.Instance.InsertRow("Futures", new Dictionary<string, object> { { "Shortname", "GD" }, { "Name", "HK Gold" }, { "MarketShortname", "HKEX" }, { "Markettype", "F" }, { "Lotunit", "KG" }, { "Roundlot", "1" }, { "Location", "SH" }, { "AuditCurrent", "Y" }, { "AuditIshistory", "N" }, { "AuditAction", "INSERT" } });
                Store.Instance.InsertRow("FuturesCode", new Dictionary<string, object> { { "Shortname", "GD2706" }, { "Name", "HK Gold 2706" }, { "FuturesShortname", "GD" }, { "MaturityDate", "20270615" }, { "Location", "SH" }, { "AuditCurrent", "Y" }, { "AuditIshistory", "N" }, { "AuditAction", "INSERT" } });
                // Bid 5000 and ask 5002 give the 5001 forward the strike check uses.
                Store.Instance.InsertRow("Futuresdata", new Dictionary<string, object> { { "MarketsShortname", "HKEX" }, { "FuturesShortname", "GD" }, { "FuturescodeShortname", "GD2706" }, { "Spotbid", "5000" }, { "Spotask", "5002" } });
                using (TestHost.Show(ui))
                {
                    ((ComboBoxEdit)Option003JobTests.Click(ui, BasePricingUI.colBroker, "Leg0")).EditValue = "GD";
                    ui.GridCongrol.MainView.CloseEditor();
                    Application.DoEvents();
                    // the sheet goes on past the missing rate: the strike is set again off GD2706's forward (5001)
                    string leg = ui is CommodityButterflyUI ? "Leg1" : "Leg0";
                    Assert.Equal("GD2706", Cell(ui.dt, "Contract", leg));
                    double strike = double.Parse(Cell(ui.dt, "Strike", leg), NumberStyles.Number, CultureInfo.InvariantCulture);
                    // A 2% band around 5001 accepts strikes from about 4901 to 5101, so a strike
                    // left at copper's level fails with a message naming the sheet.
                    Assert.True(System.Math.Abs(strike / 5001 - 1) < 0.02, id + " left its strike at " + strike);
                }
            }
        }

        [Fact]
        public void Picking_another_product_on_the_barrier_sheet_sets_the_barrier_off_its_forward()
        {
            CommodityStandardBarrier ui = TestHost.Get<CommodityStandardBarrier>("CommodityStandardBarrier");
            using (TestHost.Show(ui))
            {
                // the barrier is 5% out of the money: after gold is picked it lies 5% from gold's forward, not copper's
                ((ComboBoxEdit)Option003JobTests.Click(ui, BasePricingUI.colBroker, "Leg0")).EditValue = "AU";
                ui.GridCongrol.MainView.CloseEditor();
                Application.DoEvents();
                double forward = double.Parse(Cell(ui.dt, BasePricingUI.colForward), NumberStyles.Number, CultureInfo.InvariantCulture);
                double barrier = double.Parse(Cell(ui.dt, "Barrier"), NumberStyles.Number, CultureInfo.InvariantCulture);
                // The barrier must lie 4% to 6% from gold's forward: with a forward of 600,
                // between 564 and 576 or 624 and 636. One still set off copper's forward would
                // fall far outside.
                Assert.InRange(System.Math.Abs(barrier / forward - 1), 0.04, 0.06);
            }
        }

        [Fact]
        public void A_butterfly_leg_shows_the_vol_of_the_historical_window_picked_for_it()
        {
            CommodityButterflyUI ui = TestHost.Get<CommodityButterflyUI>("CommodityButterflyUI");
            using (TestHost.Show(ui))
            {
                // the leg's window list: Implied, then the product's windows, shortest first
                ComboBoxEdit window = (ComboBoxEdit)Option003JobTests.Click(ui, BasePricingUI.colVol, "Leg1");
                // Items 1 and 2 skip the implied entry and take the two shortest historical
                // windows.
                object shortWindow = window.Properties.Items[1], longWindow = window.Properties.Items[2];
                window.EditValue = shortWindow;
                ui.GridCongrol.MainView.CloseEditor();
                Application.DoEvents();
                // The window is picked in the Leg1 cell of the vol row, but the vol figure is read
                // from NGridColumn1. It is kept to compare after the longer window is chosen.
                string shortVol = Cell(ui.dt, BasePricingUI.colVol, "NGridColumn1");
                ((ComboBoxEdit)Option003JobTests.Click(ui, BasePricingUI.colVol, "Leg1")).EditValue = longWindow;
                ui.GridCongrol.MainView.CloseEditor();
                Application.DoEvents();
                Assert.Equal(longWindow.ToString(), Cell(ui.dt, BasePricingUI.colVol, "Leg1"));
                Assert.NotEqual(shortVol, Cell(ui.dt, BasePricingUI.colVol, "NGridColumn1"));
            }
        }

        /// <summary>
        /// Returns the given column of the first row whose Name equals name. First throws if no row
        /// matches, and the cast throws if a Name is not a string.
        /// </summary>
        private static string Cell(DataTable dt, string name, string column)
        {
            return dt.Rows.Cast<DataRow>().First(r => (string)r["Name"] == name)[column].ToString();
        }

        /// <summary>
        /// Same lookup, fixed to the Leg0 column.
        /// </summary>
        private static string Cell(DataTable dt, string name)
        {
            return dt.Rows.Cast<DataRow>().First(r => (string)r["Name"] == name)["Leg0"].ToString();
        }
    }
}
