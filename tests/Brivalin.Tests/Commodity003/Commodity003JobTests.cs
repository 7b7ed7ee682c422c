/*
 * Shows the commodity option sheet and reads the vanilla leg's contract, forward and premium from
 * the Leg0 column. It then changes the contract's futures quote in the store and refreshes,
 * checking that the leg follows the new quote.
 */
using System.Data;
using System.Linq;
using Ats.DAL.Interface.DX;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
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
                Assert.Equal("CU2706", Cell(ui.dt, "Contract"));
                // 79190 comes from the contract's stored quote.
                Assert.Equal(79190d, double.Parse(Cell(ui.dt, "Forward")));
                double premium = double.Parse(Cell(ui.dt, "Premium"));
                Assert.True(premium > 0);

                var dal = SpringHelper.GetObject<IFuturesdataDALServer>("IFuturesdataDALServer");
                var c = new Condition { TableName = "Futuresdata" };
                c.AndCondition(new ConditionInfo("FuturescodeShortname", "CU2706"));
                // Sets a new quote of 81180/81200 and requires the reply header to report success.
                Assert.True(WebServicesHelper.CheckResult(dal.Update(new Futuresdata { Spotbid = 81180, Spotask = 81200 }, c).Header, false));
                ui.RefreshMktData.PerformClick();

                // The forward is the mid, (81180 + 81200) / 2 = 81190, and the strike moves with
                // it.
                Assert.Equal(81190d, double.Parse(Cell(ui.dt, "Forward")));
                Assert.Equal(81190d, double.Parse(Cell(ui.dt, "Strike")));
                // A higher forward with the strike moved up to match gives a higher premium than
                // before.
                Assert.True(double.Parse(Cell(ui.dt, "Premium")) > premium);
            }
        }

        private static string Cell(DataTable dt, string name)
        {
            // Throws if no row has that Name. A Name cell that is not a string fails the cast.
            return dt.Rows.Cast<DataRow>().First(r => (string)r["Name"] == name)["Leg0"].ToString();
        }
    }
}
