/*
 * Exercises the administration screens by creating each one through the container, showing it in a
 * window and driving its controls by name as a user would, then checking the shared store. Many
 * screens fill themselves only after being shown, so checks first wait with Until, which pumps
 * messages for up to 20 seconds. Message boxes are answered by timers: TestHost.Answering returns
 * their logged texts, and Boxes reads each box's own text. Unreachable nulls one store table to
 * stand for a server that is down, until the next TestHost.Start resets it. Find, Bar, All and
 * Names reach controls, bar items and tree nodes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ats.Server;
using Brivalin.Plugin.Quariro.Utilities.Administrator.User;
using Brivalin.Plugin.Quariro.Utilities.CounterParty;
using Brivalin.Plugin.Quariro.Utilities.MailAddressBook;
using Brivalin.Plugin.Quariro.Utilities.MailAddressBook.NewFrame;
using Brivalin.Plugin.Quariro.Utilities.MenuBuilder;
using Brivalin.Plugin.Quariro.Utilities.Organization.Institution;
using Brivalin.Plugin.Quariro.Utilities.Scheduler.Impl;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Brivalin.Tests.Utilities006
{
    /// <summary>006's administration screens, created and shown as the shell does.</summary>
    public class Utilities006JobTests
    {
        [Fact]
        public void The_counterparty_tree_shows_the_stored_counterparties_under_their_branch()
        {
            // Get resets the store, so the tree shows only the starting rows.
            CounterPartyGUI ui = TestHost.Get<CounterPartyGUI>("CounterPartyGUI");
            using (TestHost.Show(ui))
            {
                TreeList tree = Find<TreeList>(ui, "treeList1");
                // The tree is filled after the screen is shown, so the test waits for a known
                // short name before reading nodes.
                Until(() => Names(tree.Nodes).Contains("BOCSH"));
                // Column 0 holds the short name, 1 the full name and 2 the type. Single also fails
                // if BOCSH appears twice anywhere in the tree.
                TreeListNode boc = All(tree.Nodes).Single(n => (string)n.GetValue(0) == "BOCSH");
                Assert.Equal("中国银行上海分行", boc.GetValue(1));
                Assert.Equal("银行", boc.GetValue(2));
                // BOCSH hangs under its branch node SHBR rather than at the root.
                Assert.Equal("SHBR", boc.ParentNode.GetValue(0));
                Assert.Contains("CCBSH", Names(tree.Nodes));
            }
        }

        [Fact]
        public void Refresh_is_shut_from_its_click_so_a_second_click_starts_no_second_load()
        {
            CounterPartyGUI ui = TestHost.Get<CounterPartyGUI>("CounterPartyGUI");
            using (TestHost.Show(ui))
            {
                TreeList tree = Find<TreeList>(ui, "treeList1");
                SimpleButton refresh = Find<SimpleButton>(ui, "sbSearch");
                // The test waits for both the first load and the button to be enabled again, so
                // the click below starts a fresh load.
                Until(() => Names(tree.Nodes).Contains("BOCSH") && refresh.Enabled);
                TreeListNode before = All(tree.Nodes).Single(n => (string)n.GetValue(0) == "BOCSH");
                refresh.PerformClick();
                // Read right after PerformClick with no message pumping in between, so it shows
                // whether the click handler itself shut the button.
                bool openForSecondClick = refresh.Enabled;   // before the load thread has run
                // A BOCSH node that is a different object from the one captured shows the tree was
                // rebuilt. The wait also covers the button reopening.
                Until(() => All(tree.Nodes).Any(n => (string)n.GetValue(0) == "BOCSH" && n != before) && refresh.Enabled);
                Assert.False(openForSecondClick);
                // This Single overload counts elements equal to BOCSH. One means the reload
                // replaced the nodes rather than adding to them.
                Assert.Single(Names(tree.Nodes), "BOCSH");
            }
        }

        [Fact]
        public void A_user_looked_up_is_updated_and_an_unknown_one_may_only_be_inserted()
        {
            UserGUI ui = TestHost.Get<UserGUI>("UserGUI");
            using (TestHost.Show(ui))
            {
                // The lookup is done by setting ShortName and calling EdtJoinCom_ShortNameLeave
                // directly, with the box's source name, instead of moving focus out of the box.
                XtraEdtJoinCom head = Find<XtraEdtJoinCom>(ui, "m_headQuickInput");
                XtraUserToolBar bar = Find<XtraUserToolBar>(ui, "m_propertiesToolBar");
                head.ShortName = "nobody";
                ui.EdtJoinCom_ShortNameLeave("HeadQuickInput");
                // EnableItemValue is a string of toolbar flags. An unknown short name leaves only
                // the first one on, and the test's name ties that to insert.
                Assert.Equal("10000", bar.EnableItemValue);

                head.ShortName = "trader1";
                ui.EdtJoinCom_ShortNameLeave("HeadQuickInput");
                // A known user switches the flags to the second and third, and the update button
                // is used next.
                Assert.Equal("01100", bar.EnableItemValue);
                Find<TextEdit>(ui, "m_nameText").Text = "交易员甲";
                Find<TextEdit>(ui, "m_passwordText").Text = "abc123";
                Find<TextEdit>(ui, "m_confirmPasswordText").Text = "abc123";
                // Any box the update shows is answered with OK, so PerformClick returns instead of
                // waiting in a modal loop.
                TestHost.Answering(DialogResult.OK, () => bar.m_barUpdate.PerformClick());
                // The user row is found again by short name, with the new name.
                Assert.Equal("交易员甲", Store.Instance.RowsOf("Atsuser", PingoWhere("Shortname", "trader1")).Single()["name"]);
            }
        }

        [Fact]
        public void New_institutions_are_inserted_with_their_roles_and_found_again()
        {
            InstitutionGUI ui = TestHost.Get<InstitutionGUI>("InstitutionGUI");
            using (TestHost.Show(ui))
            {
                CheckedListBoxControl roles = Find<CheckedListBoxControl>(ui, "m_checkedListBox");
                // The role list fills after showing. SetItemCheckState below needs items at
                // indexes 0 and 1.
                Until(() => roles.Items.Count > 0);
                XtraUserToolBar bar = Find<XtraUserToolBar>(ui, "m_propertiesToolBar");
                XtraEdtJoinCom head = Find<XtraEdtJoinCom>(ui, "m_headQuickInput");
                // Each entry holds the short name, the full name and the role code the assert
                // expects. Entry i ticks role i, so the first entry gets role 0 and the second
                // role 1.
                var added = new[] { new[] { "HSBC", "汇丰银行", "BANK" }, new[] { "SINOCORP", "中化企业", "CORP" } };
                for (int i = 0; i < added.Length; i++)
                {
                    head.ShortName = added[i][0];
                    ui.EdtJoinCom_ShortNameLeave("HeadQuickInput");
                    Assert.True(bar.m_barInsert.Enabled);
                    Find<TextEdit>(ui, "m_shortNameText").Text = added[i][0];
                    Find<TextEdit>(ui, "m_nameText").Text = added[i][1];
                    // Both institutions use the same BIC text, and the insert is not expected to
                    // object to that.
                    Find<TextEdit>(ui, "m_BICText").Text = "HSBCCNSH";
                    roles.SetItemCheckState(i, CheckState.Checked);
                    // The test expects no message box at all from the insert.
                    Assert.Empty(TestHost.Answering(DialogResult.OK, () => bar.m_barInsert.PerformClick()));
                    Assert.Equal(added[i][2], Store.Instance.RowsOf("Custrolelink", PingoWhere("Cust", added[i][0])).Single()["custrole"]);
                }
                // Each institution is reloaded into an emptied form to check its name and its
                // ticked role.
                for (int i = 0; i < added.Length; i++)
                {
                    Find<SimpleButton>(ui, "m_clearButton").PerformClick();
                    head.ShortName = added[i][0];
                    ui.EdtJoinCom_ShortNameLeave("HeadQuickInput");
                    Assert.Equal(added[i][1], Find<TextEdit>(ui, "m_nameText").Text);
                    // Exactly one role is ticked, at index i, so the ticks from the insert loop
                    // did not carry over.
                    Assert.Equal(new[] { i }, roles.CheckedIndices);
                }
                // After the loop the form holds SINOCORP, which was inserted with role 1. Moving
                // its tick to role 0 and updating leaves a single link row, BANK.
                roles.SetItemCheckState(1, CheckState.Unchecked);
                roles.SetItemCheckState(0, CheckState.Checked);
                Assert.Empty(TestHost.Answering(DialogResult.OK, () => bar.m_barUpdate.PerformClick()));
                Assert.Equal("BANK", Store.Instance.RowsOf("Custrolelink", PingoWhere("Cust", "SINOCORP")).Single()["custrole"]);
            }
        }

        [Fact]
        public void A_cash_settlement_instruction_is_refused_empty_then_inserted_and_listed()
        {
            var ui = TestHost.Get<Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.SsiGUI>("SsiGUI");
            using (TestHost.Show(ui))
            {
                XtraUserToolBar bar = Find<XtraUserToolBar>(ui, "m_ssicashToolBar");
                ComboBoxEdit msgType = Find<ComboBoxEdit>(ui, "m_cashMessageTypeComBox");
                // The message-type combo is filled after showing. Count above 1 makes index 1, set
                // below, exist.
                Until(() => msgType.Properties.Items.Count > 1);
                // Inserting with nothing filled in must leave the Ssi table empty; any box it
                // shows is answered with OK.
                TestHost.Answering(DialogResult.OK, () => bar.m_barInsert.PerformClick());
                Assert.Empty(Store.Instance.RowsOf("Ssi", null));

                // Picking the counterparty through its quick-input box and leave handler, as in
                // the other screens.
                Find<XtraEdtJoinCom>(ui, "m_xtrECQuickInput").ShortName = "BOCSH";
                ui.EdtJoinCom_ShortNameLeave("UserControl1");
                Find<MdtInputDateEx>(ui, "m_cashDateEdit").Text = "2024/01/03";
                Find<ComboBoxEdit>(ui, "m_cashCurrencyComBox").Text = "USD";
                msgType.SelectedIndex = 1;
                var boxes = TestHost.Answering(DialogResult.OK, () => bar.m_barInsert.PerformClick());
                // A complete entry is expected to show no box.
                Assert.Empty(boxes);
                var row = Store.Instance.RowsOf("Ssi", PingoWhere("Custshortname", "BOCSH")).Single();
                Assert.Equal("USD", row["ccy"]);
                // The cash grid shows the new row, and only it, since the store was reset.
                Assert.Equal(1, ((DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(ui, "m_ssiCashGridCtrl").MainView).RowCount);
            }
        }

        [Fact]
        public void A_new_mail_group_entered_in_its_dialog_is_stored_and_shown()
        {
            MailAddressBooksGUI ui = TestHost.Get<MailAddressBooksGUI>("MailAddressBooksGUI");
            using (TestHost.Show(ui))
            {
                TreeList tree = Find<TreeList>(ui, "treeList1");
                // OnDialog is armed before the click because the group dialog opens modally inside
                // PerformClick. Its timer fills the fields and presses OK from within that modal
                // loop.
                OnDialog<NewGroupForm>(f =>
                {
                    Find<TextEdit>(f, "group_shortName").Text = "OPS";
                    Find<TextEdit>(f, "group_name").Text = "运营通知组";
                    Find<SimpleButton>(f, "btnOk").PerformClick();
                });
                TestHost.Answering(DialogResult.OK, () => Bar(ui, "btnNewGroup").PerformClick());
                Assert.Equal("运营通知组", Store.Instance.RowsOf("HrEmailConfig", PingoWhere("Shortname", "OPS")).Single()["name"]);
                // In this tree column 1 holds the short name; the new group appears once the tree
                // is refilled.
                Until(() => All(tree.Nodes).Any(n => Convert.ToString(n.GetValue(1)) == "OPS"));
                Assert.Contains("OPS", All(tree.Nodes).Select(n => Convert.ToString(n.GetValue(1))));
            }
        }

        [Fact]
        public void A_mail_group_left_empty_is_not_taken_from_its_dialog()
        {
            TestHost.Start();
            // The dialog is made directly, outside the screen and the container; Start only loads
            // settings and resets the store.
            using (NewGroupForm form = new NewGroupForm())
            {
                form.Show();
                // OK with both fields empty must keep the dialog open and copy nothing into
                // GroupBo.
                Find<SimpleButton>(form, "btnOk").PerformClick();
                Assert.True(form.Visible);
                Assert.Null(form.GroupBo.Shortname);
            }
        }

        [Fact]
        public void A_recipient_address_with_an_underscore_is_saved_from_the_edit_pane()
        {
            MailAddressBooksGUI ui = TestHost.Get<MailAddressBooksGUI>("MailAddressBooksGUI");
            using (TestHost.Show(ui))
            {
                TreeList tree = Find<TreeList>(ui, "treeList1");
                // P1 is a recipient of the starting rows. Focusing its node fills the edit pane
                // that is changed next.
                Until(() => All(tree.Nodes).Any(n => Convert.ToString(n.GetValue(1)) == "P1"));
                tree.FocusedNode = All(tree.Nodes).Single(n => Convert.ToString(n.GetValue(1)) == "P1");
                // The underscore is the case under test, and the store must hold the address
                // unchanged.
                Find<TextEdit>(ui, "te_EmailAddress").Text = "zhang_san@bank.cn";
                TestHost.Answering(DialogResult.OK, () => Bar(ui, "btnUpdate").PerformClick());
                Assert.Equal("zhang_san@bank.cn", Store.Instance.RowsOf("HrEmailPersion", PingoWhere("Shortname", "P1")).Single()["addressee"]);
            }
        }

        [Fact]
        public void A_menu_built_in_the_tree_is_saved_with_its_groups_and_entries()
        {
            ProductMenuUI ui = TestHost.Get<ProductMenuUI>("ProductMenuUI");
            using (TestHost.Show(ui))
            {
                TreeList tree = Find<TreeList>(ui, "tlMenu");
                SimpleButton insert = Find<SimpleButton>(ui, "btInsert");
                // The first insert adds a group with one entry. The names typed next go to the
                // group, and focusing Nodes[0].Nodes[0] moves on to the entry.
                insert.PerformClick();
                Find<TextEdit>(ui, "teNameEN").Text = "Trade";
                Find<TextEdit>(ui, "teNameCN").Text = "交易";
                tree.FocusedNode = tree.Nodes[0].Nodes[0];
                Find<TextEdit>(ui, "teNameEN").Text = "Spot";
                Find<TextEdit>(ui, "teNameCN").Text = "即期";
                insert.PerformClick();                 // a second entry, left unnamed
                tree.FocusedNode = tree.Nodes[0];
                insert.PerformClick();                 // a second group with its entry, both unnamed
                Find<TextEdit>(ui, "teMenuShortName").Text = "FXMENU";
                Find<TextEdit>(ui, "teMenuName").Text = "外汇菜单";
                Find<XtraUserToolBar>(ui, "xtraUserToolBar1").m_barInsert.PerformClick();

                // The save shuts the screen while it runs, so the screen being enabled again means
                // the server has the menu.
                Until(() => ui.Enabled);               // enabled again once the server took the menu
                string xml = (string)Store.Instance.RowsOf("Productmenu", PingoWhere("Shortname", "FXMENU")).Single()["xml"];
                // Spot after Trade: the group is written before its entry.
                Assert.True(xml.IndexOf("Spot") > xml.IndexOf("Trade"));
                // The three unnamed nodes (the second entry, the second group and its entry) keep
                // the default English name Node.
                Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(xml, "<English>Node</English>").Count);
            }
        }

        [Fact]
        public void A_menu_whose_load_fails_is_reported_and_not_offered_as_a_new_menu_of_its_name()
        {
            ProductMenuUI ui = TestHost.Get<ProductMenuUI>("ProductMenuUI");
            using (TestHost.Show(ui))
            {
                Find<SimpleButton>(ui, "btInsert").PerformClick();
                Find<TextEdit>(ui, "teNameEN").Text = "Trade";
                Find<TextEdit>(ui, "teMenuShortName").Text = "FXMENU";
                // Saves FXMENU while the server is reachable, so there is a menu to load below.
                Find<XtraUserToolBar>(ui, "xtraUserToolBar1").m_barInsert.PerformClick();
                Until(() => ui.Enabled);
                Find<SimpleButton>(ui, "btClear").PerformClick();     // back to an empty form

                // From here every Productmenu call throws, so the lookup of FXMENU fails.
                Unreachable("Productmenu");
                int changes = 0;
                // Counts Enabled changes: the load shuts the screen and opens it again, so two
                // changes mark its end.
                ui.EnabledChanged += (s, e) => changes++;
                var boxes = TestHost.Answering(DialogResult.OK, () =>
                {
                    Find<XtraEdtJoinCom>(ui, "xtraEdtJoinCom1").ShortName = "FXMENU";
                    // The wait is inside Answering, so the error box shown during the load is
                    // answered and its text logged.
                    Until(() => changes == 2);                       // the load shut the screen and opened it again
                });
                // Exactly one box, the failure report.
                Assert.Single(boxes);
                // The failed load must not leave FXMENU in the short-name box, which would offer
                // it as a new menu of that name.
                Assert.NotEqual("FXMENU", Find<TextEdit>(ui, "teMenuShortName").Text);
            }
        }

        [Fact]
        public void A_menu_save_or_delete_the_server_fails_is_reported()
        {
            ProductMenuUI ui = TestHost.Get<ProductMenuUI>("ProductMenuUI");
            using (TestHost.Show(ui))
            {
                XtraUserToolBar bar = Find<XtraUserToolBar>(ui, "xtraUserToolBar1");
                Find<SimpleButton>(ui, "btInsert").PerformClick();
                Find<TextEdit>(ui, "teNameEN").Text = "Trade";
                Find<TextEdit>(ui, "teMenuShortName").Text = "FXMENU";
                // The save below runs against the unreachable table.
                Unreachable("Productmenu");
                // The wait runs inside Answering, so the one failure box is caught and the screen
                // is open again before the next step.
                Assert.Single(TestHost.Answering(DialogResult.OK, () => { bar.m_barInsert.PerformClick(); Until(() => ui.Enabled); }));

                // Start resets the store, which also undoes Unreachable by restoring the table.
                TestHost.Start();                                    // the server is back: save, then load the menu to update or delete it
                bar.m_barInsert.PerformClick();
                Until(() => ui.Enabled);
                Find<SimpleButton>(ui, "btClear").PerformClick();
                Find<XtraEdtJoinCom>(ui, "xtraEdtJoinCom1").ShortName = "FXMENU";
                // Update is enabled only once the lookup has found the saved menu.
                Until(() => bar.m_barUpdate.Enabled && ui.Enabled);
                // The table is down again, so update and delete each report their failure through
                // one box.
                Unreachable("Productmenu");
                Assert.Single(TestHost.Answering(DialogResult.OK, () => { bar.m_barUpdate.PerformClick(); Until(() => ui.Enabled); }));
                Assert.Single(TestHost.Answering(DialogResult.OK, () => { bar.m_barDelete.PerformClick(); Until(() => ui.Enabled); }));
            }
        }

        [Fact]
        public void Reset_after_a_save_shows_the_saved_menu_not_the_names_edited_since()
        {
            ProductMenuUI ui = TestHost.Get<ProductMenuUI>("ProductMenuUI");
            using (TestHost.Show(ui))
            {
                TreeList tree = Find<TreeList>(ui, "tlMenu");
                Find<SimpleButton>(ui, "btInsert").PerformClick();
                Find<TextEdit>(ui, "teNameEN").Text = "Trade";
                Find<TextEdit>(ui, "teMenuShortName").Text = "FXMENU";
                Find<XtraUserToolBar>(ui, "xtraUserToolBar1").m_barInsert.PerformClick();
                Until(() => ui.Enabled);

                // The group is renamed without saving. Reset must bring back the saved name.
                tree.FocusedNode = tree.Nodes[0];
                Find<TextEdit>(ui, "teNameEN").Text = "Spot";
                Find<SimpleButton>(ui, "btReset").PerformClick();
                // Each node's value is a NodeObject, and its ViewName must be the saved Trade
                // again.
                Assert.Equal("Trade", ((Brivalin.Plugin.Quariro.Utilities.MenuBuilder.Object.NodeObject)tree.Nodes[0].GetValue(0)).ViewName);
            }
        }

        [Fact]
        public void The_calendar_shows_each_holiday_of_the_file_the_host_hands_it()
        {
            // Holidays.ini is read from the test output folder.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Holidays.ini");
            SchedulerGUI ui = TestHost.Get<SchedulerGUI>("SchedulerGUI");
            // Parameter is set before Show, so the screen has the file when it loads.
            ui.Parameter = file;                   // the file objects.xml names, found where the host runs
            using (TestHost.Show(ui))
            {
                SchedulerStorage storage = Find<SchedulerControl>(ui, "_mdtScheduler").Storage;
                // The test expects six holiday appointments from the file, loaded after showing.
                Until(() => storage.Appointments.Count == 6);
                // One resource per currency; sorted here, since the loading order is not what is
                // tested.
                Assert.Equal(new[] { "CNY", "USD" }, storage.Resources.Items.Select(r => r.Caption).OrderBy(c => c));
                // The 15 January 2024 USD holiday is an all-day appointment.
                Assert.Contains(storage.Appointments.Items, a => a.Subject == "USD" && a.Start == new DateTime(2024, 1, 15) && a.AllDay);
                var filter = Find<DevExpress.XtraScheduler.UI.ResourcesPopupCheckedListBoxControl>(ui, "resourcesPopupCheckedListBoxControl1");
                // The resource filter fills separately, so it gets its own wait.
                Until(() => filter.Properties.Items.Count == 2);
                Assert.Equal(2, filter.Properties.Items.Count);
            }
        }

        [Fact]
        public void The_value_date_skips_weekends_and_the_holidays_of_either_currency()
        {
            SchedulerGUI ui = TestHost.Get<SchedulerGUI>("SchedulerGUI");
            ui.Parameter = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Holidays.ini");
            using (TestHost.Show(ui))
            {
                var calendar = Find<Brivalin.Plugin.Quariro.Utilities.Scheduler.Utils.MDTScheduler>(ui, "_mdtScheduler");
                Until(() => calendar.Storage.Appointments.Count == 6);
                // Friday 12 Jan 2024 + 1: the weekend, then Monday 15 Jan (a USD holiday)
                Assert.Equal(new DateTime(2024, 1, 16), calendar.GetTplusX(new DateTime(2024, 1, 12), 1, "USD", "CNY"));
                // Both cases fit adding the days on the calendar and then rolling forward. 12 Jan
                // + 1 is Saturday 13, which rolls to Monday 15. Without a USD holiday on the pair,
                // that day is kept, while with USD it rolls on to the 16th.
                Assert.Equal(new DateTime(2024, 1, 15), calendar.GetTplusX(new DateTime(2024, 1, 12), 1, "EUR", "CNY"));
                // Friday 29 Dec 2023 + 3: Monday 1 Jan, a CNY holiday
                Assert.Equal(new DateTime(2024, 1, 2), calendar.GetTplusX(new DateTime(2023, 12, 29), 3, "EUR", "CNY"));
            }
        }

        [Fact]
        public void A_new_workspace_template_is_inserted_and_found_again()
        {
            var ui = TestHost.Get<Brivalin.Plugin.Quariro.Utilities.Administrator.WorkspaceTemplate.WorkspaceTemplateGUI>("WorkspaceTemplateGUI");
            using (TestHost.Show(ui))
            {
                XtraEdtJoinCom pick = Find<XtraEdtJoinCom>(ui, "_xjcAppTemplate");
                XtraUserToolBar bar = Find<XtraUserToolBar>(ui, "_xtbAppTemplate");
                pick.ShortName = "DEALER";
                ui.EdtJoinCom_ShortNameLeave("TemplateDataSource");
                // DEALER is not stored yet, so only the first flag is on, as for an unknown user.
                Assert.Equal("10000", bar.EnableItemValue);
                Find<TextEdit>(ui, "_teditShortName").Text = "DEALER";
                Find<TextEdit>(ui, "_teditName").Text = "交易员工作区";
                Find<TextEdit>(ui, "_mmeWorkTmpl").Text = "<Workspace><Page Name=\"Spot\" /></Workspace>";
                Find<TextEdit>(ui, "_mmeParameter").Text = "Pair=USD/CNY";
                // Any box the insert shows is answered with OK.
                TestHost.Answering(DialogResult.OK, () => bar.m_barInsert.PerformClick());

                // Looking DEALER up again loads the stored template, so the name and the parameter
                // text come from the store.
                pick.ShortName = "DEALER";
                ui.EdtJoinCom_ShortNameLeave("TemplateDataSource");
                Assert.Equal("01100", bar.EnableItemValue);
                Assert.Equal("交易员工作区", pick.FullName);
                Assert.Equal("Pair=USD/CNY", Find<TextEdit>(ui, "_mmeParameter").Text);
            }
        }

        [Fact]
        public void A_customer_is_moved_to_another_area_branch()
        {
            // A Form rather than a docked screen, so it is shown directly instead of through
            // TestHost.Show.
            var form = TestHost.Get<Brivalin.Plugin.Quariro.Utilities.XWManage.manageareaForm>("manageareaForm");
            using (form)
            {
                form.Show();
                ComboBoxEdit area = Find<ComboBoxEdit>(form, "manageBoxEdit");
                // The form loads its company and that company's current area after Show.
                Until(() => Find<TextEdit>(form, "comName").Text == "小微集团甲" && area.Text == "浦东区域");
                // The starting rows hold two areas.
                Assert.Equal(2, area.Properties.Items.Count);
                area.Text = "浦西区域";
                TestHost.Answering(DialogResult.OK, () => Find<SimpleButton>(form, "saveBtn").PerformClick());
                // The move sets both the group's parent and the customer's branch to the short
                // name of the area picked by name.
                Assert.Equal("AREAW", Store.Instance.RowsOf("Atsgroup", PingoWhere("Shortname", "XWCO")).Single()["parentshortname"]);
                Assert.Equal("AREAW", Store.Instance.RowsOf("Customer", PingoWhere("Shortname", "XWCO")).Single()["branchname"]);
            }
        }

        [Fact]
        public void Saving_with_the_area_box_cleared_reports_a_failure_not_a_success()
        {
            var form = TestHost.Get<Brivalin.Plugin.Quariro.Utilities.XWManage.manageareaForm>("manageareaForm");
            using (form)
            {
                form.Show();
                ComboBoxEdit area = Find<ComboBoxEdit>(form, "manageBoxEdit");
                // The test waits until the load has filled the box before clearing it.
                Until(() => area.Text != "");
                area.Text = "";                        // the user clears the choice (Ctrl+Del)
                // Boxes reads each box's own text and answers OK. The save is expected to report
                // one failure.
                Assert.Equal(new[] { "修改失败" }, Boxes(() => Find<SimpleButton>(form, "saveBtn").PerformClick()));
            }
        }

        [Fact]
        public void Two_areas_of_the_same_name_are_listed_once_and_the_customer_can_still_be_moved()
        {
            var form = TestHost.Get<Brivalin.Plugin.Quariro.Utilities.XWManage.manageareaForm>("manageareaForm");
            // Inserted after Get, which resets the store, and before Show, so the form loads a
            // second area with the same name.
            Store.Instance.InsertRow("Customer", new System.Collections.Generic.Dictionary<string, object> { { "Shortname", "AREAW2" }, { "Name", "浦西区域" }, { "Location", "SH" } });
            Store.Instance.InsertRow("Custrolelink", new System.Collections.Generic.Dictionary<string, object> { { "Cust", "AREAW2" }, { "Custrole", "Area" } });
            using (form)
            {
                form.Show();
                ComboBoxEdit area = Find<ComboBoxEdit>(form, "manageBoxEdit");
                Until(() => Find<TextEdit>(form, "comName").Text == "小微集团甲" && area.Text != "");
                // The items are sorted for the comparison. Two entries, not three, means the
                // duplicate name is listed once.
                Assert.Equal(new[] { "浦东区域", "浦西区域" }, area.Properties.Items.Cast<object>().Select(Convert.ToString).OrderBy(n => n));
                area.Text = "浦西区域";
                TestHost.Answering(DialogResult.OK, () => Find<SimpleButton>(form, "saveBtn").PerformClick());
                // The customer still lands in AREAW even though a second area has the same name.
                Assert.Equal("AREAW", Store.Instance.RowsOf("Customer", PingoWhere("Shortname", "XWCO")).Single()["branchname"]);
            }
        }

        [Fact]
        public void A_company_split_off_a_customer_is_stored_and_listed()
        {
            var form = TestHost.Get<Brivalin.Plugin.Quariro.Utilities.XWManage.demergeForm>("demergeForm");
            using (form)
            {
                form.Show();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(form, "gridControl1").MainView;
                // addBtn adds one empty row to the grid.
                Find<SimpleButton>(form, "addBtn").PerformClick();
                Assert.Equal(1, view.RowCount);
                view.SetRowCellValue(0, "Shortname", "XWSUB");
                view.SetRowCellValue(0, "Name", "小微子公司");
                // The grid takes display texts. The asserts below show the store getting codes: 小微
                // is stored as Xiaowei and 微型企业 as M.
                view.SetRowCellValue(0, "Custrole", "小微");
                view.SetRowCellValue(0, "Segment", "SME");
                view.SetRowCellValue(0, "Bname", "浦西区域");
                view.SetRowCellValue(0, "Tag1", "微型企业");
                TestHost.Answering(DialogResult.OK, () => Find<SimpleButton>(form, "saveBtn").PerformClick());

                // The branch is the short name of the area named in Bname. The extend row's parent
                // is XWCO, the company the form shows.
                Assert.Equal("AREAW", Store.Instance.RowsOf("Customer", PingoWhere("Shortname", "XWSUB")).Single()["branchname"]);
                var extend = Store.Instance.RowsOf("HrCustomerExtend", PingoWhere("Shortname", "XWSUB")).Single();
                Assert.Equal("XWCO", extend["parentshortname"]);
                Assert.Equal("M", extend["tag1"]);
                Assert.Equal("Xiaowei", Store.Instance.RowsOf("Custrolelink", PingoWhere("Cust", "XWSUB")).Single()["custrole"]);
                // After the save the grid still has one row and shows display texts, not codes.
                Assert.Equal(1, view.RowCount);
                Assert.Equal("微型企业", view.GetRowCellValue(0, "Tag1"));
                Assert.Equal("浦西区域", view.GetRowCellValue(0, "Bname"));
            }
        }

        [Fact]
        public void A_split_off_company_without_a_type_is_refused_with_a_message()
        {
            var form = TestHost.Get<Brivalin.Plugin.Quariro.Utilities.XWManage.demergeForm>("demergeForm");
            using (form)
            {
                form.Show();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DevExpress.XtraGrid.GridControl>(form, "gridControl1").MainView;
                Find<SimpleButton>(form, "addBtn").PerformClick();
                view.SetRowCellValue(0, "Shortname", "XWSUB");
                view.SetRowCellValue(0, "Name", "小微子公司");
                view.SetRowCellValue(0, "Custrole", "小微");
                view.SetRowCellValue(0, "Segment", "SME");
                view.SetRowCellValue(0, "Bname", "浦西区域");
                // Without Tag1 the save shows one box and stores nothing.
                Assert.Equal(new[] { "插入数据不能为空" }, Boxes(() => Find<SimpleButton>(form, "saveBtn").PerformClick()));
                Assert.Empty(Store.Instance.RowsOf("Customer", PingoWhere("Shortname", "XWSUB")));
            }
        }

        /// <summary>
        /// A store condition matching rows whose field equals the value.
        /// </summary>
        static Ats.Foundation.Condition.Condition PingoWhere(string field, string value)
        {
            return new Ats.Foundation.Condition.Condition().AndCondition(field, value);
        }

        /// <summary>Makes every server call on that store table throw, as a call to a server that is down does (until the next test's reset).</summary>
        static void Unreachable(string table)
        {
            // The swap is made under the store's SyncRoot lock.
            lock (Store.Instance.SyncRoot)
            {
                // tables is a private field of Store and is reached by reflection. The entry under
                // the key Store.Key gives for the table name is set to null.
                var tables = (System.Collections.IDictionary)typeof(Store).GetField("tables", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Store.Instance);
                tables[Store.Key(table)] = null;
            }
        }

        static BarItem Bar(Control ui, string name)
        {
            // Bar items are fields of the screen, not controls, so Controls.Find cannot reach
            // them. A wrong name makes GetField return null and the call throw.
            return (BarItem)ui.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ui);
        }

        internal static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and takes the first match. No match throws
            // IndexOutOfRangeException; a control of another type throws InvalidCastException.
            return (T)root.Controls.Find(name, true)[0];
        }

        static System.Collections.Generic.IEnumerable<TreeListNode> All(TreeListNodes nodes)
        {
            // Depth-first, each node before its children. It is evaluated lazily, so it reads the
            // tree as it is when enumerated.
            return nodes.Cast<TreeListNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        static string[] Names(TreeListNodes nodes)
        {
            // Column 0 of each node, as text.
            return All(nodes).Select(n => Convert.ToString(n.GetValue(0))).ToArray();
        }

        /// <summary>Runs act, answering each message box it shows with OK; returns the boxes' texts.</summary>
        static System.Collections.Generic.List<string> Boxes(Action act)
        {
            // Unlike Answering, only message box forms are answered, and their text is read from
            // the private msgbox_text field. seen keeps a box not yet closed by the next tick from
            // being counted twice.
            var texts = new System.Collections.Generic.List<string>();
            var seen = new System.Collections.Generic.HashSet<Form>();
            // A Forms timer ticks on the UI thread, so boxes are found only while act pumps
            // messages, as a modal box's loop does. The using disposes it even when act throws.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm" && seen.Add(f)).ToList())
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                act();
            }
            return texts;
        }

        /// <summary>When a dialog of type T opens, act on it (once).</summary>
        internal static void OnDialog<T>(Action<T> act) where T : Form
        {
            // The timer keeps ticking until a visible form of type T appears.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // It is disposed before act runs, because act may enter a modal loop of its own,
                // where a further tick would act on the dialog again.
                timer.Dispose();
                act(f);
            };
            timer.Start();
        }

        internal static void Until(Func<bool> done)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Pumps messages every 20 ms, so timers and BeginInvoke calls run. After 20 seconds it
            // returns without failing, and the next assertion then fails.
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }
    }
}
