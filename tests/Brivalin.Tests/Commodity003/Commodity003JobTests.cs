using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ats.DAL.Interface.DX;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;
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
                Assert.Equal("CU2706", Cell(ui.dt, "Contract"));
                Assert.Equal(79190d, double.Parse(Cell(ui.dt, "Forward")));
                double premium = double.Parse(Cell(ui.dt, "Premium"));
                Assert.True(premium > 0);

                var dal = SpringHelper.GetObject<IFuturesdataDALServer>("IFuturesdataDALServer");
                var c = new Condition { TableName = "Futuresdata" };
                c.AndCondition(new ConditionInfo("FuturescodeShortname", "CU2706"));
                Assert.True(WebServicesHelper.CheckResult(dal.Update(new Futuresdata { Spotbid = 81180, Spotask = 81200 }, c).Header, false));
                ui.RefreshMktData.PerformClick();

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
            foreach (BaseCommodityUI ui in new BaseCommodityUI[] { TestHost.Get<CommodityButterflyUI>("CommodityButterflyUI"), TestHost.Get<CommodityPricingUI>("CommodityPricingUI") })
            {
                using (TestHost.Show(ui))
                {
                    // the user picks Advance and cancels the rules dialog it opens: no rule yet
                    TestHost.Answering(DialogResult.Cancel, () => ui.SolveTarget.EditValue = BasePricingUI._advance);
                    Assert.Equal(BasePricingUI._advance, ui.SolveTarge);
                    string premium = Cell(ui.dt, "Premium", "Leg1");
                    double strike = double.Parse(Cell(ui.dt, "Strike", "Leg1"), CultureInfo.InvariantCulture);
                    Option003JobTests.Edit(ui, "Strike", "Leg1", (strike * 0.95).ToString("0.00", CultureInfo.InvariantCulture));
                    Assert.True(premium != Cell(ui.dt, "Premium", "Leg1"), ui.GetType().Name + " left its premium at " + premium);
                }
            }
        }

        private static string Cell(DataTable dt, string name, string column)
        {
            return dt.Rows.Cast<DataRow>().First(r => (string)r["Name"] == name)[column].ToString();
        }

        private static string Cell(DataTable dt, string name)
        {
            return dt.Rows.Cast<DataRow>().First(r => (string)r["Name"] == name)["Leg0"].ToString();
        }
    }
}
