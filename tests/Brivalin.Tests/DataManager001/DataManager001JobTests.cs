/*
 * Drives the data-management screens end to end. Each test gets its screen from TestHost.Get and,
 * in all but the holiday test, shows it with TestHost.Show. It then fills controls looked up by
 * name, presses buttons and answers the dialogs that open, and finally checks both the message
 * boxes collected and the rows read back from Store.Instance. Rows and Stored read the store,
 * Shows scans a grid's data source by reflection, and PickAccount, FillClient, SaveAndClose, Pick,
 * Edit and FillProduct are fill-in steps or dialog handlers shared by several tests. Some tests
 * change store rows before the screen is shown so that its first load sees them, and the product
 * tests swap a data-access server on the screen's service and restore it in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.YG.Common.ComControl.AccountControl;
using Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters;
using Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters.Filters;
using Brivalin.Dalretor.Plugin.DataManager.Modifiers;
using Brivalin.Dalretor.Plugin.DataManager.PermissionFilters;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.YG.Plugin.DataManager.AnnouncementManager;
using Brivalin.YG.Plugin.DataManager.BankCard;
using Brivalin.YG.Plugin.DataManager.DiscrepancyGold;
using Brivalin.YG.Plugin.DataManager.MemFlowFeeManager;
using Brivalin.YG.Plugin.DataManager.RiskLimit;
using Brivalin.YG.Plugin.DataManager.ClientManage;
using Brivalin.YG.Plugin.DataManager.DayOff;
using Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor;
using Brivalin.YG.Plugin.DataManager.ProductManage;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using Xunit;

namespace Brivalin.Tests.DataManager001
{
    /// <summary>001's jobs, one a job, on the screens and services as the shell creates them.</summary>
    public class DataManager001JobTests
    {
        /// <summary>
        /// Reads rows of one table back as typed objects so a test can assert on what a screen
        /// saved; the optional field and value narrow the read to an equality match.
        /// </summary>
        internal static List<T> Rows<T>(string table, string field = null, object value = null) where T : new()
        {
            var c = new Condition { TableName = table };
            // With no field the only constraint is the table name, so callers like
            // Rows<YgSymbol>("YgSymbol") would get the table unfiltered.
            if (field != null) c.AndCondition(field, value);
            return Store.Instance.Select<T>(table, c);
        }

        /// <summary>Picks the account in the account dialog (AccountControlFrom) and confirms it.</summary>
        internal static bool PickAccount(Form f, string account)
        {
            // A dialog handler is called for every form that opens, so a form that is not the
            // account picker returns false and the caller's next branch can try it.
            var picker = f as AccountControlFrom;
            if (picker == null) return false;
            // Single throws unless the picker has exactly one ListView and exactly one item with
            // that text, so a missing or duplicated account fails the test here.
            Ui.All<ListView>(picker).Single().Items.Cast<ListViewItem>().Single(i => i.Text == account).Selected = true;
            // Setting DialogResult on a modally shown form closes it, which is what confirms the
            // choice.
            picker.DialogResult = DialogResult.OK;
            return true;
        }

        [Fact]
        public void A_published_announcement_is_listed_under_its_publisher_type()
        {
            AnnouncementManagerGUI ui = TestHost.Get<AnnouncementManagerGUI>("AnnouncementManagerGUI");
            using (TestHost.Show(ui))
            {
                GridControl grid = Ui.Find<GridControl>(ui, "gridControl1");
                // The grid has no data source until the screen's first load finishes, so searching
                // before that would race with the load.
                Ui.Until(() => grid.DataSource != null);
                // The handler fills the publish dialog only, returns false for any other form, and
                // the test expects exactly one message box, the success text.
                List<string> boxes = Ui.Dialogs(() => Ui.Click(ui, "btn_New"), f =>
                {
                    if (!(f is AddpublishAnnecu)) return false;
                    Ui.Find<TextEdit>(f, "txpubliser").Text = "ADMIN";
                    Ui.Find<TextEdit>(f, "txsuject").Text = "年末休市";
                    Ui.Find<MemoEdit>(f, "txcontent").Text = "12月31日提前收市。";
                    Ui.Find<DateEdit>(f, "txExpirydate").EditValue = System.DateTime.Today.AddMonths(1);
                    Ui.Find<CheckEdit>(f, "receiver1").Checked = true;
                    Ui.Click(f, "btOk");
                    return true;
                }, 1);
                Assert.Equal(new[] { "发布成功！" }, boxes);

                // The publisher-type combo must offer exactly these three entries in this order
                // before one is chosen as the search filter.
                ComboBoxEdit type = ui.GetJigouu;
                Assert.Equal(new object[] { "交易中心", "经纪会员", "风险提示" }, type.Properties.Items.Cast<object>());
                type.EditValue = "交易中心";
                // Only the announcement just published is expected under its own publisher type;
                // the expiry is compared as a yyyy-MM-dd date and the publish time only by its
                // date prefix.
                ExportPo shown = Ui.Search<List<ExportPo>>(ui, grid, () => Ui.Click(ui, "btSearch")).Single();
                Assert.Equal("年末休市", shown.Subject);
                Assert.Equal(System.DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd"), shown.ExpiryDate2);
                Assert.StartsWith(System.DateTime.Today.ToString("yyyy-MM-dd"), shown.PublishTime2);

                type.EditValue = "经纪会员";
                // The same announcement must not appear under a different publisher type.
                Assert.Empty(Ui.Search<List<ExportPo>>(ui, grid, () => Ui.Click(ui, "btSearch")));
            }
        }

        [Fact]
        public void A_client_added_under_a_client_group_is_stored_and_then_edited()
        {
            ClientManagerGUI ui = TestHost.Get<ClientManagerGUI>("ClientManagerGUI");
            using (TestHost.Show(ui))
            {
                ClientDetail detail = Ui.All<ClientDetail>(ui).Single();
                // One handler answers both dialogs: pressing btSuper inside the add dialog opens
                // the account picker, which PickAccount handles, and the add dialog then
                // continues.
                List<string> boxes = Ui.Dialogs(() => Ui.Bar(detail, "btAdd").PerformClick(), f =>
                {
                    if (PickAccount(f, "M001G01")) return true;
                    var add = f as AddClient;
                    if (add == null) return false;
                    Ui.Press(Ui.Find<ButtonEdit>(add, "btSuper"));
                    // The parent account is filled in after the pick completes, so the test waits
                    // for the prefix the add dialog derives from the chosen parent.
                    Ui.Until(() => Ui.Find<TextEdit>(add, "txAccount").Text == "M0010000");
                    Assert.Equal("贵金属", Ui.Find<ComboBoxEdit>(add, "cbSymbolGroup").Text);
                    Ui.Find<TextEdit>(add, "txAccount2").Text = "0000123";
                    Ui.Find<TextEdit>(add, "txClient").Text = "王五";
                    Ui.Find<CheckEdit>(add, "ckClientType1").Checked = true;
                    Ui.Find<CheckEdit>(add, "ckClientW").Checked = true;
                    Ui.Find<TextEdit>(add, "txShortname").Text = "王五";
                    Ui.Find<ComboBoxEdit>(add, "cdnationality").EditValue = "CN";
                    Ui.Find<ComboBoxEdit>(add, "cbIDtype").EditValue = "身份证";
                    Ui.Find<TextEdit>(add, "txIdNm").Text = "110101199003071233";
                    Ui.Find<TextEdit>(add, "txEmail").Text = "wangwu@example.com";
                    Ui.Find<TextEdit>(add, "txMobile").Text = "13800000123";
                    // Only index 2 is checked here, yet the stored TerminalType holds two codes
                    // and the edit dialog reopens with indices 0 and 2, so index 0 is expected to
                    // be checked already.
                    Ui.Find<CheckedListBoxControl>(add, "rgTerminal").SetItemChecked(2, true);
                    Ui.Click(add, "btOK");
                    Ui.Quiet(() => Ui.Shown >= 1);
                    // OK is disabled while the save runs; waiting for it to be enabled again means
                    // the save has finished before the dialog is cancelled.
                    Ui.Until(() => Ui.Find<SimpleButton>(add, "btOK").Enabled);
                    // Cancel closes the dialog so the modal call behind btAdd returns and the test
                    // can go on.
                    add.DialogResult = DialogResult.Cancel;
                    return true;
                }, 1);
                Assert.Equal(new[] { "新建客户成功！" }, boxes);
                // The stored account is the derived prefix followed by the typed suffix: M0010000
                // plus 0000123 gives M00100000000123.
                YmClient stored = Rows<YmClient>("YmClient", "Account", "M00100000000123").Single();
                Assert.Equal(new[] { "M001G01", "M001", "1", "1", "C,A" }, new[] { stored.ParentCode, stored.MemberCode, stored.SymbolGroupId, stored.IdType, stored.TerminalType });

                GridControl grid = Ui.Find<GridControl>(detail, "gridControl1");
                List<YmClient> listed = Ui.Search<List<YmClient>>(ui, grid, () => Ui.Click(ui, "btSearch"), l => l.Any(c => c.Account == "M00100000000123"));
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                view.ClearSelection();
                // The focused handle is the client's index in the listed data, which matches its
                // row handle while the grid is not sorted or grouped.
                view.FocusedRowHandle = listed.FindIndex(c => c.Account == "M00100000000123");
                view.SelectRow(view.FocusedRowHandle);
                boxes = Ui.Dialogs(() => Ui.Bar(detail, "btUpdate").PerformClick(), f =>
                {
                    var edit = f as AddClient;
                    if (edit == null) return false;
                    Assert.Equal("0000123", Ui.Find<TextEdit>(edit, "txAccount2").Text);
                    Assert.Equal(new[] { 0, 2 }, Ui.Find<CheckedListBoxControl>(edit, "rgTerminal").CheckedIndices);
                    Ui.Find<TextEdit>(edit, "txEmail").Text = "wang.wu@example.com";
                    RadioButton frozen = Ui.All<RadioButton>(Ui.Find<CheckEdit>(edit, "ckClientF")).Single();
                    // The radio's screen rectangle is cut down by each ancestor's client area; if
                    // any container clips it, the intersection is smaller than the control, e.g. a
                    // 60×20 radio clipped 10 px short leaves 50×20 and the assertion fails.
                    System.Drawing.Rectangle seen = frozen.RectangleToScreen(frozen.ClientRectangle);
                    for (Control c = frozen.Parent; c != null; c = c.Parent) seen.Intersect(c.RectangleToScreen(c.ClientRectangle));
                    Assert.Equal(frozen.Size, seen.Size); // 冻结 shows whole on the dialog
                    // Clicking the radio for the frozen status is expected to store ClientStatus
                    // F, checked after the dialog closes.
                    frozen.PerformClick();
                    Ui.Click(edit, "btOK");
                    Ui.Quiet(() => Ui.Shown >= 1);
                    Ui.Until(() => Ui.Find<SimpleButton>(edit, "btOK").Enabled);
                    edit.DialogResult = DialogResult.Cancel;
                    return true;
                }, 1);
                Assert.Equal(new[] { "修改客户成功！" }, boxes);
                YmClient edited = Rows<YmClient>("YmClient", "Account", "M00100000000123").Single();
                Assert.Equal(new[] { "wang.wu@example.com", "F" }, new[] { edited.Email, edited.ClientStatus });
            }
        }

        [Fact]
        public void Each_listed_client_shows_its_own_creation_date()
        {
            ClientManagerGUI ui = TestHost.Get<ClientManagerGUI>("ClientManagerGUI");
            // The creation date is changed in the store before the screen is shown, so the first
            // search already returns the updated value.
            Store.Instance.UpdateRows("YmClient", new Dictionary<string, object> { { "CreateDate", "20240315" } }, new Condition().AndCondition("Account", "M001I0100002"));
            using (TestHost.Show(ui))
            {
                ClientDetail detail = Ui.All<ClientDetail>(ui).Single();
                GridControl grid = Ui.Find<GridControl>(detail, "gridControl1");
                List<YmClient> listed = Ui.Search<List<YmClient>>(ui, grid, () => Ui.Click(ui, "btSearch"));
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                // GetRowHandle turns the client's index in the data source into the grid's row
                // handle, so the display text comes from the right row even if the grid reorders
                // rows.
                System.Func<string, string> shown = account => view.GetRowCellDisplayText(view.GetRowHandle(listed.FindIndex(c => c.Account == account)), "CreateDate");
                // The seeded client and the client just changed must each show their own stored
                // date in the grid's display format, not a shared or shifted value.
                Assert.Equal(new[] { "2024/01/02", "2024/03/15" }, new[] { shown("M001I0100001"), shown("M001I0100002") });
            }
        }

        /// <summary>Fills the new-client dialog below its parent (picked or typed) for an individual client.</summary>
        internal static void FillClient(AddClient add, string suffix, string name, string email)
        {
            Ui.Find<TextEdit>(add, "txAccount2").Text = suffix;
            Ui.Find<TextEdit>(add, "txClient").Text = name;
            Ui.Find<CheckEdit>(add, "ckClientType1").Checked = true;
            Ui.Find<CheckEdit>(add, "ckClientW").Checked = true;
            Ui.Find<TextEdit>(add, "txShortname").Text = name;
            Ui.Find<ComboBoxEdit>(add, "cdnationality").EditValue = "CN";
            Ui.Find<ComboBoxEdit>(add, "cbIDtype").EditValue = "身份证";
            Ui.Find<TextEdit>(add, "txIdNm").Text = "110101199003071233";
            // typed, then the user moves on to the mobile field
            Ui.Find<TextEdit>(add, "txEmail").Focus();
            Ui.Find<TextEdit>(add, "txEmail").Text = email;
            Ui.Find<TextEdit>(add, "txMobile").Focus();
            Application.DoEvents();
        }

        /// <summary>Presses OK on the client dialog, waits until it is done (OK enabled again), then cancels it.</summary>
        internal static void SaveAndClose(AddClient add)
        {
            Ui.Click(add, "btOK");
            // Unlike the add test, this wait also ends when OK is enabled again without any box
            // having been counted, so it serves saves that are expected to be rejected.
            Ui.Quiet(() => Ui.Shown >= 1 || Ui.Find<SimpleButton>(add, "btOK").Enabled);
            Ui.Until(() => Ui.Find<SimpleButton>(add, "btOK").Enabled);
            add.DialogResult = DialogResult.Cancel;
        }

        [Fact]
        public void A_new_client_whose_parent_code_was_typed_by_hand_is_not_saved()
        {
            ClientManagerGUI ui = TestHost.Get<ClientManagerGUI>("ClientManagerGUI");
            using (TestHost.Show(ui))
            {
                ClientDetail detail = Ui.All<ClientDetail>(ui).Single();
                Ui.Dialogs(() => Ui.Bar(detail, "btAdd").PerformClick(), f =>
                {
                    var add = f as AddClient;
                    if (add == null) return false;
                    // The parent code is typed straight into the box instead of going through the
                    // account picker, and the test expects nothing to be stored under that parent.
                    Ui.Find<ButtonEdit>(add, "btSuper").Text = "M001G01";
                    FillClient(add, "0000124", "赵六", "zhaoliu@example.com");
                    SaveAndClose(add);
                    return true;
                });
                Assert.Empty(Rows<YmClient>("YmClient", "ParentCode", "M001G01"));
            }
        }

        [Fact]
        public void A_new_client_with_a_malformed_email_is_not_saved()
        {
            ClientManagerGUI ui = TestHost.Get<ClientManagerGUI>("ClientManagerGUI");
            using (TestHost.Show(ui))
            {
                ClientDetail detail = Ui.All<ClientDetail>(ui).Single();
                List<string> boxes = Ui.Dialogs(() => Ui.Bar(detail, "btAdd").PerformClick(), f =>
                {
                    if (PickAccount(f, "M001G01")) return true;
                    var add = f as AddClient;
                    if (add == null) return false;
                    Ui.Press(Ui.Find<ButtonEdit>(add, "btSuper"));
                    Ui.Until(() => Ui.Find<TextEdit>(add, "txAccount").Text == "M0010000");
                    // The email has no dot after the at sign; the test expects neither the success
                    // message nor a stored row for the account that suffix would give.
                    FillClient(add, "0000124", "赵六", "zhaoliu@example");
                    SaveAndClose(add);
                    return true;
                });
                Assert.DoesNotContain("新建客户成功！", boxes);
                Assert.Empty(Rows<YmClient>("YmClient", "Account", "M00100000000124"));
            }
        }

        [Fact]
        public void A_product_added_through_the_dialog_is_stored_in_its_group()
        {
            ProductManageGUI ui = TestHost.Get<ProductManageGUI>("ProductManageGUI");
            using (TestHost.Show(ui))
            {
                ProductDetail detail = Ui.All<ProductDetail>(ui).Single();
                Ui.Dialogs(() => Ui.Bar(detail, "btAdd").PerformClick(), f =>
                {
                    // FillProduct presses btnTradetime, which opens the trading-time dialog inside
                    // this same handler; its first day is filled and confirmed before the product
                    // dialog continues.
                    if (f is Tradetime)
                    {
                        Ui.Find<TextEdit>(f, "teDay0").Text = "09:00-12:00,13:00-17:00";
                        Ui.All<SimpleButton>(f).Single(b => b.Text == "确定").PerformClick();
                        return true;
                    }
                    if (!(f is AddProduct)) return false;
                    // The trading-style combo must offer exactly these two styles, and after
                    // filling the dialog the group and style are expected to keep their defaults.
                    Assert.Equal(new object[] { "做市交易", "撮合交易" }, Ui.Find<ComboBoxEdit>(f, "TradingStyleCBE").Properties.Items.Cast<object>());
                    FillProduct(f, "XPTUSD", "伦敦铂金");
                    Assert.Equal("贵金属", Ui.Find<ComboBoxEdit>(f, "SymbolGroupIDCBE").Text);
                    Assert.Equal("做市交易", Ui.Find<ComboBoxEdit>(f, "TradingStyleCBE").Text);
                    Ui.Click(f, "simpleButton1");
                    return true;
                }, 1);
                GridControl grid = Ui.Find<GridControl>(detail, "gridControl1");
                // Waits until the reloaded list contains the new pair and no Loading... label is
                // left, so the store reads below run after the screen has finished.
                Ui.Until(() => grid.DataSource is List<YgSymbolpo> l && l.Any(p => p.Symbol == "XPTUSD") && !Ui.All<Label>(ui).Any(b => b.Text == "Loading..."));
                YgSymbol added = Rows<YgSymbol>("YgSymbol", "Symbol", "XPTUSD").Single();
                // The default style is expected to be stored as code A, the product goes into
                // group 1, and it receives SymbolId 4.
                Assert.Equal(new object[] { 1m, "A", 4m }, new object[] { added.SymbolGroupId, added.TradingStyle, added.SymbolId });
                // The group's list starts as 1,2 and the new product's id is appended, giving
                // 1,2,4.
                Assert.Equal("1,2,4", Rows<YgSymbolGroup>("YgSymbolGroup", "SymbolGroupId", 1).Single().SymbolList);
            }
        }

        /// <summary>A symbol server that refuses every change (as for a product with open deals).</summary>
        class RefusingSymbolServer : YgSymbolDALServer
        {
            /// <summary>
            /// Only Update is overridden; the delete test below expects the deletion to be refused
            /// through it, with this message returned as the failure.
            /// </summary>
            public override Ats.Foundation.Message.AtsMsg<YgSymbol> Update(YgSymbol po, Condition condition) { return Fail<YgSymbol>("有未结束交易"); }
        }

        [Fact]
        public void A_product_delete_the_server_refuses_is_not_reported_done()
        {
            ProductManageGUI ui = TestHost.Get<ProductManageGUI>("ProductManageGUI");
            using (TestHost.Show(ui))
            {
                ProductDetail detail = Ui.All<ProductDetail>(ui).Single();
                GridControl grid = Ui.Find<GridControl>(detail, "gridControl1");
                // Three products are seeded, so the count of 3 together with no Loading... label
                // means the first load is complete.
                Ui.Until(() => grid.DataSource is List<YgSymbolpo> l && l.Count == 3 && !Ui.All<Label>(ui).Any(b => b.Text == "Loading..."));
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                view.FocusedRowHandle = ((List<YgSymbolpo>)grid.DataSource).FindIndex(p => p.Symbol == "XAGUSD");
                view.SelectRow(view.FocusedRowHandle);
                // The data-access server is swapped on the very service object the detail control
                // uses, so the refusal reaches this screen; the old server is restored in finally
                // even when an assertion fails.
                var service = (YgSymbolBLLService)detail.IYgSymbolBLLService;
                var kept = service.IYgSymbolDALServer;
                service.IYgSymbolDALServer = new RefusingSymbolServer();
                try
                {
                    Assert.DoesNotContain("删除成功！", Ui.Dialogs(() => Ui.Bar(detail, "btDelete").PerformClick(), null, 2));
                    // Because the server refused, the group's symbol list must still hold the
                    // deleted product's id.
                    Assert.Equal("1,2", Rows<YgSymbolGroup>("YgSymbolGroup", "SymbolGroupId", 1).Single().SymbolList);
                }
                finally { service.IYgSymbolDALServer = kept; }
            }
        }

        /// <summary>An FX-row server that refuses every change.</summary>
        class RefusingSymbolFxServer : YgSymbolFxDALServer
        {
            public override Ats.Foundation.Message.AtsMsg<YgSymbolFx> Update(YgSymbolFx po, Condition condition) { return Fail<YgSymbolFx>("拒绝"); }
            /// <summary>
            /// Both Update and Delete refuse, so editing and deleting a product fail at its FX row
            /// whichever call the service makes.
            /// </summary>
            public override Ats.Foundation.Message.AtsMsg<YgSymbolFx> Delete(Condition condition) { return Fail<YgSymbolFx>("拒绝"); }
        }

        /// <summary>Focuses and selects the product's row in the product grid once the list is loaded.</summary>
        static void Pick(ProductManageGUI ui, ProductDetail detail, string symbol)
        {
            GridControl grid = Ui.Find<GridControl>(detail, "gridControl1");
            // Waits for the list to contain the symbol and for loading to end, so the FindIndex
            // below never returns -1 for a listed symbol.
            Ui.Until(() => grid.DataSource is List<YgSymbolpo> l && l.Any(p => p.Symbol == symbol) && !Ui.All<Label>(ui).Any(b => b.Text == "Loading..."));
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            // The list index is used as the row handle, which holds while the grid shows rows in
            // data-source order.
            view.FocusedRowHandle = ((List<YgSymbolpo>)grid.DataSource).FindIndex(p => p.Symbol == symbol);
            view.SelectRow(view.FocusedRowHandle);
        }

        /// <summary>In the edit dialog of a product, moves it to group (with its trading times) when given, and saves.</summary>
        static bool Edit(Form f, string group)
        {
            // Handles the trading-time dialog that btnTradetime opens, so the same handler serves
            // the edit dialog and its nested dialog.
            if (f is Tradetime)
            {
                Ui.Find<TextEdit>(f, "teDay0").Text = "09:00-12:00,13:00-17:00";
                Ui.All<SimpleButton>(f).Single(b => b.Text == "确定").PerformClick();
                return true;
            }
            // Any other form returns false so callers can pass it on or let it be handled
            // elsewhere.
            if (!(f is AddProduct)) return false;
            // With a null group the dialog is saved as opened; a new group also reopens the
            // trading times, answered by the branch above.
            if (group != null)
            {
                Ui.Find<ComboBoxEdit>(f, "SymbolGroupIDCBE").EditValue = group;
                Ui.Click(f, "btnTradetime");
            }
            Ui.Click(f, "simpleButton1");
            return true;
        }

        /// <summary>The starting XAGUSD row has no related pair, which the edit dialog requires and does not let the user change.</summary>
        static void GivePair()
        {
            // The pair is set to the symbol itself, just to give the row a non-empty related pair.
            Store.Instance.UpdateRows("YgSymbol", new Dictionary<string, object> { { "ReleSymbolId", "XAGUSD" } }, new Condition().AndCondition("Symbol", "XAGUSD"));
        }

        [Fact]
        public void A_product_edit_or_delete_whose_fx_row_the_server_refuses_is_not_reported_done()
        {
            ProductManageGUI ui = TestHost.Get<ProductManageGUI>("ProductManageGUI");
            // The pair must be set before the screen is shown so that its first load reads it.
            GivePair();
            using (TestHost.Show(ui))
            {
                ProductDetail detail = Ui.All<ProductDetail>(ui).Single();
                var service = (YgSymbolBLLService)detail.IYgSymbolBLLService;
                var kept = service.IYgSymbolFxDALServer;
                service.IYgSymbolFxDALServer = new RefusingSymbolFxServer();
                try
                {
                    Pick(ui, detail, "XAGUSD");
                    // The edit is saved as opened, so the only failure comes from the refusing FX
                    // server, and the success text must not appear.
                    Assert.DoesNotContain("修改成功！", Ui.Dialogs(() => Ui.Bar(detail, "btUpdate").PerformClick(), f => Edit(f, null)));
                    // The row is picked again before the delete so it is focused and selected
                    // whatever state the edit left the grid in.
                    Pick(ui, detail, "XAGUSD");
                    Assert.DoesNotContain("删除成功！", Ui.Dialogs(() => Ui.Bar(detail, "btDelete").PerformClick(), null, 2));
                }
                finally { service.IYgSymbolFxDALServer = kept; }
            }
        }

        [Fact]
        public void A_product_opened_and_moved_to_another_group_leaves_its_old_groups_list()
        {
            ProductManageGUI ui = TestHost.Get<ProductManageGUI>("ProductManageGUI");
            using (TestHost.Show(ui))
            {
                ProductDetail detail = Ui.All<ProductDetail>(ui).Single();
                Ui.Dialogs(() => Ui.Bar(detail, "btAdd").PerformClick(), f =>
                {
                    // Non-product forms go to Edit with no group, which answers the trading-time
                    // dialog and returns false for any other form.
                    if (!(f is AddProduct)) return Edit(f, null);
                    FillProduct(f, "XPTUSD", "伦敦铂金");
                    Ui.Click(f, "simpleButton1");
                    return true;
                }, 1);
                // Adding the new pair appends its id 4 to group 1, as in the add test.
                Assert.Equal("1,2,4", Rows<YgSymbolGroup>("YgSymbolGroup", "SymbolGroupId", 1).Single().SymbolList);

                Pick(ui, detail, "XPTUSD");
                Assert.Contains("修改成功！", Ui.Dialogs(() => Ui.Bar(detail, "btUpdate").PerformClick(), f =>
                {
                    // The ckSymbolO box is checked in the edit dialog before the move to the other
                    // group and the save.
                    if (f is AddProduct) Ui.Find<CheckEdit>(f, "ckSymbolO").Checked = true;
                    return Edit(f, "外汇");
                }, 1));
                // Moving to that group is expected to store group id 2, drop the product from
                // group 1, back to 1,2, and append it to group 2, giving 3,4.
                Assert.Equal(2m, Rows<YgSymbol>("YgSymbol", "Symbol", "XPTUSD").Single().SymbolGroupId);
                Assert.Equal("1,2", Rows<YgSymbolGroup>("YgSymbolGroup", "SymbolGroupId", 1).Single().SymbolList);
                Assert.Equal("3,4", Rows<YgSymbolGroup>("YgSymbolGroup", "SymbolGroupId", 2).Single().SymbolList);
            }
        }

        /// <summary>Fills the product dialog for a pair of the default offer group and sets its trading times.</summary>
        internal static void FillProduct(Form f, string pair, string name)
        {
            Ui.Find<ComboBoxEdit>(f, "ResourceGroupCBE").EditValue = "默认报价组";
            Ui.Find<ComboBoxEdit>(f, "RelePairCBE").EditValue = pair;
            Ui.Find<TextEdit>(f, "SymbolCNTE").Text = name;
            Ui.Find<TextEdit>(f, "SymbolENTE").Text = pair;
            // Each limit box gets 100 except the minimum order, which gets 1, so the minimum stays
            // below the maximum.
            foreach (string n in new[] { "BilateralLimitTE", "OrderMaxTE", "OrderMinTE", "LmtOrdPriceSpreadTE", "OneclickPriceLimitTE" })
                Ui.Find<TextEdit>(f, n).Text = n == "OrderMinTE" ? "1" : "100";
            // Opens the trading-time dialog last, so the caller's handler must answer that dialog
            // as well.
            Ui.Click(f, "btnTradetime");
        }

        [Fact]
        public void The_member_filter_finds_the_sessions_under_the_chosen_account()
        {
            OnlineMonitorGUI ui = TestHost.Get<OnlineMonitorGUI>("OnlineMonitorGUI");
            using (TestHost.Show(ui))
            {
                GridControl grid = Ui.Find<GridControl>(ui, "gridControl1");
                // Pressing btSuper opens the account picker, and the chosen account must then show
                // in the filter box.
                Ui.Dialogs(() => Ui.Press(Ui.Find<ButtonEdit>(ui, "btSuper")), f => PickAccount(f, "M001I01"));
                Assert.Equal("M001I01", Ui.Find<ButtonEdit>(ui, "btSuper").Text);
                // Exactly one session is expected under the chosen account, with the account, name
                // and session id asserted together.
                DisplayPo session = Ui.Search<List<DisplayPo>>(ui, grid, () => Ui.Click(ui, "btSearch")).Single();
                Assert.Equal(new[] { "M001I0100001", "张三", "S0001" }, new[] { session.Account, session.AccountName, session.SessionId });
            }
        }

        [Fact]
        public void A_yearly_holiday_is_edited_and_stays_yearly_with_its_times()
        {
            SetDayOffUI ui = TestHost.Get<SetDayOffUI>("SetDayOffUI");
            // The id is set before Show so that the form loads calendar row 1 when it appears.
            ui.Id = "1";
            // The form is shown without TestHost.Show, so the using block is what disposes it.
            using (ui)
            {
                ui.Show();
                Application.DoEvents();
                // The stored row is yearly and its end time is shown as 23:59:59, which the edit
                // must keep.
                Assert.True((bool)Ui.Find<CheckEdit>(ui, "IsEveryYearCE").EditValue);
                Assert.Equal("23:59:59", Ui.Find<TimeEdit>(ui, "endtimeEd").EditValue.ToString());
                Ui.Find<TextEdit>(ui, "CommentsTE").Text = "元旦休市";
                Ui.Click(ui, "OKButton");
                // A DialogResult of OK means the form accepted the save.
                Assert.Equal(DialogResult.OK, ui.DialogResult);
            }
            YmCalender kept = Rows<YmCalender>("YmCalender", "CalenderId", "1").Single();
            // Only the comment was changed, so the holiday, yearly flag and both times are
            // expected to be stored as loaded.
            Assert.Equal(new[] { "0101", "Y", "00:00:00", "23:59:59", "元旦休市" }, new[] { kept.Holiday, kept.IsEveryyear, kept.TimeFrom, kept.TimeTo, kept.Comments });
        }

        /// <summary>The stored rows of a table (fields by lower-case name without underscores).</summary>
        internal static List<Dictionary<string, object>> Stored(string table, string field, object value)
        {
            var c = new Condition { TableName = table };
            c.AndCondition(field, value);
            return Store.Instance.RowsOf(table, c).ToList();
        }

        /// <summary>Whether some row the grid shows has a field with that text.</summary>
        internal static bool Shows(GridControl grid, string text)
        {
            // A null or non-enumerable data source gives false instead of an exception.
            var rows = grid.DataSource as System.Collections.IEnumerable;
            // Each row's public properties are read by reflection, skipping indexers, which would
            // need arguments, and compared as strings, so a CardNo of 6217000000000002 matches the
            // text 6217000000000002.
            return rows != null && rows.Cast<object>().Any(r => r.GetType().GetProperties().Any(p => p.GetIndexParameters().Length == 0 && System.Convert.ToString(p.GetValue(r, null)) == text));
        }

        [Fact]
        public void A_risk_warning_ratio_is_saved_for_its_trading_style()
        {
            RiskLimitGUI ui = TestHost.Get<RiskLimitGUI>("RiskLimitGUI");
            using (TestHost.Show(ui))
            {
                // Only the first risk panel is used; the wait for 80 means its stored value has
                // been loaded before it is changed.
                RiskLimitUI first = Ui.All<RiskLimitUI>(ui).First();
                Ui.Until(() => Ui.Find<SpinEdit>(first, "spWarn").Text == "80");
                Ui.Find<SpinEdit>(first, "spWarn").Text = "85";
                Assert.Equal(new[] { "保存成功。" }, Ui.Dialogs(() => Ui.Click(first, "btSave"), null, 1));
                // The spin box is in percent and the store in fractions, so 85 is expected to be
                // saved as 0.85 for style A.
                Assert.Equal(0.85m, Rows<YgRiskWarnSet>("YgRiskWarnSet", "TradingStyle", "A").Single().WarnValue);
            }
        }

        [Fact]
        public void A_banks_manual_withdraw_switch_is_saved()
        {
            DiscrepancyGoldControlGUI ui = TestHost.Get<DiscrepancyGoldControlGUI>("DiscrepancyGoldControlGUI");
            using (TestHost.Show(ui))
            {
                XtraTabControl tabs = Ui.All<XtraTabControl>(ui).First();
                // The bank's panel is the first control on the tab page tagged C, and that tab is
                // selected so its panel loads.
                DiscrepancyGoldUI bank = (DiscrepancyGoldUI)tabs.TabPages.Cast<XtraTabPage>().Single(p => (string)p.Tag == "C").Controls[0];
                tabs.SelectedTabPage = tabs.TabPages.Cast<XtraTabPage>().Single(p => (string)p.Tag == "C");
                // The stored switch starts as N, so the N box being checked means loading has
                // finished.
                Ui.Until(() => Ui.Find<CheckEdit>(bank, "ckWithdrawN").Checked);
                Ui.Find<CheckEdit>(bank, "ckWithdrawY").Checked = true;
                Assert.Equal(new[] { "保存成功。" }, Ui.Dialogs(() => Ui.Click(bank, "btnSave"), null, 1));
                // Stored returns rows keyed by lower-case field names, so the switch is read as
                // withdrawindicator.
                Assert.Equal("Y", Stored("YmBkCashStatus", "Bank", "C").Single()["withdrawindicator"]);
            }
        }

        [Fact]
        public void A_clients_deposit_and_withdraw_fees_are_added()
        {
            ClientFlowFeeManagerGUI ui = TestHost.Get<ClientFlowFeeManagerGUI>("ClientFlowFeeManagerGUI");
            using (TestHost.Show(ui))
            {
                // The account is set on the account panel directly, so no picker dialog opens.
                Ui.All<AccountUI>(ui).First().setAccount(new Ats.Model.Order.YmAccount { Account = "M001I0100002", AccountName = "李四" });
                Ui.Find<ComboBoxEdit>(ui, "cbBorderType").EditValue = "跨境";
                Ui.Find<ComboBoxEdit>(ui, "cbBank1").EditValue = "工商银行";
                Ui.Find<ComboBoxEdit>(ui, "cbCurrency").EditValue = "USD";
                Ui.Find<CheckEdit>(ui, "CommissionTypeR1").Checked = true;
                Ui.Find<CheckEdit>(ui, "CommissionTypeF2").Checked = true;
                foreach (var v in new[] { new[] { "spCommissionValue1", "0.2" }, new[] { "spMaxCommission1", "20" }, new[] { "spMinCommission1", "2" }, new[] { "spCommissionValue2", "3" }, new[] { "spMaxCommission2", "3" }, new[] { "spMinCommission2", "3" } })
                    Ui.Find<SpinEdit>(ui, v[0]).EditValue = decimal.Parse(v[1]);
                GridControl grid = Ui.Find<GridControl>(ui, "gridControl1");
                List<string> boxes = null;
                // The save runs inside Search so that the dialogs are collected and the grid is
                // then waited on until it shows the account.
                Ui.Search<object>(ui, grid, () => boxes = Ui.Dialogs(() => Ui.Click(ui, "btSave"), null, 1), l => Shows(grid, "M001I0100002"));
                Assert.Equal(new[] { "操作成功！" }, boxes);
                YgCltFlowFee fee = Rows<YgCltFlowFee>("YgCltFlowFee", "Account", "M001I0100002").Single();
                Assert.Equal(new object[] { "I", "Y", "R", 0.002m, "F", 3m }, new object[] { fee.Bank, fee.BorderType, fee.DCommissionType, fee.DCommissionValue, fee.WCommissionType, fee.WCommissionValue });
            }
        }

        [Fact]
        public void A_bank_card_is_added_for_a_client()
        {
            BankPendingGUI ui = TestHost.Get<BankPendingGUI>("BankPendingGUI");
            using (TestHost.Show(ui))
            {
                BankPendingform form = Ui.All<BankPendingform>(ui).Single();
                Ui.Find<TextEdit>(form, "txAccount").Text = "M001I0100002";
                Ui.Find<ComboBoxEdit>(form, "cbBank").EditValue = "建设银行";
                Ui.Find<TextEdit>(form, "txCardNo").Text = "6217000000000002";
                Ui.Find<TextEdit>(form, "txAccountName").Text = "李四";
                Ui.Find<ComboBoxEdit>(form, "cbCcy").EditValue = "CNY";
                Assert.Equal(new[] { "新增成功。" }, Ui.Dialogs(() => Ui.Click(form, "btAdd"), null, 1));
                // The bank picked by name is expected to be stored by its code, CCB.
                Assert.Equal("CCB", Stored("YmPpBankinfo", "CardNo", "6217000000000002").Single()["bankcode"]);
                Assert.True(Shows(Ui.Find<GridControl>(form, "gridControl1"), "6217000000000002"));
            }
        }

        [Fact]
        public void An_archive_filter_added_to_a_group_is_saved()
        {
            ArchiveFiltersGUI ui = TestHost.Get<ArchiveFiltersGUI>("ArchiveFiltersGUI");
            using (TestHost.Show(ui))
            {
                // Loads group ARCH1 and switches to the second tab, where the filters panel lists
                // that group's filters.
                ui.RefreshList("ARCH1");
                XtraTabControl tabs = Ui.All<XtraTabControl>(ui).First();
                tabs.SelectedTabPageIndex = 1;
                AFiltersUI filters = Ui.All<AFiltersUI>(ui).Single();
                Assert.Equal("FG_MAIN", filters.List.Single().FeedGroup);
                // The add button appends a row to the panel's list, so the new filter is the last
                // entry and gets its feed group set there.
                Ui.All<Button>(filters).Single(b => b.Text == "新增").PerformClick();
                filters.List.Last().FeedGroup = "FG_BACKUP";
                Assert.Equal(new[] { "保存成功！" }, Ui.Dialogs(() => Ui.All<Button>(filters).Single(b => b.Text == "保存").PerformClick(), null, 1));
                // Rows are ordered by their seq field, so the saved filters must keep the existing
                // one first and the new one second.
                Assert.Equal(new[] { "FG_MAIN", "FG_BACKUP" }, Stored("DalreTorAFilters", "AfiltersgroupShortname", "ARCH1").OrderBy(r => System.Convert.ToInt32(r["seq"])).Select(r => (string)r["feedgroup"]));
            }
        }

        [Fact]
        public void An_archive_group_deleted_elsewhere_shows_empty_when_picked()
        {
            ArchiveFiltersGUI ui = TestHost.Get<ArchiveFiltersGUI>("ArchiveFiltersGUI");
            // The extra group is inserted before the screen is shown so that it appears in the
            // group list.
            Store.Instance.InsertRow("DalreTorAFiltersGroup", new Dictionary<string, object> { { "Shortname", "ARCH2" }, { "Name", "备用归档" }, { "Location", "SH" } });
            using (TestHost.Show(ui))
            {
                // The group list is the one ListBox whose items are PTabVo values.
                ListBox groups = Ui.All<ListBox>(ui).Single(l => l.Items.Cast<object>().Any(i => i is Brivalin.UI.PTabControl.PTabVo));
                // The group is deleted after the list was loaded, so the list still offers it
                // while the store no longer has it.
                Store.Instance.Delete("DalreTorAFiltersGroup", new Condition().AndCondition("Shortname", "ARCH2"), typeof(Ats.Model.DalreTorAFiltersGroup));
                groups.SelectedItem = groups.Items.Cast<Brivalin.UI.PTabControl.PTabVo>().Single(v => v.ShortName == "ARCH2");
                // Picking the deleted group must leave the name box empty rather than showing
                // stale data or throwing.
                Assert.Equal("", Ui.Find<TextEdit>(ui, "txName").Text);
            }
        }

        [Fact]
        public void A_price_filter_groups_rules_are_shown()
        {
            PermissionFiltersGUI ui = TestHost.Get<PermissionFiltersGUI>("PermissionFiltersGUI");
            using (TestHost.Show(ui))
            {
                ui.RefreshList("PF1");
                Ui.All<XtraTabControl>(ui).First().SelectedTabPageIndex = 1;
                var filters = Ui.All<Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.PFiltersUI>(ui).Single();
                // The rules load after the tab switch, so the test waits until some grid in the
                // panel shows the expected rule text.
                Ui.Until(() => Ui.All<GridControl>(filters).Any(g => Shows(g, "美元即期")));
                Assert.Contains(Ui.All<GridControl>(filters), g => Shows(g, "美元即期"));
            }
        }

        [Fact]
        public void A_price_modifier_groups_spreads_are_shown()
        {
            ModifiersControl ui = TestHost.Get<ModifiersControl>("ModifiersControl");
            using (TestHost.Show(ui))
            {
                ModifiersGUI prices = Ui.All<ModifiersGUI>(ui).First();
                // Loads modifier group MODB1 and shows its second tab, whose first grid lists the
                // spreads.
                prices.RefreshList("MODB1");
                Ui.All<XtraTabControl>(prices).First().SelectedTabPageIndex = 1;
                GridControl grid = Ui.All<GridControl>(Ui.All<Brivalin.Dalretor.Plugin.DataManager.Modifiers.Modifier.MModifierUI>(prices).Single()).First();
                Ui.Until(() => Shows(grid, "XAUUSD"));
                Assert.True(Shows(grid, "XAUUSD"));
            }
        }
    }
}
