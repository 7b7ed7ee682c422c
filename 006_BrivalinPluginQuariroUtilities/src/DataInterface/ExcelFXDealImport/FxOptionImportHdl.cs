/*
 * Imports FX option deals from an Excel sheet named FXOption. ImportDataSource loads the sheet
 * into a DataSet and numbers its non-blank rows. CheckData then validates each row and writes the
 * verdict into the 检查, 信息 and 结售汇 columns, and ExportDB sends the collected deals to the
 * batch-insert service. fxoptionsdealsList carries the state between these steps: CheckData fills
 * it with Fxoptionsdeals built from rows that passed, GetData reads it, and ExportDB uploads it
 * and then clears it, so CheckData must run again before each new export. The start/end overloads
 * do the same work on a range of rows so the upload can run in batches.
 */
using System;
using System.Data;
using System.Globalization;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.DAL.WebService;
using Ats.Foundation.Message;
using Ats.Pingo.DealManager.DealCapture;
using Brivalin.Common;
using Ats.DAL.Interface;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport
{
    /// <summary>
    /// Implements IImportPlugin and keeps per-import state between validation and export in its
    /// fields, so calls belonging to two different imports must not interleave on one instance.
    /// </summary>
    public class FxOptionImportHdl : IImportPlugin
    {
        /// <summary>
        /// Column mapping from FxOptionExcelTemplate; GetColumns requires every key to be a column
        /// of the loaded sheet.
        /// </summary>
        private Dictionary<String, String> _DataNames;
        /// <summary>
        /// Sheet column name mapped to a CheckObj: Index holds the column's position, which
        /// CheckData sets, and CheckIndex is handed to CheckDataClass.Check for that column's
        /// cells.
        /// </summary>
        private Dictionary<String, CheckObj> _CheckDic = null;
        /// <summary>
        /// Recreated at the start of each CheckData call and then reused for every row of that
        /// call.
        /// </summary>
        private CheckDataClass checkData = null;
        /// <summary>
        /// Deals built by CheckData and read by GetData and ExportDB; its positions line up with
        /// the order in which the deals were added.
        /// </summary>
        List<Fxoptionsdeals> fxoptionsdealsList = new List<Fxoptionsdeals>();
        /// <summary>
        /// The mapping and the check table are built before RegisterPlugin, so the instance is
        /// complete when it is handed to the ImportHandler singleton.
        /// </summary>
        public FxOptionImportHdl()
        {
            FxOptionExcelTemplate excelTem = new FxOptionExcelTemplate();
            _DataNames = excelTem.getExcelDBColumnNameMapping();
            initCheck();
            IImportHandler importHandler = ImportHandler.Instance();
            importHandler.RegisterPlugin(this);
        }


        /// <summary>
        /// Builds a fresh table on each call, so calling it again discards any column positions set
        /// by CheckData. Keys must match the sheet's header text exactly, because CheckData looks
        /// them up by ColumnName. The code strings are only interpreted by CheckDataClass.Check.
        /// </summary>
        public void initCheck()
        {
            _CheckDic = new Dictionary<String, CheckObj>();
            _CheckDic.Add("货币对", new CheckObj(-1, "100000"));
            _CheckDic.Add("交易方向", new CheckObj(-1, "100000"));
            _CheckDic.Add("期权类型", new CheckObj(-1, "100000"));
            _CheckDic.Add("定价类型", new CheckObj(-1, "100000"));
            _CheckDic.Add("行权类型", new CheckObj(-1, "100000"));
            _CheckDic.Add("交割方式", new CheckObj(-1, "100000"));
            _CheckDic.Add("期权费币种", new CheckObj(-1, "100000"));
            _CheckDic.Add("期权费类型", new CheckObj(-1, "100000"));
            _CheckDic.Add("即期价格", new CheckObj(-1, "110000"));
            _CheckDic.Add("行权价格", new CheckObj(-1, "110000"));
            _CheckDic.Add("货币一交易量", new CheckObj(-1, "110000"));
            _CheckDic.Add("货币二交易量", new CheckObj(-1, "110000"));
            _CheckDic.Add("期权费率(%)", new CheckObj(-1, "110000"));
            _CheckDic.Add("期权费金额", new CheckObj(-1, "110000"));
            _CheckDic.Add("期权费结算日", new CheckObj(-1, "101000"));
            _CheckDic.Add("交易日期", new CheckObj(-1, "101000"));
            _CheckDic.Add("行权日期", new CheckObj(-1, "101000"));
            _CheckDic.Add("交割日期", new CheckObj(-1, "101000"));
            _CheckDic.Add("交易对手", new CheckObj(-1, "100010"));
            _CheckDic.Add("交易状态", new CheckObj(-1, "100100"));
            _CheckDic.Add("业务单元", new CheckObj(-1, "100001"));

        }

        public string GetDataType()
        {
            return "FxOption";
        }

        /// <summary>
        /// Returns the loaded DataSet, or null when OleDbHelper.Fill returns null.
        /// </summary>
        public object ImportDataSource(string path)
        {
            string tableName = "FXOption";
            // The worksheet must be named FXOption; the brackets and the $ suffix are how the OLE
            // DB Excel provider addresses a whole worksheet.
            string sql = "select * from [" + tableName + "$]";
            DataSet ds = new DataSet();
            ds = OleDbHelper.Fill(path, sql, ref ds);
            if (ds == null)
            {
                return null;
            }
            // ID is added before the blank-row scan, so the scan also looks at it; the cell is
            // still empty for every row at that point and cannot make a blank row look filled.
            DataColumn column = new DataColumn("ID", typeof(System.Int32));

            ds.Tables[0].Columns.Add(column);

            // ds_i is 1-based and doubles as the ID. Removing a blank row shifts the later rows
            // up, so ds_i is decremented to revisit the same position. Example: rows A, blank, B
            // give A the ID 1, drop the blank row, and give B the ID 2, so the IDs stay
            // consecutive over the kept rows.
            for (int ds_i = 1; ds_i <= ds.Tables[0].Rows.Count; ds_i++)
            {

                // If there is no data in the line skip the line.

                Boolean flag = false;
                foreach (DataColumn clo in ds.Tables[0].Columns)
                {
                    // A cell counts as filled when its ToString is non-empty; DBNull gives an
                    // empty string, but a cell that holds only spaces still counts as filled.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[ds_i - 1][clo].ToString()))
                    {
                        String test = ds.Tables[0].Rows[ds_i - 1][clo].ToString();
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    ds.Tables[0].Rows.RemoveAt(ds_i - 1);
                    ds_i--;
                    continue;
                }

                ds.Tables[0].Rows[ds_i - 1]["ID"] = ds_i;
            }
            // Result columns are added after the scan: 检查 receives the pass mark, 信息 the messages,
            // and 结售汇 the value that CheckPurposeFxOption produces in CheckData.
            ds.Tables[0].Columns.Add("检查");
            ds.Tables[0].Columns.Add("信息");
            ds.Tables[0].Columns.Add("结售汇");
            return ds;
        }

        /// <summary>
        /// Reports ID, the column that ImportDataSource adds itself, as opposed to the sheet's own
        /// columns.
        /// </summary>
        public IList<string> GetUnavailableColumns()
        {
            IList<string> list = new List<string>();
            list.Add("ID");
            return list;
        }



        /// <summary>
        /// Validates every row, writes the result into each row's 检查 and 信息 cells, and rebuilds
        /// fxoptionsdealsList. Returns false at once when a required column is missing; otherwise
        /// it returns true only if every row passed.
        /// </summary>
        public bool CheckData(object obj)
        {
            DateTime captureDate = DateTime.Now;
            bool flag = true;

            DataSet ds = obj as DataSet;

            // Without this guard the lookups by column name below would throw; when a column is
            // missing, nothing is checked or written.
            bool columns = GetColumns(obj);

            if (!columns)
            {
                return false;
            }

            checkData = new CheckDataClass();

            int i = 0;
            // Records each checked column's position for this DataSet. A _CheckDic column that the
            // sheet lacks keeps its previous Index, which is -1 on first use.
            foreach (DataColumn clo in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(clo.ColumnName))
                {
                    _CheckDic[clo.ColumnName].Index = i;
                }
                i++;
            }

            // Empties the list so that it holds only the deals from this call.
            if (fxoptionsdealsList.Count > 0)
            {
                fxoptionsdealsList.Clear();
            }

            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {

                CheckResult checkResultTo = new CheckResult();

                // Runs the generic per-column checks. A failure message is wrapped with the column
                // name, so message m on 即期价格 becomes "即期价格"m; with the semicolon at the end. A
                // passing check adds an empty message.
                foreach (String s in _CheckDic.Keys)
                {
                    int ord = _CheckDic[s].Index;
                    Object o = ds.Tables[0].Rows[j][ord];

                    CheckResult checkResult = checkData.Check(o, _CheckDic[s].CheckIndex);
                    checkResult.Message = checkResult.Success ? "" : "\"" + s + "\"" + checkResult.Message + ";";
                    checkResultTo.AppendMsg(checkResult);
                }


                // Cells are read by their header name, so each of these columns must exist in the
                // sheet or the DataRow indexer throws.
                string Downloadkey = ds.Tables[0].Rows[j]["外部编号"].ToString();
                string Customer = ds.Tables[0].Rows[j]["交易对手"].ToString();
                string Typeofinstr = ds.Tables[0].Rows[j]["交易类型"].ToString();//外汇期权
                string folder = ds.Tables[0].Rows[j]["业务单元"].ToString();
                string Tradedate = ds.Tables[0].Rows[j]["交易日期"].ToString();
                string Dealtype = ds.Tables[0].Rows[j]["交易方向"].ToString();//期权方向
                string Optiontype = ds.Tables[0].Rows[j]["期权类型"].ToString();//期权买卖
                string Pricingtype = ds.Tables[0].Rows[j]["定价类型"].ToString();//VANILLA
                string username = ds.Tables[0].Rows[j]["交易员"].ToString();
                string dealstatus = ds.Tables[0].Rows[j]["交易状态"].ToString();
                string Pair = ds.Tables[0].Rows[j]["货币对"].ToString();
                string Spotrate = ds.Tables[0].Rows[j]["即期价格"].ToString();
                string Strike = ds.Tables[0].Rows[j]["行权价格"].ToString();//合约价格
                string Notionalamount1 = ds.Tables[0].Rows[j]["货币一交易量"].ToString();
                string Notionalamount2 = ds.Tables[0].Rows[j]["货币二交易量"].ToString();
                string Liquidationdate = ds.Tables[0].Rows[j]["期权费结算日"].ToString();
                string Maturitydate = ds.Tables[0].Rows[j]["行权日期"].ToString();
                string Deliverydate = ds.Tables[0].Rows[j]["交割日期"].ToString();
                string Premiumamounttype = ds.Tables[0].Rows[j]["期权费币种"].ToString();
                string Premiumtype = ds.Tables[0].Rows[j]["期权费类型"].ToString();//premiumpayment期权费支付方式
                string Premium = ds.Tables[0].Rows[j]["期权费率(%)"].ToString();//premium
                // N6 applies only to numeric cells and gives six decimals with group separators in
                // the current culture; under en-US, 1234.5 becomes 1,234.500000. A text cell is
                // not formatted and passes through as its own text.
                string Premiumamount = string.Format("{0:N6}", ds.Tables[0].Rows[j]["期权费金额"]);//premiumamount
                string referencemkt = ds.Tables[0].Rows[j]["参考市场"].ToString();//referencemkt
                string Quoteinstrument = ds.Tables[0].Rows[j]["参考报价"].ToString();//referencequotebus
                string Cutofftime = ds.Tables[0].Rows[j]["行权截止时间"].ToString();//Cutoff_time
                string Cutofftimetimezone = ds.Tables[0].Rows[j]["时区"].ToString();//Cutoff_timezone
                string Settlementmode = ds.Tables[0].Rows[j]["交割方式"].ToString();//交割方式
                string Exercicetype = ds.Tables[0].Rows[j]["行权类型"].ToString();//期权行权方式 
                string dealPurpose = ds.Tables[0].Rows[j]["交易目的"].ToString();     //交易目的    
                string Inf0 = ds.Tables[0].Rows[j]["交易来源"].ToString();     //交易来源
                string dealPurposeContent = ds.Tables[0].Rows[j]["交易目的"].ToString();     //交易目的
                // This is read before CheckPurposeFxOption writes the column, so the deal-building
                // step reads it again.
                string dealPurposeIsNumber = ds.Tables[0].Rows[j]["结售汇"].ToString();     //结售汇
                string tradingmode = ds.Tables[0].Rows[j]["交易模式"].ToString();

                // Only rows whose status is exactly V pass; the comparison is case-sensitive and
                // does not trim.
                if (!dealstatus.Equals("V"))
                {
                    CheckResult checkResult = new CheckResult();
                    checkResult.Message = "\"交易状态 \" 必须是 V;";
                    checkResult.Success = false;
                    checkResultTo.AppendMsg(checkResult);
                }
                
                CheckResult checkBranch = checkData.CheckBranch(folder, Customer);
                checkResultTo.AppendMsg(checkBranch);
                
                // The instrument type must equal FXOption exactly, and it is copied into the deal
                // unchanged.
                if (!Typeofinstr.Equals("FXOption"))
                {
                    CheckResult checkResult = new CheckResult();
                    checkResult.Message = "\"交易类型 \" 必须是FXOption;";
                    checkResult.Success = false;
                    checkResultTo.AppendMsg(checkResult);
                }

                // The pair check gates every pair-dependent check below. When it fails, the dates,
                // amounts, option fields, premium and purpose go unchecked, and the row's verdict
                // then rests on checkFxoPair's own result.
                CheckResult checkFxoPair = checkData.CheckFxoPair(Pair);
                checkResultTo.AppendMsg(checkFxoPair);
                if (checkFxoPair.Success)
                {
                    checkResultTo.AppendMsg(checkData.checkFxOptionDate(Pair, Liquidationdate, Deliverydate, Tradedate, Maturitydate));

                    // Reached only after CheckFxoPair accepted the pair. USD/CNY gives USD for the
                    // 货币一交易量 scale check and CNY for the 货币二交易量 check.
                    String[] ccy = Pair.Split('/');
                    checkResultTo.AppendMsg(checkData.CheckAmountScale(ccy[0], Notionalamount1));
                    checkResultTo.AppendMsg(checkData.CheckAmountScale(ccy[1], Notionalamount2));
                    checkResultTo.AppendMsg(checkData.CheckFxOptionAmount(Notionalamount1, Notionalamount2, Pair, Strike));

                    // These ref calls may replace the sheet values, so from here on Optiontype,
                    // Dealtype, Settlementmode, Exercicetype and Premiumtype hold their checked
                    // forms. CheckPurposeFxOption, the P/C premium branch and the deal all see
                    // those forms.
                    checkResultTo.AppendMsg(checkData.CheckFxType(ref Optiontype));
                    checkResultTo.AppendMsg(checkData.CheckDealType(ref Dealtype));
                    checkResultTo.AppendMsg(checkData.CheckDeliveryType(ref Settlementmode));
                    checkResultTo.AppendMsg(checkData.CheckExerciseType(ref Exercicetype));
                    checkResultTo.AppendMsg(checkData.CheckPremiumType(ref Premiumtype));

                    checkResultTo.AppendMsg(checkData.CheckPremiumAmount(Pair, Notionalamount1, Notionalamount2, Premiumamounttype, Premiumtype, Premium, Premiumamount));

                    
                    CheckResult checkPurposeFxOption = checkData.CheckPurposeFxOption(dealPurpose, Dealtype, Optiontype, Pair, folder, Customer);
                    // On success, a non-empty Message is moved into the 结售汇 cell and then cleared,
                    // so AppendMsg does not add it to 信息. On failure the cell is emptied, so Tag6
                    // cannot come from an earlier value.
                    if (checkPurposeFxOption.Success)
                    {

                        if(!string.IsNullOrEmpty(checkPurposeFxOption.Message))
                        {
                            string str = checkPurposeFxOption.Message;
                            checkPurposeFxOption.Message = "";
                            ds.Tables[0].Rows[j]["结售汇"] = str;
                        }

                    }
                    else
                    {
                        ds.Tables[0].Rows[j]["结售汇"] = "";
                    }
                    checkResultTo.AppendMsg(checkPurposeFxOption);
                }
                
                // Runs for every row, even when the pair check failed, and checks the trimmed
                // mode, while the deal stores the untrimmed tradingmode.
                CheckResult checkTradingmode = checkData.checkTradingmode(tradingmode.Trim());
                checkResultTo.AppendMsg(checkTradingmode);
                
                // The row is marked √ or Χ, and 信息 gets the gathered messages, or ok when there
                // are none.
                ds.Tables[0].Rows[j]["检查"] = checkResultTo.Success ? "√" : "Χ";

                // flag is never set back to true, so after the first failing row no later row is
                // added to fxoptionsdealsList, even one that passes, and the method returns false.
                if (!checkResultTo.Success)
                {
                    flag = false;
                }

                if (!checkResultTo.Message.Equals(""))
                {
                    ds.Tables[0].Rows[j]["信息"] = checkResultTo.Message;
                }
                else
                {
                    ds.Tables[0].Rows[j]["信息"] = "ok";
                }

                if (flag)
                {
                    Fxoptionsdeals fxoptionsdeals = new Fxoptionsdeals();

                    fxoptionsdeals.Downloadkey = Downloadkey;
                    fxoptionsdeals.Pricingtype = "VANILLA";
                    fxoptionsdeals.Inputmode = "I";
                    fxoptionsdeals.Inf0 = Inf0;
                    fxoptionsdeals.Inf5 = "BATCH";
                    // Read again so the value that CheckPurposeFxOption wrote above is used; an
                    // empty cell gives an empty Tag6.
                    dealPurposeIsNumber = ds.Tables[0].Rows[j]["结售汇"].ToString();
                    if (!string.IsNullOrEmpty(dealPurposeIsNumber))
                    {
                        fxoptionsdeals.Tag6 = checkData.checkDealPurposeIsNumber(dealPurposeContent, dealPurposeIsNumber);
                    }
                    else
                    {
                        fxoptionsdeals.Tag6 = "";
                    }
                    decimal? num;
                    fxoptionsdeals.Typeofevent = "N";    //操作类型
                    fxoptionsdeals.UserLast = username;   //交易人
                    fxoptionsdeals.UserName = username;   //交易人

                    fxoptionsdeals.Dealstatus = dealstatus;
                    // Branchname is the text before the first '-': ABC-01 gives ABC, and a folder
                    // without '-' is kept whole.
                    String[] branchName = folder.Split('-');
                    fxoptionsdeals.Branchname = branchName[0];
                    // captureDate is taken once at the start of the method, so every deal from one
                    // call carries the same eight-digit yyyyMMdd date in the invariant culture.
                    fxoptionsdeals.Capturedate = captureDate.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    fxoptionsdeals.Tradedate = Tradedate;
                    fxoptionsdeals.Typeofinstr = Typeofinstr;
                    fxoptionsdeals.Customer = Customer;
                    fxoptionsdeals.Folder = folder;
                    // Keeps the first five characters, HH:mm. A shorter or blank cut-off time is
                    // kept as it is.
                    fxoptionsdeals.Cutofftime = Cutofftime.Length > 5 ? Cutofftime.Substring(0, 5) : Cutofftime;
                    fxoptionsdeals.Cutofftimetimezone = Cutofftimetimezone;
                    fxoptionsdeals.Referencemkt = referencemkt;
                    fxoptionsdeals.Tag2 = Quoteinstrument;
                    fxoptionsdeals.Settlementmode = Settlementmode;
                    fxoptionsdeals.Tag7 = "true";

                    fxoptionsdeals.Dealtype = Dealtype;
                    fxoptionsdeals.Deliverydate = Deliverydate;
                    fxoptionsdeals.Maturitydate = Maturitydate;
                    fxoptionsdeals.Liquidationdate = Liquidationdate;
                    fxoptionsdeals.Captureamount = "1";
                    fxoptionsdeals.Notionalamount1 = ParseHelper.stringToDecimal(Notionalamount1);
                    fxoptionsdeals.Notionalamount2 = ParseHelper.stringToDecimal(Notionalamount2);
                    fxoptionsdeals.Optiontype = Optiontype;  //期权方向
                    fxoptionsdeals.Pair = Pair;
                    fxoptionsdeals.Strike = ParseHelper.stringToDecimal(Strike);
                    fxoptionsdeals.Spotrate = ParseHelper.stringToDecimal(Spotrate);
                    fxoptionsdeals.Premiumtype = Premiumtype;
                    // P stores the percentage as a fraction, so 1.5 becomes 0.015 in Premium1 with
                    // payment 1. C stores the rate as entered in Premium2 with payment 2. Any
                    // other type leaves the premium and payment fields unset.
                    if (Premiumtype.Equals("P"))
                    {
                        num = ParseHelper.stringToDecimal(Premium) / 100;
                        fxoptionsdeals.Premium1 = num;
                        fxoptionsdeals.Premiumpayment = "1";
                        fxoptionsdeals.Premiumamount1 = ParseHelper.stringToDecimal(Premiumamount);
                    }
                    else if ("C".Equals(Premiumtype))
                    {
                        fxoptionsdeals.Premiumpayment = "2";
                        fxoptionsdeals.Premium2 = ParseHelper.stringToDecimal(Premium);
                        fxoptionsdeals.Premiumamount2 = ParseHelper.stringToDecimal(Premiumamount);
                    }
                    fxoptionsdeals.Exercicetype = Exercicetype;
                    fxoptionsdeals.Tradingmode = tradingmode;

                    fxoptionsdealsList.Add(fxoptionsdeals);
                }


            }


            return flag;
        }

        /// <summary>
        /// Checks rows start to end-1, clipped to the row count. Unlike the full version, it
        /// appends to fxoptionsdealsList without clearing it, formats both notional amounts with
        /// N6, and skips the amount-scale, deal-purpose and trading-mode checks. It also adds a
        /// quote-instrument check, puts the raw 交易目的 text in Tag6, and sets neither Inf5 nor
        /// Tradingmode. flag is local, so the result covers only this range.
        /// </summary>
        public bool CheckData(object obj, int start, int end)
        {
            DateTime captureDate = DateTime.Now;
            bool flag = true;

            DataSet ds = obj as DataSet;

            bool columns = GetColumns(obj);

            if (!columns)
            {
                return false;
            }

            checkData = new CheckDataClass();


            int i = 0;
            foreach (DataColumn clo in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(clo.ColumnName))
                {
                    _CheckDic[clo.ColumnName].Index = i;
                }
                i++;
            }





            // When start is at or past the row count, no row is checked and the method returns
            // true.
            for (int j = start; j < end && j < ds.Tables[0].Rows.Count; j++)
            {

                CheckResult checkResultTo = new CheckResult();

                foreach (String s in _CheckDic.Keys)
                {
                    int ord = _CheckDic[s].Index;
                    Object o = ds.Tables[0].Rows[j][ord];

                    CheckResult checkResult = checkData.Check(o, _CheckDic[s].CheckIndex);
                    checkResult.Message = checkResult.Success ? "" : "\"" + s + "\"" + checkResult.Message + ";";
                    checkResultTo.AppendMsg(checkResult);
                }


                string Downloadkey = ds.Tables[0].Rows[j]["外部编号"].ToString();
                string Customer = ds.Tables[0].Rows[j]["交易对手"].ToString();
                string Typeofinstr = ds.Tables[0].Rows[j]["交易类型"].ToString();//外汇期权
                string folder = ds.Tables[0].Rows[j]["业务单元"].ToString();
                string Tradedate = ds.Tables[0].Rows[j]["交易日期"].ToString();
                string Dealtype = ds.Tables[0].Rows[j]["交易方向"].ToString();//期权方向
                string Optiontype = ds.Tables[0].Rows[j]["期权类型"].ToString();//期权买卖
                string Pricingtype = ds.Tables[0].Rows[j]["定价类型"].ToString();//VANILLA
                string username = ds.Tables[0].Rows[j]["交易员"].ToString();
                string dealstatus = ds.Tables[0].Rows[j]["交易状态"].ToString();
                string Pair = ds.Tables[0].Rows[j]["货币对"].ToString();
                string Spotrate = ds.Tables[0].Rows[j]["即期价格"].ToString();
                string Strike = ds.Tables[0].Rows[j]["行权价格"].ToString();//合约价格
                // Here the notional amounts are N6 strings, so CheckFxOptionAmount and
                // ParseHelper.stringToDecimal receive the formatted text.
                string Notionalamount1 = string.Format("{0:N6}", ds.Tables[0].Rows[j]["货币一交易量"]);
                string Notionalamount2 = string.Format("{0:N6}", ds.Tables[0].Rows[j]["货币二交易量"]);
                string Liquidationdate = ds.Tables[0].Rows[j]["期权费结算日"].ToString();
                string Maturitydate = ds.Tables[0].Rows[j]["行权日期"].ToString();
                string Deliverydate = ds.Tables[0].Rows[j]["交割日期"].ToString();
                string Premiumamounttype = ds.Tables[0].Rows[j]["期权费币种"].ToString();
                string Premiumtype = ds.Tables[0].Rows[j]["期权费类型"].ToString();//premiumpayment期权费支付方式
                string Premium = ds.Tables[0].Rows[j]["期权费率(%)"].ToString();//premium
                string Premiumamount = string.Format("{0:N6}", ds.Tables[0].Rows[j]["期权费金额"]);//premiumamount
                string referencemkt = ds.Tables[0].Rows[j]["参考市场"].ToString();//referencemkt
                string Quoteinstrument = ds.Tables[0].Rows[j]["参考报价"].ToString();//referencequotebus
                string Cutofftime = ds.Tables[0].Rows[j]["行权截止时间"].ToString();//Cutoff_time
                string Cutofftimetimezone = ds.Tables[0].Rows[j]["时区"].ToString();//Cutoff_timezone
                string Settlementmode = ds.Tables[0].Rows[j]["交割方式"].ToString();//交割方式
                string Exercicetype = ds.Tables[0].Rows[j]["行权类型"].ToString();//期权行权方式 
                string dealPurpose = ds.Tables[0].Rows[j]["交易目的"].ToString();     //交易目的    
                string Inf0 = ds.Tables[0].Rows[j]["交易来源"].ToString();     //交易来源

                if (!dealstatus.Equals("V"))
                {
                    CheckResult checkResult = new CheckResult();
                    checkResult.Message = "\"交易状态 \" 必须是 V;";
                    checkResult.Success = false;
                    checkResultTo.AppendMsg(checkResult);
                }
                CheckResult checkBranch = checkData.CheckBranch(folder, Customer);
                checkResultTo.AppendMsg(checkBranch);
                if (!Typeofinstr.Equals("FXOption"))
                {
                    CheckResult checkResult = new CheckResult();
                    checkResult.Message = "\"交易类型 \" 必须是FXOption;";
                    checkResult.Success = false;
                    checkResultTo.AppendMsg(checkResult);
                }

                CheckResult checkFxoPair = checkData.CheckFxoPair(Pair);
                checkResultTo.AppendMsg(checkFxoPair);
                if (checkFxoPair.Success)
                {
                    checkResultTo.AppendMsg(checkData.checkFxOptionDate(Pair, Liquidationdate, Deliverydate, Tradedate, Maturitydate));
                    checkResultTo.AppendMsg(checkData.CheckFxOptionAmount(Notionalamount1, Notionalamount2, Pair, Strike));

                    checkResultTo.AppendMsg(checkData.CheckFxType(ref Optiontype));
                    checkResultTo.AppendMsg(checkData.CheckDealType(ref Dealtype));
                    checkResultTo.AppendMsg(checkData.CheckDeliveryType(ref Settlementmode));
                    checkResultTo.AppendMsg(checkData.CheckExerciseType(ref Exercicetype));
                    checkResultTo.AppendMsg(checkData.CheckPremiumType(ref Premiumtype));

                    checkResultTo.AppendMsg(checkData.CheckPremiumAmount(Pair, Notionalamount1, Notionalamount2, Premiumamounttype, Premiumtype, Premium, Premiumamount));
                    // May rewrite Quoteinstrument through ref; the rewritten value is what goes
                    // into Tag2.
                    checkResultTo.AppendMsg(checkData.CheckQuoteinstrument(Pair, ref Quoteinstrument));
                }
                
                ds.Tables[0].Rows[j]["检查"] = checkResultTo.Success ? "√" : "Χ";

                if (!checkResultTo.Success)
                {
                    flag = false;
                }

                if (!checkResultTo.Message.Equals(""))
                {
                    ds.Tables[0].Rows[j]["信息"] = checkResultTo.Message;
                }
                else
                {
                    ds.Tables[0].Rows[j]["信息"] = "ok";
                }

                // As in the full version, a failing row stops every later row of this call from
                // being added.
                if (flag)
                {
                    Fxoptionsdeals fxoptionsdeals = new Fxoptionsdeals();

                    fxoptionsdeals.Downloadkey = Downloadkey;
                    fxoptionsdeals.Pricingtype = "VANILLA";
                    fxoptionsdeals.Inputmode = "I";
                    fxoptionsdeals.Inf0 = Inf0;
                    fxoptionsdeals.Tag6 = dealPurpose;
                    decimal? num;
                    fxoptionsdeals.Typeofevent = "N";    //操作类型
                    fxoptionsdeals.UserLast = username;   //交易人
                    fxoptionsdeals.UserName = username;   //交易人

                    fxoptionsdeals.Dealstatus = dealstatus;
                    String[] branchName = folder.Split('-');
                    fxoptionsdeals.Branchname = branchName[0];
                    fxoptionsdeals.Capturedate = captureDate.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    fxoptionsdeals.Tradedate = Tradedate;
                    fxoptionsdeals.Typeofinstr = Typeofinstr;
                    fxoptionsdeals.Customer = Customer;
                    fxoptionsdeals.Folder = folder;
                    fxoptionsdeals.Cutofftime = Cutofftime.Length > 5 ? Cutofftime.Substring(0, 5) : Cutofftime;
                    fxoptionsdeals.Cutofftimetimezone = Cutofftimetimezone;
                    fxoptionsdeals.Referencemkt = referencemkt;
                    fxoptionsdeals.Tag2 = Quoteinstrument;
                    fxoptionsdeals.Settlementmode = Settlementmode;
                    fxoptionsdeals.Tag7 = "true";

                    fxoptionsdeals.Dealtype = Dealtype;
                    fxoptionsdeals.Deliverydate = Deliverydate;
                    fxoptionsdeals.Maturitydate = Maturitydate;
                    fxoptionsdeals.Liquidationdate = Liquidationdate;
                    fxoptionsdeals.Captureamount = "1";
                    fxoptionsdeals.Notionalamount1 = ParseHelper.stringToDecimal(Notionalamount1);
                    fxoptionsdeals.Notionalamount2 = ParseHelper.stringToDecimal(Notionalamount2);
                    fxoptionsdeals.Optiontype = Optiontype;  //期权方向
                    fxoptionsdeals.Pair = Pair;
                    fxoptionsdeals.Strike = ParseHelper.stringToDecimal(Strike);
                    fxoptionsdeals.Spotrate = ParseHelper.stringToDecimal(Spotrate);
                    fxoptionsdeals.Premiumtype = Premiumtype;
                    if (Premiumtype.Equals("P"))
                    {
                        num = ParseHelper.stringToDecimal(Premium) / 100;
                        fxoptionsdeals.Premium1 = num;
                        fxoptionsdeals.Premiumpayment = "1";
                        fxoptionsdeals.Premiumamount1 = ParseHelper.stringToDecimal(Premiumamount);
                    }
                    else if ("C".Equals(Premiumtype))
                    {
                        fxoptionsdeals.Premiumpayment = "2";
                        fxoptionsdeals.Premium2 = ParseHelper.stringToDecimal(Premium);
                        fxoptionsdeals.Premiumamount2 = ParseHelper.stringToDecimal(Premiumamount);
                    }
                    fxoptionsdeals.Exercicetype = Exercicetype;

                    fxoptionsdealsList.Add(fxoptionsdeals);
                }


            }


            return flag;
        }

        /// <summary>
        /// Uploads the whole deal list in one BatchInsert_Fxoption call. Success needs the header
        /// check to pass, the returned list to match the sent count, and every returned
        /// FxoptionsdealsId to be non-zero. With an empty deal list, a matching empty body leaves
        /// the loop unrun, so flag stays false and the error box is shown.
        /// </summary>
        public bool ExportDB(object obj)
        {
            bool flag = false;

            List<Fxoptionsdeals> list = null;

            AtsMsg<List<Fxoptionsdeals>> atsMsg = ImportHandlerService.BatchInsert_Fxoption(fxoptionsdealsList);
            if (Brivalin.Common.WebServicesHelper.CheckResult(atsMsg.Header, true))
            {
                if (atsMsg.Body != null) list = atsMsg.Body;
            }
            if (list != null && list.Count == fxoptionsdealsList.Count)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // A single zero id fails the whole batch, and the loop stops at that id.
                    if (list[i].FxoptionsdealsId != 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            else
            {
                flag = false;
            }
            if (!flag)
            {
                const string eMsg = "导入失败";
                // Failure is reported to the user with code 9001 instead of being thrown; the
                // caller sees only the false return.
                MsgBox.ErrorMsgBox("9001", new Exception(eMsg));
            }
            // The list is cleared whether the upload succeeded or not, so a retry needs CheckData
            // to rebuild it.
            if (fxoptionsdealsList.Count > 0)
            {
                fxoptionsdealsList.Clear();
            }
            return flag;
        }

        /// <summary>
        /// Uploads one slice of fxoptionsdealsList, positions start to end-1, and judges it with
        /// the same success test as the full ExportDB.
        /// </summary>
        public bool ExportDB(object obj, int start, int end)
        {
            bool flag = false;

            List<Fxoptionsdeals> list = null;
            List<Fxoptionsdeals> uploadList = new List<Fxoptionsdeals>();
            uploadList = GetData(start, end);
            AtsMsg<List<Fxoptionsdeals>> atsMsg = ImportHandlerService.BatchInsert_Fxoption(uploadList);
            if (Brivalin.Common.WebServicesHelper.CheckResult(atsMsg.Header, true))
            {
                if (atsMsg.Body != null) list = atsMsg.Body;
            }
            if (list != null && list.Count == uploadList.Count)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].FxoptionsdealsId != 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            else
            {
                flag = false;
            }
            if (!flag)
            {
                const string eMsg = "导入失败";
                MsgBox.ErrorMsgBox("9001", new Exception(eMsg));
            }
            // The list is kept until the slice that reaches its end is sent, so earlier positions
            // stay valid across batches. With 250 deals and slices 0-100, 100-200 and 200-300,
            // only the third slice clears it. A slice that ends before the end of the list leaves
            // the list in place, even if that slice fails.
            if (end >= fxoptionsdealsList.Count)
            {
                fxoptionsdealsList.Clear();
            }
            return flag;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made by the caller affect what
        /// ExportDB sends.
        /// </summary>
        public List<Fxoptionsdeals> GetData(object obj)
        {
            return fxoptionsdealsList;
        }


        /// <summary>
        /// Copies positions start to end-1 and stops at the end of the list, so a start past the
        /// end gives an empty list.
        /// </summary>
        public List<Fxoptionsdeals> GetData(int start, int end)
        {
            List<Fxoptionsdeals> list = new List<Fxoptionsdeals>();
            for (int i = start; i < end && i < fxoptionsdealsList.Count; i++)
            {
                list.Add(fxoptionsdealsList[i]);
            }
            return list;
        }

        /// <summary>
        /// Returns true only when every key of _DataNames is a column of the first table; extra
        /// sheet columns do not make it fail.
        /// </summary>
        public bool GetColumns(object obj)
        {
            DataSet ds = obj as DataSet;

            List<string> list = new List<string>();

            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                list.Add(ds.Tables[0].Columns[i].ColumnName.ToString());
            }

            for (int i = 0; i < _DataNames.Count; i++)
            {
                foreach (String str in _DataNames.Keys)
                {
                    if (!list.Contains(str))
                    {
                        return false;
                    }
                }
            }

            return true;

        }
    }
}
