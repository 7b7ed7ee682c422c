/*
 * This test runs the account service, taken from the container, against the store. It inserts an
 * account under group SHBR at location SH and reads it back by group and by location. It calls the
 * list queries, then deletes the account and checks that the group lists nothing. The delete must
 * come last, since the reads before it rely on the insert.
 */
using System.Linq;
using Ats.Model.YG;
using Brivalin.Plugin.Quariro.Utilities.Organization.Account;
using Xunit;

namespace Brivalin.Tests.Utilities006
{
    /// <summary>006's YG account service as callers get it from the container.</summary>
    public class YgAccountTests
    {
        [Fact]
        public void An_account_is_stored_under_its_group_and_removed_again()
        {
            IYgAccountBLLService service = TestHost.Get<IYgAccountBLLService>("IYgAccountBLLService");
            YgAccount account = new YgAccount { Shortname = "ACC9", AtsgroupShortname = "SHBR", Location = "SH" };
            Assert.True(service.insertAccountData(account));
            // The exact one-item sequence means group SHBR holds no other account at location SH.
            Assert.Equal(new[] { "ACC9" }, service.getAccountDataByGroupShortName("SHBR", "SH").Select(a => a.Shortname));
            Assert.Contains(service.getAllAccountData("SH"), a => a.Shortname == "ACC9");
            Assert.NotEmpty(service.selectByLocation());
            // The GROUPTYPE choice list is expected to hold five values.
            Assert.Equal(5, service.selectChoicesValueByChoiceName("GROUPTYPE").Count);

            Assert.True(service.deleteAccountData(account));
            Assert.Empty(service.getAccountDataByGroupShortName("SHBR", "SH"));
        }
    }
}
