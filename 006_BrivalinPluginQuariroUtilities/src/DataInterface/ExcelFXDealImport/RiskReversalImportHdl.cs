/*
 * Imports one Excel sheet of risk reversal trades, validates each row and submits the valid ones
 * in batches to a contract service. ImportDataSource loads the sheet into a DataSet, drops blank
 * rows, numbers the rest and adds the status columns. CheckData then validates every row, builds
 * one StContract per row from the JSON template and keeps them in the shared StContractList.
 * ExportDB, whole or by index range, sends that list through BatchInsert in pages and clears it
 * afterwards, so CheckData must run before any export or GetData call.
 */
using Ats.Foundation.Message;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Brivalin.Common.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Common;
using Ats.Pingo.BaseServer;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport
{
    /// <summary>
    /// 风险逆转
    /// </summary>
    public class RiskReversalImportHdl : IImportPlugin
    {
        private Dictionary<string, string> _DataNames; // 列头中英对照字典
        /// <summary>
        /// Maps a column header to the CheckObj used to validate that column; CheckData fills each
        /// entry's Index with the column's position before any row is checked.
        /// </summary>
        private Dictionary<string, CheckObj> _CheckDic = null;
        /// <summary>
        /// Validation helper, created anew on every CheckData call and also used there for the
        /// business unit against counterparty check.
        /// </summary>
        private CheckDataClass checkData = null;
        /// <summary>
        /// Contracts built by the last CheckData call. ExportDB and GetData read this list, and it
        /// is cleared at the start of CheckData and after an export finishes.
        /// </summary>
        private List<StContract> StContractList = new List<StContract>();
        /// <summary>
        /// JSON template for a contract with one strip holding two option legs. It is deserialized
        /// again for every row, so each row gets its own object, and CheckData relies on this shape
        /// when it writes to Strips[0] and fxoptionsdealsList[0] and [1].
        /// </summary>
        string msg = "{\"ContractId\":0,\"DealId\":0,\"TemplateId\":\"Risk Reversal\",\"Instrument\":\"Risk Reversal\",\"Counterparty\":\"CPTY01\",\"Folder\":\"DEMO2-SALES-trader3\",\"Pair\":\"USD/CNY\",\"SpotPrice\":7.2422,\"Direction\":\"B\",\"TradeDate\":\"20240614\",\"SettlementDate\":\"20240718\",\"SettlementMode\":\"F\",\"Frequency\":\"Monthly\",\"NumberFixings\":1,\"FirstExpiryDate\":\"20240716\",\"LastExpiryDate\":\"20240716\",\"NotionalAmount\":1000.00,\"NotionalCcy\":\"USD\",\"Leverage\":\"1\",\"PremiumType\":\"C\",\"PremiumAmount\":0,\"PremiumAmountCcy\":\"USD\",\"PremiumDate\":\"20240618\",\"Info1\":\"555\",\"Val1\":6.1111,\"Val2\":6.2222,\"Val3\":0,\"Val4\":0,\"Val5\":0,\"Val6\":0,\"Val7\":0,\"Val8\":0,\"Val9\":0,\"Val10\":1000.00,\"Val11\":0,\"Val12\":0,\"Val13\":0,\"Val14\":0,\"Val15\":0,\"Val16\":0,\"Val17\":0,\"Val18\":0,\"Val19\":0,\"Val20\":0,\"Mapping\":\"Info1=ReferenceRate,Val1=UpBarrier,Val2=DownBarrier,Info4=Dealstrategy\",\"UserName\":\"demo_user@ENTITY01\",\"Location\":\"ENTITY01\",\"OverView_Amount2Cur1\":0,\"OverView_Amount2Cur2\":0,\"OverView_Points\":0,\"OverView_FarMargin\":0,\"OverView_MatDate\":\"\",\"Strips\":[{\"DealId\":0,\"LiquidationDate\":\"20240711\",\"StripNum\":1,\"ExpiryDate\":\"20240715\",\"SettlementDate\":\"20240815\",\"fxoptionsdealsList\":[{\"Tradingmode\":\"\",\"Ccy1Precision\":0,\"Ccy2Precision\":0,\"FxoptionsdealsId\":0,\"Dealstatus\":\"V\",\"Inputmode\":\"C\",\"Tradedate\":\"20240614\",\"Typeofevent\":\"N\",\"Dealtype\":\"S\",\"Maturitydate\":\"20240715\",\"Deliverydate\":\"20240815\",\"Notionalamount1\":1000.00,\"Premiumamount1\":0,\"Notionalamount2\":6111.100000,\"Pricingtype\":\"VANILLA\",\"Optiontype\":\"P\",\"Exercicetype\":\"E\",\"Strike\":6.1111,\"Spotrate\":7.2402,\"Premiumtype\":\"C\",\"Premiumpayment\":\"1\",\"Liquidationdate\":\"20240618\",\"FxoptionsdealsIdMaster\":0,\"UserLast\":\"demo_user@ENTITY01\",\"Folder\":\"DEMO2-SALES-trader3\",\"Pair\":\"USD/CNY\",\"Typeofinstr\":\"FXOption\",\"Customer\":\"CPTY01\",\"UserName\":\"demo_user@ENTITY01\",\"Location\":\"ENTITY01\",\"Captureamount\":\"1\",\"Tag0\":\"S\",\"Tag7\":\"true\",\"Inf0\":\"DC\",\"Val4\":1,\"Val5\":1,\"Branchname\":\"DEMO2\",\"OverView_Strike\":6.1111,\"OverView_PremiumDate\":\"20240618\",\"OverView_PremiumAmt\":0,\"OverView_ExpireDate\":\"20240618\",\"OverView_DeliveryDate\":\"20240815\",\"OverView_Amount2Cur1\":1000.00,\"OverView_Amount2Cur2\":6111.100000,\"OverView_Points\":0,\"OverView_FarMargin\":0,\"OverView_MatDate\":\"20240715\",\"CCY1_Nodecimal\":2,\"CCY2_Nodecimal\":2,\"OverView_DealId\":\"VAL_CAP_FXOption :\",\"OverView_TypeOfEvent\":\"无\",\"OverView_Pair\":\"USD/CNY\",\"OverView_SpotMargin\":0,\"OverView_Cpty\":\"CPTY01\",\"OverViewType\":\"None\",\"Currency\":\"\",\"Amount1\":1000.00,\"_userName\":\"demo_user@ENTITY01\",\"Pair\":\"USD/CNY\",\"SpotRate\":7.2402,\"DealsObjectType\":\"FxOptionsDealsObject\",\"isInternal\":false,\"DealStatus\":\"V\",\"InputMode\":\"C\",\"TradeDate\":\"20240614\",\"TypeOfEvent\":\"N\",\"Folder\":\"DEMO2-SALES-trader3\",\"TypeOfInstr\":\"FXOption\",\"Customer\":\"CPTY01\",\"ExpireDate\":\"20240715\",\"PremiumDate\":\"20240618\",\"User_Name\":\"demo_user@ENTITY01\",\"User_Last\":\"demo_user@ENTITY01\",\"Location\":\"ENTITY01\",\"DataSource\":\"\",\"Tag1\":\"\",\"Tag4\":\"\",\"Tag5\":\"\",\"Tag6\":\"\",\"Netschema\":\"\",\"Settlementmethod\":\"\",\"Settlementcenter\":\"\",\"Relegation\":\"\",\"GroupNumber\":0,\"BranchName\":\"DEMO2\",\"isCheckValueDate\":false,\"isCheckMaturityDate\":false,},{\"Tradingmode\":\"\",\"Ccy1Precision\":0,\"Ccy2Precision\":0,\"FxoptionsdealsId\":0,\"Dealstatus\":\"V\",\"Inputmode\":\"C\",\"Tradedate\":\"20240614\",\"Typeofevent\":\"N\",\"Dealtype\":\"B\",\"Maturitydate\":\"20240715\",\"Deliverydate\":\"20240815\",\"Notionalamount1\":1000.00,\"Premiumamount1\":0,\"Notionalamount2\":6222.200000,\"Pricingtype\":\"VANILLA\",\"Optiontype\":\"C\",\"Exercicetype\":\"E\",\"Strike\":6.2222,\"Spotrate\":7.2422,\"Premiumtype\":\"C\",\"Premiumpayment\":\"1\",\"Liquidationdate\":\"20240618\",\"FxoptionsdealsIdMaster\":0,\"UserLast\":\"demo_user@ENTITY01\",\"Folder\":\"DEMO2-SALES-trader3\",\"Pair\":\"USD/CNY\",\"Typeofinstr\":\"FXOption\",\"Customer\":\"CPTY01\",\"UserName\":\"demo_user@ENTITY01\",\"Location\":\"ENTITY01\",\"Captureamount\":\"1\",\"Tag0\":\"S\",\"Tag7\":\"true\",\"Inf0\":\"DC\",\"Val4\":1,\"Val5\":2,\"Branchname\":\"DEMO2\",\"OverView_Strike\":6.2222,\"OverView_PremiumDate\":\"20240618\",\"OverView_PremiumAmt\":0,\"OverView_ExpireDate\":\"20240618\",\"OverView_DeliveryDate\":\"20240815\",\"OverView_Amount2Cur1\":1000.00,\"OverView_Amount2Cur2\":6222.200000,\"OverView_Points\":0,\"OverView_FarMargin\":0,\"OverView_MatDate\":\"20240715\",\"CCY1_Nodecimal\":2,\"CCY2_Nodecimal\":2,\"OverView_DealId\":\"VAL_CAP_FXOption :\",\"OverView_TypeOfEvent\":\"无\",\"OverView_Pair\":\"USD/CNY\",\"OverView_SpotMargin\":0,\"OverView_Cpty\":\"CPTY01\",\"OverViewType\":\"None\",\"Currency\":\"\",\"Amount1\":1000.00,\"_userName\":\"demo_user@ENTITY01\",\"Pair\":\"USD/CNY\",\"SpotRate\":7.2422,\"DealsObjectType\":\"FxOptionsDealsObject\",\"isInternal\":false,\"DealStatus\":\"V\",\"InputMode\":\"C\",\"TradeDate\":\"20240614\",\"TypeOfEvent\":\"N\",\"Folder\":\"DEMO2-SALES-trader3\",\"TypeOfInstr\":\"FXOption\",\"Customer\":\"CPTY01\",\"ExpireDate\":\"20240715\",\"PremiumDate\":\"20240618\",\"User_Name\":\"demo_user@ENTITY01\",\"User_Last\":\"demo_user@ENTITY01\",\"Location\":\"ENTITY01\",\"DataSource\":\"\",\"Tag1\":\"\",\"Tag4\":\"\",\"Tag5\":\"\",\"Tag6\":\"\",\"Netschema\":\"\",\"Settlementmethod\":\"\",\"Settlementcenter\":\"\",\"Relegation\":\"\",\"GroupNumber\":0,\"BranchName\":\"DEMO2\",\"isCheckValueDate\":false,\"isCheckMaturityDate\":false,}]}],\"CCY1_Nodecimal\":2,\"CCY2_Nodecimal\":2,\"OverView_DealId\":\"VAL_ERR_ERR :0\",\"OverView_TypeOfEvent\":\"\",\"OverView_Pair\":\"USD/CNY\",\"OverView_SpotMargin\":0,\"OverView_Cpty\":\"CPTY01\",\"OverViewType\":\"None\",\"Tag7\":\"\",\"Currency\":\"\",\"Tradingmode\":\"\",\"Inf0\":\"DC\",\"Pair\":\"USD/CNY\",\"SpotRate\":7.2422,\"DealsObjectType\":\"FxoStrategyDealsObject\",\"isInternal\":false,\"DealsId\":0,\"DealStatus\":\"V\",\"Folder\":\"DEMO2-SALES-trader3\",\"Customer\":\"CPTY01\",\"User_Name\":\"demo_user@ENTITY01\",\"User_Last\":\"demo_user@ENTITY01\",\"Location\":\"ENTITY01\",\"DataSource\":\"\",\"Tag1\":\"\",\"Tag4\":\"\",\"Tag6\":\"\",\"Netschema\":\"\",\"Settlementmethod\":\"\",\"Settlementcenter\":\"\",\"Inf1\":\"\",\"Inf2\":\"\",\"Inf3\":\"\",\"Inf4\":\"\",\"Relegation\":\"\",\"GroupNumber\":0,\"BranchName\":\"DEMO2\",\"isCheckValueDate\":false,\"isCheckMaturityDate\":false,}";
        /// <summary>
        /// Largest number of contracts BatchInsert sends in one service call.
        /// </summary>
        private readonly int PageSize = 500;
        /// <summary>
        /// 初始化风险逆转枚举校验
        /// </summary>
        public RiskReversalImportHdl()
        {
            // The check dictionary is built before registration, so the plugin is ready to
            // validate as soon as the import handler can reach it.
            initCheck();

            // Each new instance registers itself with the handler singleton as part of
            // construction.
            IImportHandler importHandler = ImportHandler.Instance();
            importHandler.RegisterPlugin(this);

            msg = msg.Replace("\\", "");
        }

        /// <summary>
        /// 初始化枚举值
        /// </summary>
        public void initCheck()
        {
            // A new dictionary is made on every call, so calling initCheck again drops any Index
            // values set by an earlier CheckData.
            _CheckDic = new Dictionary<string, CheckObj>();
            _CheckDic.Add("交易对手", new CheckObj(-1, "100010"));
            _CheckDic.Add("交易状态", new CheckObj(-1, "100100"));
            _CheckDic.Add("业务单元", new CheckObj(-1, "100001"));
        }

        /// <summary>
        /// 按交易分类的数据类型去查找出相应的交易
        /// </summary>
        /// <returns>表名／交易名</returns>
        public string GetDataType()
        {
            // Key the import handler uses to pick this plugin; it matches the sheet name read in
            // ImportDataSource.
            return "Risk Reversal";
        }

        /// <summary>
        /// Returns the loaded DataSet, or null when OleDbHelper yields none. Rows whose cells are
        /// all empty are removed, the remaining rows get consecutive IDs from 1, and three result
        /// columns are appended for CheckData to fill.
        /// </summary>
        public object ImportDataSource(string path)
        {
            string importSheetName = "Risk Reversal";
            // The "$" suffix inside brackets is the OLE DB form for naming a whole Excel worksheet
            // as a table.
            string selectString = "select * from [" + importSheetName + "$]";
            DataSet ds = new DataSet();
            // Fill both receives ds by ref and returns a DataSet, and only the return value is
            // kept, so a null return ends the import at the check below.
            ds = OleDbHelper.Fill(path, selectString, ref ds);

            if (null == ds)
            {
                return null;
            }

            // The ID column is added before the blank-row scan. It is still empty at that point,
            // so it never makes a row look non-blank.
            DataColumn dc = new DataColumn("ID", typeof(int));
            ds.Tables[0].Columns.Add(dc);

            // The counter i is 1-based so that it can be written straight into ID, and the row is
            // addressed with i - 1.
            for (int i = 1; i <= ds.Tables[0].Rows.Count; i++)
            {
                bool isEmpty = false;
                foreach (DataColumn dt in ds.Tables[0].Columns)
                {
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i - 1][dt].ToString()))
                    {
                        string value = ds.Tables[0].Rows[i - 1][dt].ToString();
                        isEmpty = true;
                        break;
                    }
                }

                // The flag is set to true when a non-empty cell is found, so false here means
                // every cell in the row was empty.
                if (!isEmpty)
                {
                    ds.Tables[0].Rows.RemoveAt(i - 1);
                    // After RemoveAt the next row moves into the same position, so the counter
                    // steps back to recheck that slot and to reuse the ID. For rows A, blank, B, A
                    // gets ID 1, the blank row is removed and B gets ID 2.
                    i--;
                }
                else
                {
                    // IDs stay consecutive over the kept rows because removed rows do not use up a
                    // number.
                    ds.Tables[0].Rows[i - 1]["ID"] = i;
                }
            }
            // CheckData writes a tick or cross into 检查 and the messages into 信息; nothing in this
            // file writes to 结售汇.
            ds.Tables[0].Columns.Add("检查");
            ds.Tables[0].Columns.Add("信息");
            ds.Tables[0].Columns.Add("结售汇");

            return ds;
        }

        /// <summary>
        /// 不可用的列
        /// </summary>
        /// <returns>列名</returns>
        public IList<string> GetUnavailableColumns()
        {
            // Hides the internal row number added by ImportDataSource from the displayed grid.
            IList<string> lstNoShowColumn = new List<string>();
            lstNoShowColumn.Add("ID");
            return lstNoShowColumn;
        }

        /// <summary>
        /// 数据检查
        /// </summary>
        /// <param name="obj">处理的数据</param>
        /// <returns></returns>
        public bool CheckData(object obj)
        {
            // Validates every row of the first table and builds its contract. The result is false
            // if any row fails, and each row's 检查 and 信息 cells record its outcome. This must run
            // after ImportDataSource, because it needs the 检查 and 信息 columns that method added.
            System.DateTime time = DateTime.Now;
            bool result = true;

            DataSet ds = obj as DataSet;
            checkData = new CheckDataClass();

            int index = 0;
            // Records where each checked column sits in this DataSet, because the per-row checks
            // below read cells by position rather than by name.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(dc.ColumnName))
                {
                    _CheckDic[dc.ColumnName].Index = index;
                }
                index++;
            }

            if (StContractList.Count > 0)
            {
                // Starts a fresh list so that contracts from an earlier check run are not exported
                // again.
                StContractList.Clear();
            }
            for (int rowIndex = 0; rowIndex < ds.Tables[0].Rows.Count; rowIndex++)
            {

                StContract stContract = null;
                // Collects every failure for the row with AppendMsg, so that all problems are
                // reported together instead of stopping at the first.
                CheckResult stringCheckResult = new CheckResult(); // 检查结果集中器
                foreach (string strkey in _CheckDic.Keys)
                {
                    int columnIndex = _CheckDic[strkey].Index;
                    object cellValue = ds.Tables[0].Rows[rowIndex][columnIndex];
                    CheckResult cr = checkData.Check(cellValue, _CheckDic[strkey].CheckIndex);
                    // On failure the column header is wrapped in quotes in front of the checker's
                    // message, and a semicolon separates it from the next message.
                    cr.Message = cr.Success ? "" : "\"" + strkey + "\"" + cr.Message + ";";

                    stringCheckResult.AppendMsg(cr);
                }

                /**************数据库字段***********/
                string Inf0 = GetValue(ds.Tables[0].Rows[rowIndex]["交易来源"]);
                // These reads by header name sit outside the try block, so a sheet without one of
                // these columns makes the DataRow indexer throw out of CheckData instead of the
                // error being recorded on the row.
                string InternalDeals = GetValue(ds.Tables[0].Rows[rowIndex]["交易目的"]);
                string ExDevNo = GetValue(ds.Tables[0].Rows[rowIndex]["外部编号"]);
                string Customer = GetValue(ds.Tables[0].Rows[rowIndex]["交易对手"]);
                string Branchname = GetValue(ds.Tables[0].Rows[rowIndex]["业务单元"]);
                string TradeDate = GetValue(ds.Tables[0].Rows[rowIndex]["交易日期"]);
                string TypeOfInstr = GetValue(ds.Tables[0].Rows[rowIndex]["交易品种"]);
                string UserReader = GetValue(ds.Tables[0].Rows[rowIndex]["交易员"]);
                string DealStatus = GetValue(ds.Tables[0].Rows[rowIndex]["交易状态"]);
                string Pair = GetValue(ds.Tables[0].Rows[rowIndex]["货币对"]);
                string SpotPrice = GetValue(ds.Tables[0].Rows[rowIndex]["即期价格"]);
                string Direction = GetValue(ds.Tables[0].Rows[rowIndex]["交易方向"]);
                string Frequency = GetValue(ds.Tables[0].Rows[rowIndex]["周期"]);
                string NumberFixings = GetValue(ds.Tables[0].Rows[rowIndex]["期数"]);
                string ExpireDate = GetValue(ds.Tables[0].Rows[rowIndex]["到期日"]);
                string SettleDate = GetValue(ds.Tables[0].Rows[rowIndex]["交割日"]);
                string SettlementMode = GetValue(ds.Tables[0].Rows[rowIndex]["交割方式"]);
                string Val1 = GetValue(ds.Tables[0].Rows[rowIndex]["执行价1"]);//Put
                string Val2 = GetValue(ds.Tables[0].Rows[rowIndex]["执行价2"]);//Call
                string Amount1Cur1 = GetValue(ds.Tables[0].Rows[rowIndex]["本金币种"]);
                string Amount1 = GetValue(ds.Tables[0].Rows[rowIndex]["本金金额"]);
                string PremiumType = GetValue(ds.Tables[0].Rows[rowIndex]["期权费率类型"]);
                string Rate = GetValue(ds.Tables[0].Rows[rowIndex]["期权费率"]);
                string PremiumCur = GetValue(ds.Tables[0].Rows[rowIndex]["期权费币种"]);
                string PremiumAmt = string.Format("{0:N6}", GetValue(ds.Tables[0].Rows[rowIndex]["期权费金额"]));
                string PremiumDate = GetValue(ds.Tables[0].Rows[rowIndex]["期权费结算日"]);
                string Note1 = GetValue(ds.Tables[0].Rows[rowIndex]["备注1"]);
                string Note2 = GetValue(ds.Tables[0].Rows[rowIndex]["备注2"]);
                /**************数据库字段***********/

                try
                {
                    // Deserializing per row gives each contract its own strip and legs, so the
                    // edits below never affect another row.
                    stContract = Newtonsoft.Json.JsonConvert.DeserializeObject<StContract>(msg);
                    if (stContract != null)
                    {
                        stContract.DealStatus = DealStatus;
                        stContract.Counterparty = Customer;
                        stContract.Customer = Customer;
                        stContract.Folder = Branchname;
                        stContract.Pair = Pair;
                        stContract.SpotPrice = CommonUtils.ConvertToDecimal(SpotPrice);
                        // Any text other than "Buy" maps to "S". Values other than Buy and Sell
                        // are still reported by the direction check further down.
                        stContract.Direction = "Buy".Equals(Direction) ? "B" : "S";
                        stContract.TradeDate = TradeDate;
                        stContract.FirstExpiryDate = ExpireDate;
                        stContract.LastExpiryDate = ExpireDate;
                        stContract.SettlementDate = SettleDate;
                        // "Full" maps to "F" and every other value maps to "N"; in the same way,
                        // "Cash" maps to "C" for the premium type and everything else maps to "P".
                        stContract.SettlementMode = "Full".Equals(SettlementMode) ? "F" : "N";
                        stContract.Val1 = CommonUtils.ConvertToDecimal(Val1);
                        stContract.Val2 = CommonUtils.ConvertToDecimal(Val2);
                        stContract.Frequency = Frequency;
                        stContract.NumberFixings = CommonUtils.ConvertToDecimal(NumberFixings);
                        stContract.User_Name = UserReader;
                        stContract.User_Last = UserReader;
                        stContract.UserName = UserReader;
                        stContract.NotionalCcy = Amount1Cur1;
                        stContract.NotionalAmount = CommonUtils.ConvertToDecimal(Amount1);
                        // The notional amount is also written to Val10, the same field where the
                        // template carries its notional.
                        stContract.Val10 = CommonUtils.ConvertToDecimal(Amount1);
                        stContract.PremiumType = "Cash".Equals(PremiumType) ? "C" : "P";
                        stContract.PremiumAmountCcy = PremiumCur;
                        stContract.PremiumAmount = CommonUtils.ConvertToDecimal(PremiumAmt);
                        stContract.PremiumDate = PremiumDate;
                        stContract.Strips[0].ExpiryDate = ExpireDate;
                        stContract.Strips[0].SettlementDate = SettleDate;
                        stContract.Strips[0].fxoptionsdealsList[0].Inf5 = "BATCH";
                        stContract.Strips[0].fxoptionsdealsList[0].Inf0 = Inf0;
                        // Leg 0 carries strike 执行价1 and is given the deal type opposite to the
                        // contract direction, so a "Buy" row makes the contract "B" and this leg
                        // "S", while leg 1 with strike 执行价2 follows the contract direction.
                        stContract.Strips[0].fxoptionsdealsList[0].Dealtype = "Buy".Equals(Direction) ? "S" : "B";
                        stContract.Strips[0].fxoptionsdealsList[0].Dealstatus = DealStatus;
                        stContract.Strips[0].fxoptionsdealsList[0].Tradedate = TradeDate;
                        stContract.Strips[0].fxoptionsdealsList[0].Maturitydate = ExpireDate;
                        stContract.Strips[0].fxoptionsdealsList[0].Deliverydate = SettleDate;
                        stContract.Strips[0].fxoptionsdealsList[0].Strike = CommonUtils.ConvertToDecimal(Val1);
                        stContract.Strips[0].fxoptionsdealsList[0].Notionalamount1 = CommonUtils.ConvertToDecimal(Amount1);
                        // The second-currency notional is the notional times the strike; for
                        // example 1000 × 6.1111 gives 6111.1.
                        stContract.Strips[0].fxoptionsdealsList[0].Notionalamount2 = stContract.Strips[0].fxoptionsdealsList[0].Notionalamount1 * stContract.Strips[0].fxoptionsdealsList[0].Strike;
                        stContract.Strips[0].fxoptionsdealsList[0].Premiumamount1 = CommonUtils.ConvertToDecimal(PremiumAmt);
                        stContract.Strips[0].fxoptionsdealsList[0].Spotrate = CommonUtils.ConvertToDecimal(SpotPrice);
                        stContract.Strips[0].fxoptionsdealsList[0].Customer = Customer;
                        stContract.Strips[0].fxoptionsdealsList[0].Folder = Branchname;
                        stContract.Strips[0].fxoptionsdealsList[0].Pair = Pair;
                        stContract.Strips[0].fxoptionsdealsList[0].UserLast = UserReader;
                        stContract.Strips[0].fxoptionsdealsList[0].UserName = UserReader;
                        stContract.Strips[0].fxoptionsdealsList[0].Liquidationdate = PremiumDate;
                        stContract.Strips[0].fxoptionsdealsList[0].Premiumtype = "Cash".Equals(PremiumType) ? "C" : "P";
                        stContract.Strips[0].fxoptionsdealsList[1].Inf5 = "BATCH";
                        stContract.Strips[0].fxoptionsdealsList[1].Inf0 = Inf0;
                        stContract.Strips[0].fxoptionsdealsList[1].Dealtype = "Buy".Equals(Direction) ? "B" : "S";
                        stContract.Strips[0].fxoptionsdealsList[1].Dealstatus = DealStatus;
                        stContract.Strips[0].fxoptionsdealsList[1].Tradedate = TradeDate;
                        stContract.Strips[0].fxoptionsdealsList[1].Maturitydate = ExpireDate;
                        stContract.Strips[0].fxoptionsdealsList[1].Deliverydate = SettleDate;
                        stContract.Strips[0].fxoptionsdealsList[1].Strike = CommonUtils.ConvertToDecimal(Val2);
                        stContract.Strips[0].fxoptionsdealsList[1].Notionalamount1 = CommonUtils.ConvertToDecimal(Amount1);
                        // Computed the same way as for leg 0, using strike 执行价2; for example 1000
                        // × 6.2222 gives 6222.2.
                        stContract.Strips[0].fxoptionsdealsList[1].Notionalamount2 = stContract.Strips[0].fxoptionsdealsList[1].Notionalamount1 * stContract.Strips[0].fxoptionsdealsList[1].Strike;
                        stContract.Strips[0].fxoptionsdealsList[1].Premiumamount1 = CommonUtils.ConvertToDecimal(PremiumAmt);
                        stContract.Strips[0].fxoptionsdealsList[1].Spotrate = CommonUtils.ConvertToDecimal(SpotPrice);
                        stContract.Strips[0].fxoptionsdealsList[1].Customer = Customer;
                        stContract.Strips[0].fxoptionsdealsList[1].Folder = Branchname;
                        stContract.Strips[0].fxoptionsdealsList[1].Pair = Pair;
                        stContract.Strips[0].fxoptionsdealsList[1].UserLast = UserReader;
                        stContract.Strips[0].fxoptionsdealsList[1].UserName = UserReader;
                        stContract.Strips[0].fxoptionsdealsList[1].Liquidationdate = PremiumDate;
                        stContract.Strips[0].fxoptionsdealsList[1].Premiumtype = "Cash".Equals(PremiumType) ? "C" : "P";
                    }
                }
                catch (Exception ex)
                {
                    // A failed build leaves no contract for this row, and the exception text
                    // becomes one of the row's messages, so the row is marked failed.
                    stContract = null;
                    CheckResult crEx = new CheckResult();
                    crEx.Message = ex.Message + ";";
                    crEx.Success = false;
                    stringCheckResult.AppendMsg(crEx);

                }

                #region 数据校验
                /**********交易状态检查**********/
                if (!DealStatus.Equals("V"))
                {
                    CheckResult cr3 = new CheckResult();
                    cr3.Message = "\"交易状态 \" 必须是 V;";
                    cr3.Success = false;
                    stringCheckResult.AppendMsg(cr3);
                }
                /**********交易方向检查**********/
                if (!Direction.Equals("Buy") && !Direction.Equals("Sell"))
                {
                    CheckResult cr3 = new CheckResult();
                    cr3.Message = "\"交易方向 \" 必须是 Buy,Sell;";
                    cr3.Success = false;
                    stringCheckResult.AppendMsg(cr3);
                }
                //校验业务单元与交易对手是不是同一个机构
                CheckResult branchResult = checkData.CheckBranch(Branchname, Customer);
                stringCheckResult.AppendMsg(branchResult);
                #endregion

                // The row is marked with a tick when every check appended for it succeeded and
                // with a cross otherwise.
                ds.Tables[0].Rows[rowIndex]["检查"] = stringCheckResult.Success ? "√" : "Χ";
                if (!stringCheckResult.Success)
                {
                    result = false;
                }

                // An empty message means every check passed, and the cell then shows "ok".
                if (!stringCheckResult.Message.Equals(""))
                {
                    ds.Tables[0].Rows[rowIndex]["信息"] = stringCheckResult.Message;
                }
                else
                {
                    ds.Tables[0].Rows[rowIndex]["信息"] = "ok";
                }

                if (result)
                {
                    // A null contract means deserialization or a field assignment threw; that
                    // failure has already been recorded for the row.
                    if (stContract!=null)
                    {
                        StContractList.Add(stContract);
                    }                    
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a trimmed string for a cell, or an empty string for a null reference, so the
        /// string comparisons in CheckData can run on any cell.
        /// </summary>
        private string GetValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            return value.ToString().Trim();
        }

        /// <summary>
        /// Range check that runs no checks and always returns true; validation for ranged imports
        /// comes from the full CheckData run.
        /// </summary>
        public bool CheckData(object obj, int start, int end)
        {
            return true;
        }

        /// <summary>
        /// Timeout passed to every insertBatch service call in this class.
        /// </summary>
        static int timeout = 6000;
        /// <summary>
        /// 批量插入StContract
        /// </summary>
        /// <param name="stContract">StContract对象</param>
        /// <returns>返回提交记录</returns>
        public static AtsMsg<List<StContract>> BatchInsert_StContract(List<StContract> stContract)
        {
            //发送消息
            string message = MsgHelper.Serializer<List<StContract>>(stContract);
            // Sends the whole list in one call with no paging, and returns the raw reply without
            // checking its header.
            string[] param_arr = new string[] { message };
            AtsMsg<List<StContract>> results = ServersHelper.GetResultMSG<List<StContract>>("/ats/services/IStContractService?wsdl", "IStContractService", "insertBatch", true, true, timeout, param_arr);

            return results;
        }

        /// <summary>
        /// Sends every contract from the last CheckData run. Success needs as many returned
        /// contracts as were sent, each with a non-zero ContractId, and any other outcome shows an
        /// error box. With zero contracts the loop never runs, so the result stays false.
        /// </summary>
        public bool ExportDB(object obj)
        {
            bool re = false;
            
            List<StContract> stContractList = BatchInsert(StContractList);
            if (stContractList != null && stContractList.Count == StContractList.Count)
            {
                for (int i=0;i< stContractList.Count;i++)
                {
                    // The loop stops at the first contract without an assigned ContractId, so a
                    // single failure makes the whole export false.
                    if (stContractList[i].ContractId != 0)
                    {
                        re = true;
                    }
                    else
                    {
                        re = false;
                        break;
                    }
                }
            }
            else
            {
                re = false;
            }
            if (!re)
            {
                string errMsg = "导入失败";
                MsgBox.ErrorMsgBox("9001", new Exception(errMsg));
            }
            // The list is cleared whether the export succeeded or failed, so a retry needs a new
            // CheckData run.
            if (StContractList.Count>0)
            {
                StContractList.Clear();
            }          
            return re;
        }

        /// <summary>
        /// Splits the list into pages of at most PageSize and appends the contracts returned from
        /// each call whose header passes the check. A page with a failed header adds nothing, so
        /// the returned count falls short of the input and the callers treat that as failure. An
        /// empty input still makes one call with an empty list.
        /// </summary>
        private List<StContract> BatchInsert(List<StContract> stContract)
        {
            List<StContract> stContractList = new List<StContract>();
            if (stContract.Count > PageSize)
            {
                int totle = stContract.Count;
                // Ceiling division; for example 1203 contracts give 1203 / 500 = 2 with remainder
                // 203, so there are 3 pages.
                int pageCount = totle % PageSize == 0 ? totle / PageSize : (totle / PageSize) + 1;

                for (int i = 0; i < pageCount; i++)
                {
                    List<StContract> stContractObj = new List<StContract>();
                    int skipCount = i * PageSize;
                    if (i == pageCount - 1)
                    {
                        // The last page takes whatever remains; with 1203 contracts the pages are
                        // 0–499, 500–999 and 1000–1202, the last holding 203.
                        int count = totle - skipCount;
                        stContractObj = stContract.GetRange(skipCount, count);
                    }
                    else
                    {
                        stContractObj = stContract.GetRange(skipCount, PageSize);
                    }

                    //发送消息
                    string message = MsgHelper.Serializer<List<StContract>>(stContractObj);
                    string[] param_arr = new string[] { message };
                    AtsMsg<List<StContract>> results = ServersHelper.GetResultMSG<List<StContract>>("/ats/services/IStContractService?wsdl", "IStContractService", "insertBatch", true, true, timeout, param_arr);

                    if (WebServicesHelper.CheckResult(results.Header, true))
                    {
                        if (results.Body != null)
                            stContractList.AddRange(results.Body);
                    }
                }
            }
            else
            {

                //发送消息
                string message = MsgHelper.Serializer<List<StContract>>(stContract);
                string[] param_arr = new string[] { message };
                AtsMsg<List<StContract>> results = ServersHelper.GetResultMSG<List<StContract>>("/ats/services/IStContractService?wsdl", "IStContractService", "insertBatch", true, true, timeout, param_arr);

                if (WebServicesHelper.CheckResult(results.Header, true))
                {
                    if (results.Body != null)
                        stContractList.AddRange(results.Body);
                }
            }
            return stContractList;
        }

        /// <summary>
        /// Exports the slice [start, end) of the list built by CheckData, with the same
        /// all-or-nothing success rule as the whole-list export.
        /// </summary>
        public bool ExportDB(object obj, int start, int end)
        {
            bool re = false;
            List<StContract> stContractForCeList = GetData(start, end);
            List<StContract> stContractList = BatchInsert(stContractForCeList);
            // BatchInsert never returns null, so this overload needs no null check before
            // comparing counts.
            if (stContractList.Count == stContractForCeList.Count)
            {
                for (int i = 0; i < stContractList.Count; i++)
                {
                    if (stContractList[i].ContractId != 0)
                    {
                        re = true;
                    }
                    else
                    {
                        re = false;
                        break;
                    }
                }
            }
            else
            {
                re = false;
            }

            if (!re)
            {
                string errMsg = "导入失败";
                MsgBox.ErrorMsgBox("9001", new Exception(errMsg));
            }
            // The shared list is cleared once a range reaches its end, so ranges must be exported
            // in increasing order; any later call then finds an empty list.
            if (end >= StContractList.Count)
            {
                StContractList.Clear();
            }          
            return re;
        }

        /// <summary>
        /// Returns the shared list itself, so changes made by the caller affect what ExportDB
        /// sends.
        /// </summary>
        public List<StContract> GetData(object obj)
        {
            return StContractList;
        }
        
        /// <summary>
        /// Copies elements from start up to end, excluding end, and stops at the list's length; for
        /// example start 500, end 1000 and 700 contracts give the items at 500 to 699.
        /// </summary>
        public List<StContract> GetData(int start, int end)
        {
            List<StContract> stContractListForCe = new List<StContract>();
            for (int i = start; i < end && i < StContractList.Count; i++)
            {
                stContractListForCe.Add(StContractList[i]);
            }
            return stContractListForCe;
        }
    }
}
