/*
 * These tests check the rules and error paths of the data-manager screens and services, each
 * against a shared in-memory Store. Each test starts or resolves the host through TestHost, adds
 * its own rows with Hold, and works a service from SpringHelper or a screen through the Ui
 * helpers. It then reads the stored rows back with the statically imported Rows helper. Hold loads
 * rows on top of the starting data, so every expected count and id assumes those starting rows as
 * well.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.DAL.Interface.Report;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Report;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.Common.Core;
using Brivalin.YG.Plugin.DataManager.AnnouncementManager;
using Brivalin.YG.Plugin.DataManager.AuditQuery;
using Brivalin.YG.Plugin.DataManager.ClientManage;
using Brivalin.YG.Plugin.DataManager.DayOff;
using Brivalin.YG.Plugin.DataManager.FlowFee;
using Brivalin.YG.Plugin.DataManager.LoginControl.LoginSetManager;
using Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor;
using Brivalin.YG.Plugin.DataManager.ProductManage;
using Brivalin.YG.Plugin.DataManager.QuotaUseDetails;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Brivalin.UI.PageControl;
using Xunit;
using static Brivalin.Tests.DataManager001.DataManager001JobTests;

namespace Brivalin.Tests.DataManager001
{
    /// <summary>The rules and error paths 001's jobs rest on, and the services other parts call.</summary>
    public class DataManager001RuleTests
    {
        [Fact]
        public void The_services_callers_use_work_on_the_stored_rows()
        {
            TestHost.Start();
            // the used-margin service is wired by the naming convention
            SpringHelper.GetObject<IYgUsedmarginDALServer>("IYgUsedmarginDALServer").Insert(new YgUsedmargin { Execid = "E1", UsedMargin = 100m });
            // The count passes only if the inserted row is the only row this table condition
            // matches.
            Assert.Equal(1, SpringHelper.GetObject<IYgUsedmarginBLLService>("IYgUsedmarginBLLService").SelectYgUsedmarginPlusCount(new Condition { TableName = "YgUsedmargin" }));

            // the audit log is filtered on its columns
            var audit = SpringHelper.GetObject<IYmAuditLogDALServer>("IYmAuditLogDALServer");
            audit.Insert(new YmAuditLog { ParentCode = "M001", TradeDate = "20240102", ClosedBy = "admin", OperateResult = "S", OperateTime = "20240102 09:00:00", ModuleShortname = "ValidationServer" });
            audit.Insert(new YmAuditLog { ParentCode = "M001", TradeDate = "20240102", ClosedBy = "m001admin", OperateResult = "F", OperateTime = "20240102 10:00:00", ModuleShortname = "ValidationServer" });
            // Both rows share the parent code and a trade date inside the range, so only the
            // ClosedBy filter tells them apart; Single fails if both come back.
            List<YmAuditLog> logs = SpringHelper.GetObject<IAuditQueryBLLService>("IAuditQueryBLLService").SelectYmAuditLogs(new List<string> { "M001" }, "20240101", "20240131", "m001admin", "", 10, 1);
            Assert.Equal("F", logs.Single().OperateResult);

            // a forced logout of an institution ends its sessions only
            Assert.True(SpringHelper.GetObject<IYmLoginSetBLLService>("IYmLoginSetBLLService").ForceLogout2("3", new List<string> { "M001I01" }));
            // Exactly S0002 must remain in the stored sessions after the logout; any other
            // surviving session fails the test.
            Assert.Equal(new[] { "S0002" }, Rows<Usersessioncontrol>("Usersessioncontrol").Select(s => s.SessionId));
        }

        [Fact]
        public void A_deleted_fee_row_leaves_its_banks_other_rows()
        {
            TestHost.Start();
            // Two fee rows of the same bank, currency and border type, differing only in
            // ClientType.
            Hold("<YgFlowFee Bank=\"C\" Ccy=\"CNY\" BorderType=\"L\" ClientType=\"N\" />", "<YgFlowFee Bank=\"C\" Ccy=\"CNY\" BorderType=\"L\" ClientType=\"G\" />");
            // The service is built by hand, with its DAL property taken from the container.
            var fees = new FlowFeeBLLService { IYgFlowFeeDALServer = SpringHelper.GetObject<IYgFlowFeeDALServer>("IYgFlowFeeDALServer") };
            // The client-type query must return exactly one row, and that row is deleted.
            Assert.True(fees.Delete_YgFlowFee(fees.selectFlowFeeClientI().Single()));
            // Only the N row may remain, so a delete matching on bank, currency and border type
            // alone would remove both rows and fail.
            Assert.Equal(new[] { "N" }, fees.SelectYgFlowFee().Select(f => f.ClientType));
        }

        [Fact]
        public void A_new_holiday_picked_start_first_gets_an_id_and_reopens_with_its_times()
        {
            SetDayOffUI add = TestHost.Get<SetDayOffUI>("SetDayOffUI");
            using (add)
            {
                // Showing and pumping messages lets the form's pending load handling run before
                // its editors are filled.
                add.Show();
                Application.DoEvents();
                // the start time is picked while the end time is still empty
                Ui.Find<TimeEdit>(add, "starttimeEd").EditValue = "09:00:00";
                Ui.Find<TimeEdit>(add, "endtimeEd").EditValue = "15:00:00";
                Ui.Find<DateEdit>(add, "HolidayDE").Text = "2024/05/02";
                Ui.Click(add, "OKButton");
                Assert.Equal(DialogResult.OK, add.DialogResult);
            }
            // The date typed as 2024/05/02 is looked up in its stored yyyyMMdd form.
            YmCalender stored = Rows<YmCalender>("YmCalender", "Holiday", "20240502").Single();
            Assert.Equal("2", stored.CalenderId);

            // A second instance is given the stored id before Show, so it opens on that row.
            SetDayOffUI edit = SpringHelper.GetObject<SetDayOffUI>("SetDayOffUI");
            edit.Id = stored.CalenderId;
            using (edit)
            {
                edit.Show();
                Application.DoEvents();
                Assert.Equal("2024/05/02", Ui.Find<DateEdit>(edit, "HolidayDE").Text);
                // Both times must come back exactly as entered, which shows the start time was
                // kept even though it was picked while the end time was empty.
                Assert.Equal(new[] { "09:00:00", "15:00:00" }, new[] { Ui.Find<TimeEdit>(edit, "starttimeEd").EditValue.ToString(), Ui.Find<TimeEdit>(edit, "endtimeEd").EditValue.ToString() });
            }
        }

        [Fact]
        public void A_yearly_holiday_stored_padded_opens_for_editing()
        {
            SetDayOffUI edit = TestHost.Get<SetDayOffUI>("SetDayOffUI");
            // the yearly column holds MMdd padded with four spaces, as the clash check looks it up
            Hold("<YmCalender CalenderId=\"3\" Holiday=\"0501    \" IsEveryyear=\"Y\" Symbol=\"All\" TimeFrom=\"00:00:00\" TimeTo=\"23:59:59\" Enable=\"Y\" Comments=\"劳动节\" />");
            edit.Id = "3";
            using (edit)
            {
                edit.Show();
                Application.DoEvents();
                // Only the month and day are checked, because the stored yearly value carries no
                // year.
                Assert.EndsWith("05/01", Ui.Find<DateEdit>(edit, "HolidayDE").Text);
                Ui.Click(edit, "OKButton");
                Assert.Equal(DialogResult.OK, edit.DialogResult);
            }
            // After saving, the holiday is read back as "0501", without the padding it was loaded
            // with.
            Assert.Equal("0501", Rows<YmCalender>("YmCalender", "CalenderId", "3").Single().Holiday);
        }

        [Fact]
        public void The_next_page_of_online_sessions_keeps_the_chosen_account()
        {
            OnlineMonitorGUI ui = TestHost.Get<OnlineMonitorGUI>("OnlineMonitorGUI");
            // 205 more sessions under M001I01 and 45 under M001: two pages under M001I01
            Hold(Enumerable.Range(1, 250).Select(i => string.Format("<Usersessioncontrol SessionId=\"F{0:000}\" UserShortname=\"U{0:000}\" Inf1=\"{1}|B|SH|1.0|PC\" HostIp=\"127.0.0.1\" LocationShortname=\"IXRIDEX\" />", i, i <= 205 ? "M001I01" : "M001")).ToArray());
            using (TestHost.Show(ui))
            {
                GridControl grid = Ui.Find<GridControl>(ui, "gridControl1");
                // The account picker opened by btSuper is handled by choosing M001I01 before the
                // search.
                Ui.Dialogs(() => Ui.Press(Ui.Find<ButtonEdit>(ui, "btSuper")), f => PickAccount(f, "M001I01"));
                // The first page holds 200 rows.
                Assert.Equal(200, Ui.Search<List<DisplayPo>>(ui, grid, () => Ui.Click(ui, "btSearch")).Count);
                Ui.All<Button>(Ui.Find<PageControl>(ui, "pageControl1")).Single(b => b.Text == ">").PerformClick();
                // With 206 sessions under the account, 200 on page one leaves 6 for page two, F200
                // to F205; the M001 sessions appearing here would mean the filter was lost on
                // paging.
                Assert.Equal(new[] { "F200", "F201", "F202", "F203", "F204", "F205" }, ((List<DisplayPo>)grid.DataSource).Select(p => p.SessionId));
            }
        }

        /// <summary>Rows the server holds besides its starting rows (elements as in rows.xml).</summary>
        static void Hold(params string[] rows)
        {
            // Rows are wrapped in a Rows element and passed to the Store through a temporary file,
            // which is deleted once loaded.
            string path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(path, "<Rows>" + string.Join("", rows) + "</Rows>");
            Store.Instance.Load(path);
            System.IO.File.Delete(path);
        }

        [Fact]
        public void An_announcement_search_without_a_publisher_type_lists_every_type()
        {
            AnnouncementManagerGUI ui = TestHost.Get<AnnouncementManagerGUI>("AnnouncementManagerGUI");
            using (TestHost.Show(ui))
            {
                GridControl grid = Ui.Find<GridControl>(ui, "gridControl1");
                // Waiting for the first fill means Search's new-list check cannot take that
                // initial list as the search result.
                Ui.Until(() => grid.DataSource != null);
                ui.GetDtSearchDate.EditValue = new System.DateTime(2024, 1, 2);
                ui.GetDtSearchDate2.EditValue = new System.DateTime(2024, 1, 2);
                // Two announcements fall on this day when no publisher type is chosen.
                Assert.Equal(2, Ui.Search<List<ExportPo>>(ui, grid, () => Ui.Click(ui, "btSearch")).Count);
                ui.GetJigouu.EditValue = "交易中心";
                // With this publisher type set, neither announcement matches.
                Assert.Empty(Ui.Search<List<ExportPo>>(ui, grid, () => Ui.Click(ui, "btSearch")));
            }
        }

        [Fact]
        public void A_product_code_already_in_its_group_and_style_is_refused()
        {
            ProductManageGUI ui = TestHost.Get<ProductManageGUI>("ProductManageGUI");
            using (TestHost.Show(ui))
            {
                // The handler runs once for each modal form; the final argument makes Dialogs wait
                // for one message box.
                List<string> boxes = Ui.Dialogs(() => Ui.Bar(Ui.All<ProductDetail>(ui).Single(), "btAdd").PerformClick(), f =>
                {
                    // The trading-time dialog is accepted with its labelled button.
                    if (f is Tradetime)
                    {
                        Ui.All<SimpleButton>(f).Single(b => b.Text == "确定").PerformClick();
                        return true;
                    }
                    // Any other form is left to Dialogs, which closes it with OK.
                    if (!(f is AddProduct)) return false;
                    FillProduct(f, "XAUUSD", "伦敦金");
                    Ui.Click(f, "simpleButton1");
                    // The form is disabled while the refusal runs; once usable again, it is
                    // cancelled rather than saved.
                    Ui.Until(() => f.Visible && f.Enabled);
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }, 1);
                // Exactly one box is expected, carrying the duplicate-code refusal.
                Assert.Equal(new[] { "同一交易模式，产品分类下，产品代码不能重复！" }, boxes);
                // XAUUSD is still stored once, so the refused product was not added.
                Assert.Single(Rows<YgSymbol>("YgSymbol", "Symbol", "XAUUSD"));
            }
        }

        [Fact]
        public void A_product_added_after_the_highest_id_was_retired_gets_a_new_id()
        {
            ProductManageGUI ui = TestHost.Get<ProductManageGUI>("ProductManageGUI");
            // A retired product holds id 4, the highest id.
            Hold("<YgSymbol SymbolId=\"4\" AuditCurrent=\"N\" Symbol=\"XPDUSD\" SymbolCn=\"伦敦钯金\" TradingStyle=\"A\" SymbolGroupId=\"1\" OfrGrpgId=\"1\" Sorting=\"4\" DelistTime=\"20240101\" />");
            using (TestHost.Show(ui))
            {
                Ui.Dialogs(() => Ui.Bar(Ui.All<ProductDetail>(ui).Single(), "btAdd").PerformClick(), f =>
                {
                    if (f is Tradetime)
                    {
                        // Trading hours for the first weekday are filled in before confirming.
                        Ui.Find<TextEdit>(f, "teDay0").Text = "09:00-12:00,13:00-17:00";
                        Ui.All<SimpleButton>(f).Single(b => b.Text == "确定").PerformClick();
                        return true;
                    }
                    if (!(f is AddProduct)) return false;
                    FillProduct(f, "XPTUSD", "伦敦铂金");
                    Ui.Click(f, "simpleButton1");
                    return true;
                }, 1);
                // The new product gets 5, one past the retired id 4, so a retired id is not
                // reused.
                Assert.Equal(5m, Rows<YgSymbol>("YgSymbol", "Symbol", "XPTUSD").Single().SymbolId);
            }
        }

        [Fact]
        public void A_clients_login_password_is_changed_on_its_ATS_user()
        {
            IYmClientBLLService service = TestHost.Get<IYmClientBLLService>("IYmClientBLLService");
            // The update targets the ATS user whose shortname is the client's login.
            Assert.True(service.Update_AtsUserPwd(new Ats.Model.ATSUser { Shortname = "M001I0100001", Password = "New12345" }));
            // The stored ATS user row holds the password exactly as passed.
            Assert.Equal("New12345", Rows<Ats.Model.ATSUser>("ATSUser", "Shortname", "M001I0100001").Single().Password);
        }
    }
}
