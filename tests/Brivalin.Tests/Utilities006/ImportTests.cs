/*
 * Drives the Excel import handlers for guide rates and for spot, forward, structure and option
 * deals without a workbook. Each test builds an in-memory DataSet shaped like one read sheet, runs
 * the handler's header or row checks, then its store step, and reads back what landed in the
 * shared store. TestHost.Start, also called through TestHost.Get, puts the store back to its
 * starting rows first, so each RowsOf(...).Single() sees only the rows that test wrote. The
 * handlers are called in a fixed order: GetColumns or CheckData comes before ExportDB on the same
 * DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ats.Model.DataManager.MarketData;
using Ats.Server;
using Brivalin.Plugin.Quariro.Utilities.DataInterface;
using Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelBERatesImport;
using Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport;
using Xunit;

namespace Brivalin.Tests.Utilities006
{
    /// <summary>006's guide-rate import, fed the sheet table the OLE DB provider reads from the Excel file.</summary>
    public class ImportTests
    {
        [Fact]
        public void The_guide_rates_of_a_year_sheet_are_stored()
        {
            // Resets the store, so the HrGuideRate lookup below finds only this import's row.
            TestHost.Start();
            // Only the third row holds rates. The title and unit rows come first, and the asserts
            // expect a single stored row with year 2024. That year appears only in the title text,
            // since no column holds a year.
            DataSet sheet = Sheet(new[] { "货币对", "第一季度", "第二季度", "第三季度", "第四季度", "年度平均" },
                new object[] { "2024年指导汇率", "", "", "", "", "" },
                new object[] { "单位", "", "", "", "", "" },
                new object[] { "USD/CNY", "7.10", "7.12", "7.15", "7.18", "7.1375" });
            ImportGuideRateHdl handler = new ImportGuideRateHdl();
            // GetColumns checks the headers against the template. CheckData and ExportDB then run
            // on the same DataSet.
            Assert.True(handler.GetColumns(sheet));
            handler.CheckData(sheet);
            Assert.True(handler.ExportDB(sheet));
            var row = Store.Instance.RowsOf("HrGuideRate", null).Single();
            Assert.Equal("2024", row["year"]);
            Assert.Equal("USD/CNY", row["pair"]);
            // Converted to decimal, so the comparison does not hang on the numeric type the store
            // hands back.
            Assert.Equal(7.1375m, Convert.ToDecimal(row["yearavg"]));
        }

        [Fact]
        public void Updating_or_deleting_one_years_guide_rate_leaves_the_pairs_other_years()
        {
            // Get resets the store and returns the service the container builds under that id.
            IHrGuideRateBLLService service = TestHost.Get<IHrGuideRateBLLService>("IHrGuideRateBLLService");
            service.Insert_HrGuideRate(new HrGuideRate { Year = "2023", Pair = "USD/CNY", Yearavg = 6.9m });
            service.Insert_HrGuideRate(new HrGuideRate { Year = "2024", Pair = "USD/CNY", Yearavg = 7.1m });
            // The update is found by year and pair, so only the 2024 row changes and 2023 keeps
            // 6.9 below.
            Assert.True(service.Update_HrGuideRate(new HrGuideRate { Year = "2024", Pair = "USD/CNY", Yearavg = 7.2m }));
            Assert.Equal(6.9m, service.SelectHrGuideRate(new List<string> { "2023" }, null).Single().Yearavg);
            // Deleting with only year and pair set removes the 2024 row, so a select with no
            // filters returns 2023 alone.
            Assert.True(service.Delete_HrGuideRate(new HrGuideRate { Year = "2024", Pair = "USD/CNY" }));
            Assert.Equal(new[] { "2023" }, service.SelectHrGuideRate(null, null).Select(r => r.Year));
        }

        [Fact]
        public void A_sheet_without_the_template_columns_is_refused()
        {
            TestHost.Start();
            // Only two of the six guide-rate headers are present, so GetColumns refuses the sheet
            // before any row is looked at.
            DataSet sheet = Sheet(new[] { "货币对", "第一季度" }, new object[] { "2024年", "" });
            Assert.False(new ImportGuideRateHdl().GetColumns(sheet));
        }

        [Fact]
        public void A_spot_deal_sheet_is_checked_and_stored()
        {
            TestHost.Start();
            // The 信息 cell is passed as the failure text because the handlers write their check
            // messages there, which the structure test below asserts on.
            DataSet sheet = Sheet(new[] { "外部编号", "交易对手", "业务单元", "交易日期", "交易类型", "交易状态", "货币对", "对客即期价格",
                    "货币一交易量", "货币二交易量", "起息日", "备注1", "备注2", "即期价格", "即期点差", "ID", "是否豁免", "交易员", "交易目的",
                    "交易来源", "成本价格", "交易性质", "交易模式", "检查", "信息", "结售汇" },
                new object[] { "X1", "BOCSH", "FXSH", "20240102", "SPOT", "V", "USD/CNY", "7.1", "1000000", "-7100000", "20240103", "", "",
                    "7.1", "0", "1", "", "trader1", "", "", "", "", "", "", "", "" });
            SpotImportHdl handler = new SpotImportHdl();
            Assert.True(handler.CheckData(sheet), Convert.ToString(sheet.Tables[0].Rows[0]["信息"]));
            Assert.True(handler.ExportDB(sheet));
            var row = Store.Instance.RowsOf("Spotdeals", null).Single();
            Assert.Equal("BOCSH", row["customer"]);
            // The assert expects amount2 to come back as the sheet's signed text, not as a number.
            Assert.Equal("-7100000", row["amount2"]);
        }

        [Fact]
        public void A_forward_deal_sheet_is_checked_and_stored()
        {
            TestHost.Start();
            // ForwardSheet builds one forward row whose client spot is the given text; every other
            // cell is fixed.
            DataSet sheet = ForwardSheet("7.1");
            ForwardImportHdl handler = new ForwardImportHdl();
            Assert.True(handler.CheckData(sheet), Convert.ToString(sheet.Tables[0].Rows[0]["信息"]));
            Assert.True(handler.ExportDB(sheet));
            var row = Store.Instance.RowsOf("Forwarddeals", null).Single();
            // The maturity date and the forward rate are expected back as the sheet's texts.
            Assert.Equal("20240404", row["maturitydate"]);
            Assert.Equal("7.15", row["fwdrate"]);
        }

        [Fact]
        public void A_forward_deal_whose_client_spot_has_trailing_zeros_passes_the_check()
        {
            TestHost.Start();
            // 7.10 differs from the 7.1 in 即期价格 only as text. The test expects the check to pass,
            // so the two must be compared as numbers.
            DataSet sheet = ForwardSheet("7.10");
            Assert.True(new ForwardImportHdl().CheckData(sheet), Convert.ToString(sheet.Tables[0].Rows[0]["信息"]));
        }

        [Fact]
        public void A_structure_row_with_a_frequency_but_no_dates_is_refused_with_a_message()
        {
            TestHost.Start();
            // The row has Daily in 周期 but empty 开始日期 and 结束日期. CheckData is expected to return
            // false and to name 周期 in the row's 信息 cell.
            DataSet sheet = Sheet(new[] { "交易来源", "交易目的", "外部编号", "交易对手", "业务单元", "交易日期", "产品结构", "交易员", "交易状态", "标的",
                    "即期价格", "交易方向", "期权费结算日期", "周期", "开始日期", "结束日期", "执行价格", "下限汇率", "上限汇率", "低利率", "中利率", "高利率",
                    "本金", "期权费币种", "期权费金额", "备注1", "备注2", "行权日期", "检查", "信息", "结售汇" },
                new object[] { "", "", "S1", "BOCSH", "FXSH", "20240102", "RangeAccrual", "trader1", "V", "USD/CNY", "7.1", "Buy", "20240104",
                    "Daily", "", "", "", "7.0", "7.2", "0.01", "", "0.08", "1000000", "USD", "100", "", "", "20240402", "", "", "" });
            Assert.False(new StructureImportHdl().CheckData(sheet));
            Assert.Contains("周期", Convert.ToString(sheet.Tables[0].Rows[0]["信息"]));
        }

        [Fact]
        public void An_option_deal_is_stored_with_the_code_of_its_deal_purpose()
        {
            TestHost.Start();
            // The row's 交易目的 is 代客买入. The assert expects the store to hold the code 002 in tag6
            // rather than the text.
            DataSet sheet = OptionSheet("15:00");
            FxOptionImportHdl handler = new FxOptionImportHdl();
            Assert.True(handler.CheckData(sheet), Convert.ToString(sheet.Tables[0].Rows[0]["信息"]));
            Assert.True(handler.ExportDB(sheet));
            Assert.Equal("002", Store.Instance.RowsOf("Fxoptionsdeals", null).Single()["tag6"]);
        }

        [Fact]
        public void An_option_deal_with_a_blank_or_short_cut_off_time_is_checked_and_stored()
        {
            TestHost.Start();
            // A blank cut-off and a single-digit hour each go through check and store. The final
            // assert expects both back as entered, in insert order.
            foreach (string cutOff in new[] { "", "9:30" })
            {
                DataSet sheet = OptionSheet(cutOff);
                FxOptionImportHdl handler = new FxOptionImportHdl();
                Assert.True(handler.CheckData(sheet), Convert.ToString(sheet.Tables[0].Rows[0]["信息"]));
                Assert.True(handler.ExportDB(sheet));
            }
            Assert.Equal(new[] { "", "9:30" }, Store.Instance.RowsOf("Fxoptionsdeals", null).Select(r => Convert.ToString(r["cutofftime"])));
        }

        /// <summary>
        /// One vanilla call row with the given 行权截止时间; all other cells are fixed.
        /// </summary>
        static DataSet OptionSheet(string cutOff)
        {
            return Sheet(new[] { "外部编号", "Delta交换交易号", "交易对手", "业务单元", "交易类型", "交易日期", "交易方向", "期权类型", "定价类型", "交易员",
                    "交易状态", "货币对", "即期价格", "行权价格", "货币一交易量", "货币二交易量", "行权日期", "期权费结算日", "交割日期", "期权费币种", "期权费类型",
                    "期权费率(%)", "期权费金额", "参考市场", "参考报价", "行权截止时间", "时区", "交割方式", "行权类型", "即期交易号", "交易目的", "交易来源", "交易模式",
                    "检查", "信息", "结售汇" },
                new object[] { "O1", "", "BOCSH", "FXSH", "FXOption", "20240102", "Buy", "Call", "VANILLA", "trader1", "V", "USD/CNY", "7.1", "7.2",
                    "1000000", "7200000", "20240402", "20240104", "20240404", "USD", "Percent", "1.5", "15000", "", "", cutOff, "Beijing", "Full Amount",
                    "European", "", "代客买入", "", "", "", "", "" });
        }

        /// <summary>
        /// One forward row whose 客户即期价格 cell is the given text.
        /// </summary>
        static DataSet ForwardSheet(string clientSpot)
        {
            return Sheet(new[] { "外部编号", "交易对手", "业务单元", "交易日期", "交易类型", "交易状态", "货币对", "对客远期汇率", "货币一交易量",
                    "货币二交易量", "起息日", "到期日期", "备注1", "备注2", "是否豁免", "即期价格", "远期点", "ID", "远期成交价格", "远期点差", "交易员", "定息日",
                    "定息货币", "交易目的", "交易来源", "即期点差", "客户即期价格", "成本价格", "交易性质", "交易模式", "检查", "信息", "结售汇" },
                new object[] { "F1", "BOCSH", "FXSH", "20240102", "FWD", "V", "USD/CNY", "7.15", "1000000", "-7150000", "20240104", "20240404", "", "",
                    "", "7.1", "500", "1", "7.15", "0", "trader1", "", "", "", "", "0", clientSpot, "", "", "", "", "", "" });
        }

        /// <summary>
        /// Gives the handlers the shape the OLE DB read of a workbook produces: a DataSet with one
        /// table named after the sheet plus a dollar sign. The columns are string columns named by
        /// the headers, and there is one row per array, in order. A shorter array leaves the
        /// remaining cells DBNull; a longer one makes Rows.Add throw.
        /// </summary>
        static DataSet Sheet(string[] columns, params object[][] rows)
        {
            DataTable table = new DataTable("Sheet1$");
            foreach (string c in columns) table.Columns.Add(c);
            foreach (object[] r in rows) table.Rows.Add(r);
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }
    }
}
