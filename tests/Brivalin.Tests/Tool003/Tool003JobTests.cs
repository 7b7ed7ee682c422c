using System.Data;
using System.Globalization;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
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
    }
}
