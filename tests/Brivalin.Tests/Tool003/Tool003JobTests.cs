using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Brivalin.Tests.Option003;
using Xunit;

namespace Brivalin.Tests.Tool003
{
    /// <summary>003's option pricing sheets, created and shown as the shell does.</summary>
    public class Tool003JobTests
    {
        static string Cell(DataTable dt, string name, string column)
        {
            return dt.Rows.Cast<DataRow>().First(r => (r["name"]?.ToString() ?? "") == name)[column]?.ToString() ?? "";
        }

        static double Number(string s)
        {
            return double.Parse(s.Replace(",", ""), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void The_vanilla_sheet_prices_USD_CNY_from_the_stored_market()
        {
            VanillaUI ui = TestHost.Get<VanillaUI>("VanillaUI");
            using (TestHost.Show(ui))
            {
                DataTable dt = ui.dt;
                Assert.Equal("USD/CNY", ui.SelectPair);
                Assert.Equal(7.103, Number(Cell(dt, BasePricingUI.colSpot, "NGridColumn0")), 4);
                // forward from the stored deposit curves: USD above CNY, so below spot
                Assert.True(Number(Cell(dt, BasePricingUI.colForward, "NGridColumn0")) < 7.103);
                // the client buys: the bank's bid premium is below its ask, both positive
                double bid = Number(Cell(dt, BasePricingUI.colPremium, "Leg0")), ask = Number(Cell(dt, BasePricingUI.colPremium, "NGridColumn0"));
                Assert.True(bid > 0 && bid < ask, bid + " / " + ask);
            }
        }

        [Fact]
        public void A_forward_typed_at_spot_implies_a_USD_deposit_rate_equal_to_the_CNY_one()
        {
            VanillaUI ui = TestHost.Get<VanillaUI>("VanillaUI");
            using (TestHost.Show(ui))
            {
                string usd = "USD" + BasePricingUI.colDepo, cny = "CNY" + BasePricingUI.colDepo;
                double cnyRate = Number(Cell(ui.dt, cny, "NGridColumn0"));
                Assert.NotEqual(cnyRate, Number(Cell(ui.dt, usd, "NGridColumn0")));
                // no swap points: the base currency earns what the quote currency earns, which stays as stored
                Option003JobTests.Edit(ui, BasePricingUI.colForward, "NGridColumn0", Cell(ui.dt, BasePricingUI.colSpot, "NGridColumn0"));
                Assert.Equal(cnyRate, Number(Cell(ui.dt, cny, "NGridColumn0")), 5);
                Assert.Equal(cnyRate, Number(Cell(ui.dt, usd, "NGridColumn0")), 3);
            }
        }

        [Fact]
        public void The_spot_refresh_button_brings_back_the_market_spot_after_an_edit()
        {
            VanillaUI ui = TestHost.Get<VanillaUI>("VanillaUI");
            using (TestHost.Show(ui))
            {
                string premium = Cell(ui.dt, BasePricingUI.colPremium, "Leg0");
                Option003JobTests.Edit(ui, BasePricingUI.colSpot, "NGridColumn0", "7.2000");
                Assert.Equal(7.2, Number(Cell(ui.dt, BasePricingUI.colSpot, "NGridColumn0")), 4);
                Assert.NotEqual(premium, Cell(ui.dt, BasePricingUI.colPremium, "Leg0"));
                // the user presses the refresh button beside Spot: the market mid, and the premium priced on it
                Control refresh = Option003JobTests.Click(ui, BasePricingUI.colSpot, "Name1");
                Option003JobTests.Find<Button>(refresh).PerformClick();
                Application.DoEvents();
                Assert.Equal(7.103, Number(Cell(ui.dt, BasePricingUI.colSpot, "NGridColumn0")), 4);
                Assert.Equal(premium, Cell(ui.dt, BasePricingUI.colPremium, "Leg0"));
            }
        }
    }
}
