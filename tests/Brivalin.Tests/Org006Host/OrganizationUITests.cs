/*
 * Drives the organisation screen inside a shown form, the way a user would. It selects nodes in
 * its location/group/user tree, types into the panels that a selection brings up, and presses
 * toolbar buttons by caption. Results are checked against a fresh OrganizationDataSource. Controls
 * are found by type and name through a recursive search. Modal dialogs opened by a toolbar button
 * are handled from a timer that polls while the click is blocked in the dialog's modal loop.
 * Message boxes raised during a save are answered through TestHost.Answering, so no click waits on
 * a user.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Plugin.Quariro.Utilities.Organization;
using Brivalin.Plugin.Quariro.Utilities.Organization.GroupProperties;
using Brivalin.Plugin.Quariro.Utilities.Organization.NewFrame;
using Brivalin.Plugin.Quariro.Utilities.Organization.UserProperties;
using Brivalin.YG.Common.TradeParas.SymbolGroup;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests.Org006Host
{
    /// <summary>006's organisation screen: the location/group/user tree and the panels its nodes show.</summary>
    public class OrganizationUITests
    {
        /// <summary>
        /// Depth-first search in control order, with each parent yielded before its children. So
        /// First() on TreeView gives the outermost tree on the screen.
        /// </summary>
        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in Find<T>(c)) yield return t;
            }
        }

        /// <summary>
        /// A node's text starts with its short name, followed by more text after a space: text
        /// "dealer3 …" matches "dealer3". Single throws when no node, or more than one node,
        /// matches.
        /// </summary>
        static TreeNode Node(TreeNodeCollection nodes, string shortName)
        {
            return nodes.Cast<TreeNode>().Single(n => n.Text.Split(' ')[0] == shortName);
        }

        [Fact]
        public void Selecting_a_group_and_a_user_shows_their_panels_filled_from_the_stored_rows()
        {
            OrganizationUI screen = TestHost.Get<OrganizationUI>("OrganizationUI");
            // The screen lives in a form that is disposed when the test ends, so selection and
            // click handlers run on a live window.
            using (Form form = TestHost.Show(screen))
            {
                TreeView tree = Find<TreeView>(screen).First();
                TreeNode sh = Node(tree.Nodes, "SH");
                TreeNode shbr = Node(sh.Nodes, "SHBR");
                // dealer3 sits under BOCSH, which sits under SHBR, which shows that groups nest
                // under groups and users under groups.
                Assert.Equal("dealer3", Node(Node(shbr.Nodes, "BOCSH").Nodes, "dealer3").Text.Split(' ')[0]);

                // Setting SelectedNode raises the tree's selection handling, which fills the
                // group, trading-pricing and symbol-group panels from the stored rows.
                tree.SelectedNode = shbr;
                Assert.Equal("上海分行", Find<NormalGroupPropertiesGUI>(screen).Single().GroupBO.NAME);
                Assert.Equal("G_FX", Find<TradingPricingSetupGUI>(screen).Single().Parameters.Single(p => p.Parameterskey == "RATEPANEL").Parametersvalue);
                Assert.Equal("SHBR", Find<SymbolGroupSetUI>(screen).Single().ShortName);

                // A user node brings up the user panel and a ChildrenForm, whose own tree lists
                // the users under this one.
                tree.SelectedNode = Node(sh.Nodes, "admin");
                Assert.Equal("系统管理员", Find<UserPropertiesGUI>(screen).Single().ATSUserBo.NAME);
                TreeView children = Find<TreeView>(Find<ChildrenForm>(screen).Single()).Single();
                // In the children tree the whole node text is the short name.
                Assert.Equal("trader1", Node(Node(children.Nodes, "admin").Nodes, "trader1").Text);
            }
        }

        [Fact]
        public void A_user_s_mobile_phone_edited_in_the_user_panel_is_stored_on_save()
        {
            OrganizationUI screen = TestHost.Get<OrganizationUI>("OrganizationUI");
            using (Form form = TestHost.Show(screen))
            {
                TreeView tree = Find<TreeView>(screen).First();
                tree.SelectedNode = Node(Node(tree.Nodes, "SH").Nodes, "admin");
                // The phone box is found by control name inside the user panel only.
                Find<TextEdit>(Find<UserPropertiesGUI>(screen).Single()).Single(t => t.Name == "teMobilePhone").Text = "13800000000";
                // Any message box shown during the save is answered OK, so the click does not
                // block.
                TestHost.Answering(DialogResult.OK, () => Find<ToolStrip>(screen).SelectMany(b => b.Items.Cast<ToolStripItem>()).Single(i => i.Text == "保存").PerformClick());
                Assert.Equal("13800000000", new OrganizationDataSource().GetYMUserInfoByShortName("admin", "SH").MobilePhone);
            }
        }

        [Fact]
        public void A_group_is_not_saved_while_its_rate_panel_and_rate_parameter_hold_the_same_group()
        {
            OrganizationUI screen = TestHost.Get<OrganizationUI>("OrganizationUI");
            using (Form form = TestHost.Show(screen))
            {
                TreeView tree = Find<TreeView>(screen).First();
                tree.SelectedNode = Node(Node(tree.Nodes, "SH").Nodes, "SHBR");
                TradingPricingSetupGUI setup = Find<TradingPricingSetupGUI>(screen).Single();
                // An empty standard-rate monitor with a rate parameter of G_FX is the case under
                // test, the same group the rate panel already holds.
                Find<ComboBoxEdit>(setup).Single(c => c.Name == "cbeStandardRateMonitor").Text = "";
                Find<ComboBoxEdit>(setup).Single(c => c.Name == "cbeRateParameter").Text = "G_FX";
                TestHost.Answering(DialogResult.OK, () => Find<ToolStrip>(screen).SelectMany(b => b.Items.Cast<ToolStripItem>()).Single(i => i.Text == "保存").PerformClick());
                // The stored monitor value is still the seeded G_STD, so the save was refused.
                Assert.Equal("G_STD", new OrganizationDataSource().GetAtsGroupParameters("SHBR", "SH").Single(p => p.Parameterskey == "STANDARDRATEMONITOR").Parametersvalue);
            }
        }

        /// <summary>Clicks the screen's toolbar button; act works on the dialog it opens and must close it.</summary>
        static void WithDialog(Control screen, string caption, System.Action<Form> act)
        {
            // Failures inside act are kept and rethrown after the click returns, because an
            // exception thrown in the tick would surface inside the modal loop rather than in the
            // test.
            System.Exception failed = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The first modal open form is taken to be the dialog. Until one appears the
                    // tick returns, and it polls again every 50 ms.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null) return;
                    // The timer stops before act runs, so a tick that arrives while act pumps
                    // messages cannot run act a second time.
                    timer.Stop();
                    try { act(dialog); }
                    catch (System.Exception ex) { failed = ex; dialog.DialogResult = DialogResult.Cancel; }
                };
                timer.Start();
                // PerformClick blocks until the dialog closes, and the timer's ticks are handled
                // inside that modal loop.
                Find<ToolStrip>(screen).SelectMany(b => b.Items.Cast<ToolStripItem>()).Single(i => i.Text == caption).PerformClick();
            }
            if (failed != null) throw failed;
        }

        static void NewGroup(Form dialog, string shortName, string type)
        {
            Assert.IsType<NewBGroup>(dialog);
            RadioGroup types = Find<RadioGroup>(dialog).Single();
            // The radio item whose value is the type code, for example "D", becomes the selection.
            types.SelectedIndex = types.Properties.Items.GetItemIndexByValue(type);
            Find<TextEdit>(dialog).Single(t => t.Name == "teGroupShortname").Text = shortName;
            Click(dialog, "m_ckbOK");
        }

        static void Click(Form dialog, string button)
        {
            // The dialog's OK and Cancel are CheckButtons, found by control name.
            Find<CheckButton>(dialog).Single(b => b.Name == button).PerformClick();
        }

        [Fact]
        public void A_group_added_through_the_new_group_dialog_is_stored_under_the_selected_group_and_shown()
        {
            OrganizationUI screen = TestHost.Get<OrganizationUI>("OrganizationUI");
            OrganizationDataSource data = new OrganizationDataSource();
            using (Form form = TestHost.Show(screen))
            {
                TreeView tree = Find<TreeView>(screen).First();
                tree.SelectedNode = Node(Node(tree.Nodes, "SH").Nodes, "SHBR");
                // The group count taken before the dialog is the baseline for showing that a
                // refused OK stores nothing.
                int groups = data.GetAllGroupByLocation().Count;

                // an empty short name: OK leaves the dialog open and nothing is stored
                bool stayedOpen = false;
                // With an empty short name, OK leaves the dialog visible. Visible is read before
                // Cancel closes the dialog, because WithDialog returns only after the dialog has
                // closed.
                WithDialog(screen, "新建组", d => { NewGroup(d, "", "D"); stayedOpen = d.Visible; Click(d, "m_ckbCancel"); });
                Assert.True(stayedOpen);
                Assert.Equal(groups, data.GetAllGroupByLocation().Count);

                // With a valid short name, OK closes the dialog by itself.
                WithDialog(screen, "新建组", d => NewGroup(d, "FXD", "D"));
                ATSGroup stored = data.GetAtsGroupInfoByShortName("FXD", "SH");
                Assert.Equal("D", stored.GROUPTYPE);
                // The new group's parent is the group selected in the tree when the dialog was
                // opened.
                Assert.Equal("SHBR", stored.PARENTSHORTNAME);
                // The path is looked up again from the root to find the new node under SHBR.
                Assert.NotNull(Node(Node(Node(tree.Nodes, "SH").Nodes, "SHBR").Nodes, "FXD"));
            }
        }
    }
}
