/*
 * Runs the role screen as the shell shows it and checks two paths through its quick role box. One
 * test picks ADMIN, waits for the worker-thread load of the users grid, ticks dealer2 and saves
 * with the toolbar's update button, then reads the Userrole link back from the store. The other
 * deletes RISK from the store after the box has listed it and checks that picking it leaves the
 * box on RISK.
 */
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Server;
using Brivalin.Plugin.Quariro.Utilities.UserManagement.Role;
using Brivalin.Quariro.Utilities.Administrator.ATSUser;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using DevExpress.XtraGrid;
using Xunit;

namespace Brivalin.Tests.Utilities006Role
{
    /// <summary>006's role screen, created and shown as the shell does.</summary>
    public class RoleJobTests
    {
        [Fact]
        public void A_user_ticked_for_a_role_is_assigned_to_it()
        {
            RoleGUI ui = TestHost.Get<RoleGUI>("RoleGUI");
            using (TestHost.Show(ui))
            {
                var quick = (XtraEdtJoinCom)ui.Controls.Find("m_xtrQuick", true)[0];
                quick.ShortName = "ADMIN";
                var users = (GridIBindingListRecords)((GridControl)ui.Controls.Find("m_gridControl_ATSUser", true)[0]).DataSource;
                // the role's users load on a worker thread, which clears the list first: the list is read
                // only once that load has cleared it and is through (read while it fills, it can throw)
                bool refilled = false;
                var screenThread = System.Threading.Thread.CurrentThread;
                // The flag is set only by a Reset raised off the test's own thread, so a reset on
                // the screen thread cannot pass for the worker's clear; the |= keeps it set once
                // seen.
                users.ListChanged += (s, e) => refilled |= e.ListChangedType == System.ComponentModel.ListChangedType.Reset && System.Threading.Thread.CurrentThread != screenThread;
                ui.EdtJoinCom_SelectValue("RoleDateSource");
                // isLoadingAtsUser is private, so it is read by reflection; waiting for the reset
                // and for this flag to go false means the list is no longer being filled.
                var loading = typeof(RoleGUI).GetField("isLoadingAtsUser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Until(() => refilled && !(bool)loading.GetValue(ui));
                // Before saving, admin is not offered and dealer2 is unticked, so the link read
                // later can only come from this save.
                Assert.DoesNotContain(users, u => u.ShortName == "admin");
                Assert.False(users.Single(u => u.ShortName == "dealer2").Key);

                users.Single(u => u.ShortName == "dealer2").Key = true;
                ((XtraUserToolBar)ui.Controls.Find("m_xtrSelectUserTB", true)[0]).m_barUpdate.PerformClick();

                var link = new Condition { TableName = "Userrole" };
                link.AndCondition("Atsusershortname", "dealer2");
                Assert.Equal(new[] { "ADMIN" }, Store.Instance.RowsOf("Userrole", link).Select(r => (string)r["roleshortname"]));
                // Key is the tick; OldKey turning true shows that the saved state became the row's
                // baseline.
                Assert.True(users.Single(u => u.ShortName == "dealer2").OldKey);
            }
        }

        [Fact]
        public void A_picked_role_the_server_no_longer_has_stays_in_the_quick_box()
        {
            RoleGUI ui = TestHost.Get<RoleGUI>("RoleGUI");
            using (TestHost.Show(ui))
            {
                var quick = (XtraEdtJoinCom)ui.Controls.Find("m_xtrQuick", true)[0];
                quick.ShortName = "ADMIN";
                ui.EdtJoinCom_SelectValue("RoleDateSource");
                // RISK, listed in the quick box, is deleted elsewhere before it is picked
                var risk = new Condition { TableName = "Role" };
                risk.AndCondition("Shortname", "RISK");
                // Delete returns the number of rows removed, so 1 shows RISK was there to delete.
                Assert.Equal(1, Store.Instance.Delete("Role", risk, null));
                quick.ShortName = "RISK";
                ui.EdtJoinCom_SelectValue("RoleDateSource");
                Assert.Equal("RISK", quick.ShortName);
            }
        }

        /// <summary>
        /// Polls done every 20 ms while pumping window messages, and returns after 30 seconds even
        /// if done never held, which leaves the failure to the assertions.
        /// </summary>
        static void Until(System.Func<bool> done)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 30000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }
    }
}
