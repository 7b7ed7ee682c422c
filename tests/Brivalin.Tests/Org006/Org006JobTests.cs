/*
 * Exercises OrganizationDataSource against the test host's seeded store, without any screen in the
 * first test. One test takes a new role group through four steps: it is added, given one role
 * item, emptied and then deleted, with each step checked through the query methods. The other test
 * reads the parameter list that the trading-pricing screen shows and writes one changed value back
 * through UpdateGroup. Both tests depend on seeded rows: the SH location, the FXDESK role group
 * with one item, and the SHBR group with its four parameters.
 */
using System.Collections;
using System.Linq;
using Brivalin.Plugin.Quariro.Utilities.Organization;
using Xunit;

namespace Brivalin.Tests.Org006
{
    /// <summary>006's organisation groups and trading-group parameters, through the data source its screens create.</summary>
    public class Org006JobTests
    {
        [Fact]
        public void A_role_group_is_added_given_roles_emptied_and_deleted()
        {
            // The host starts before the data source is created, so the data source reads the
            // seeded store.
            TestHost.Start();
            OrganizationDataSource ds = new OrganizationDataSource();
            RoleGroup group = new RoleGroup { ShortName = "RISKDESK", Location = "SH" };
            Assert.True(ds.AddGroupByGroupType(group, "Role Group"));
            // Queries take their filters as a string array: group type, then location, then, for
            // item queries, the group short name.
            Assert.Contains(ds.getAllGroupByGroupTypeAndLocation(new[] { "Role Group", "SH" }).Cast<Group>(), g => g.ShortName == "RISKDESK");

            // The item list for a group offers candidate roles. RISK is taken from it and tied to
            // the new group through GroupShortName before it is added.
            RoleGroupItem risk = ds.getAllGroupItemListByGroupType("Role Group", "SH", "RISKDESK").Cast<RoleGroupItem>().Single(i => i.RoleShortName == "RISK");
            risk.GroupShortName = "RISKDESK";
            Assert.True(ds.AddGroupItemByGroupTypeAndGroupName(new ArrayList { risk }, "Role Group"));
            Assert.Equal(new[] { "RISK" }, ds.getExistsAllGroupItemByGroupTypeAndLocation(new[] { "Role Group", "SH", "RISKDESK" }).Cast<GroupItem>().Select(i => i.ShortName));
            // FXDESK already holds one item, so this assertion shows that the add changed RISKDESK
            // only.
            Assert.Single(ds.getExistsAllGroupItemByGroupTypeAndLocation(new[] { "Role Group", "SH", "FXDESK" }));

            // A null item list with group type, name and location is expected to remove every item
            // of that group, as the next assertion checks.
            Assert.True(ds.DeleteGroupItemByGroupTypeAndGroupName(null, "Role Group", "RISKDESK", "SH"));
            Assert.Empty(ds.getExistsAllGroupItemByGroupTypeAndLocation(new[] { "Role Group", "SH", "RISKDESK" }));
            // The group is deleted only after its items have been removed.
            Assert.True(ds.DeleteGroupByGroupType(group, "Role Group"));
            Assert.DoesNotContain(ds.getAllGroupByGroupTypeAndLocation(new[] { "Role Group", "SH" }).Cast<Group>(), g => g.ShortName == "RISKDESK");
        }

        [Fact]
        public void The_trading_setup_shows_the_stored_parameters_and_stores_them_back_with_the_group()
        {
            TradingPricingSetupGUI setup = TestHost.Get<TradingPricingSetupGUI>("TradingPricingSetupGUI");
            var parameters = setup.Parameters;
            // The keys come in this fixed order, so index 0 is RATEPANEL, index 2 is AUTOTRADE and
            // index 3 is INSTRUMENTPERMISSION.
            Assert.Equal(new[] { "RATEPANEL", "STANDARDRATEMONITOR", "AUTOTRADE", "INSTRUMENTPERMISSION" }, parameters.Select(p => p.Parameterskey));
            Assert.Equal("G_FX", parameters[0].Parametersvalue);
            Assert.Equal("FxSpot", parameters[3].Parametersvalue);

            OrganizationDataSource ds = new OrganizationDataSource();
            ATSGroup group = ds.GetAtsGroupInfoByShortName("SHBR", "SH");
            // The same list the screen shows is changed and passed back whole. That is why the
            // stored set still counts four rows afterwards.
            parameters[2].Parametersvalue = "500000";
            Assert.True(ds.UpdateGroup(group, null, parameters));
            Assert.Equal("500000", ds.GetAtsGroupParameters("SHBR", "SH").Single(p => p.Parameterskey == "AUTOTRADE").Parametersvalue);
            Assert.Equal(4, ds.GetAtsGroupParameters("SHBR", "SH").Count);
        }
    }
}
