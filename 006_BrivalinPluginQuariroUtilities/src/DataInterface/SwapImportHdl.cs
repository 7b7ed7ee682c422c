/*
 * Imports FX swap deals from the SwapDeals sheet of an Excel workbook, checks them row by row and
 * submits them to the import service as XML. ImportDataSource loads the sheet, drops blank rows,
 * numbers the remaining rows in an ID column and appends the 检查, 信息 and 结售汇 result columns.
 * CheckData then fills those columns from local checks and, only when every row passes, from a
 * server trial run. ExportDB sends the rows for insertion. GetData turns the table into the XML
 * that both the trial and the insert send, reading the per-row capture-amount types that CheckData
 * left in ltCaptureAmount, so those types reach the export only after a check has run on the same
 * instance. The overloads taking start and end do the same work over rows start to end-1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Ats.Pingo.Common;
using Ats.Pingo;
using Ats.Pingo.DealManager.DealCapture;
using Ats.Message;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// Each instance registers itself with the ImportHandler singleton when it is constructed.
    /// Between calls it keeps state: column positions in _CheckDic, the CheckDataClass instance and
    /// ltCaptureAmount. Export therefore sees the capture-amount types only when it runs on the
    /// instance that did the check.
    /// </summary>
    public class SwapImportHdl : IImportPlugin
    {
        #region 信息验证

        /// <summary>
        /// Maps each column that gets a basic check to a CheckObj. The CheckObj holds the column
        /// position (Index, -1 until CheckData finds the column) and a flag string (CheckIndex)
        /// that is passed to CheckDataClass.Check. All 13 keys are also keys of _DataNames, so once
        /// GetColumns has passed, every Index points at a real column.
        /// </summary>
        private Dictionary<String, ExcelFXDealImport.CheckObj> _CheckDic = null;
        /// <summary>
        /// Maps each Excel header to its database field name. GetColumns requires every key as a
        /// header, and GetData emits only columns found here, with the upper-cased value as the XML
        /// element name. Because ID is a key, only tables that went through ImportDataSource pass
        /// GetColumns, and GetData sends the generated row number as FXSWAPDEALSID.
        /// </summary>
        private Dictionary<String, String> _DataNames = null;
        /// <summary>
        /// Replaced by each CheckData call; the unranged GetData creates one only when none exists
        /// yet, because it needs _PairDigit and the value helpers.
        /// </summary>
        private CheckDataClass checkData = null;
        /// <summary>
        /// Holds one capture-amount type per checked row, in row order: "2" when result1 carries it
        /// or the currency-two near and far amounts match, otherwise "1". GetData writes entry i as
        /// CAPTUREDAMOUNT for row i and falls back to "1" when the list has no entry at that index.
        /// </summary>
        private IList<string> ltCaptureAmount = new List<string>();//存储外汇掉期对应的手工录入类型

        public SwapImportHdl()
        {
            // The name map is built first because GetColumns and GetData both depend on it.
            initDataName();
            _CheckDic = new Dictionary<String, ExcelFXDealImport.CheckObj>();
            // Index starts at -1 and CheckData fills it in from the actual column order; the
            // second argument is passed unchanged to CheckDataClass.Check as the set of checks to
            // apply to that column.
            _CheckDic.Add("货币对", new ExcelFXDealImport.CheckObj(-1, "100000"));
            _CheckDic.Add("远期成交价格", new ExcelFXDealImport.CheckObj(-1, "110000"));
            _CheckDic.Add("远端点", new ExcelFXDealImport.CheckObj(-1, "110000"));
            _CheckDic.Add("货币一近端交易量", new ExcelFXDealImport.CheckObj(-1, "110000"));
            _CheckDic.Add("货币二近端交易量", new ExcelFXDealImport.CheckObj(-1, "110000"));
            _CheckDic.Add("货币一远端交易量", new ExcelFXDealImport.CheckObj(-1, "110000"));
            _CheckDic.Add("货币二远端交易量", new ExcelFXDealImport.CheckObj(-1, "110000"));
            _CheckDic.Add("起息日", new ExcelFXDealImport.CheckObj(-1, "101000"));
            _CheckDic.Add("交易日期", new ExcelFXDealImport.CheckObj(-1, "101000"));
            _CheckDic.Add("交易对手", new ExcelFXDealImport.CheckObj(-1, "100010"));
            _CheckDic.Add("交易状态", new ExcelFXDealImport.CheckObj(-1, "100100"));
            _CheckDic.Add("业务单元", new ExcelFXDealImport.CheckObj(-1, "100001"));
            _CheckDic.Add("客户即期价格", new ExcelFXDealImport.CheckObj(-1, "110000"));

            // Registration happens in the constructor, so every instance that is created adds
            // itself to the shared ImportHandler instance.
            IImportHandler handler = ImportHandler.Instance();
            handler.RegisterPlugin(this);
        }

        /// <summary>
        /// 数据名称与数据库名称的对应.
        /// </summary>
        private void initDataName()
        {
            // The map has one entry per import column. Adding a key here makes that column
            // mandatory in GetColumns and makes GetData export it.
            _DataNames = new Dictionary<string, string>();
            _DataNames.Add("外部编号", "downloadkey");
            _DataNames.Add("交易对手", "customer");
            _DataNames.Add("业务单元", "folder");
            _DataNames.Add("交易日期", "tradedate");
            _DataNames.Add("交易类型", "typeofinstr");
            _DataNames.Add("交易状态", "dealstatus");
            _DataNames.Add("货币对", "pair");
            _DataNames.Add("货币一近端交易量", "amount1cur1");
            _DataNames.Add("货币一远端交易量", "amount2cur1");
            _DataNames.Add("货币二近端交易量", "amount1cur2");
            _DataNames.Add("货币二远端交易量", "amount2cur2");
            _DataNames.Add("起息日", "valuedate");
            _DataNames.Add("到期日期", "maturitydate");
            _DataNames.Add("备注1", "comments");
            _DataNames.Add("备注2", "inf1");
            _DataNames.Add("即期价格", "spotrate");
            _DataNames.Add("近端点", "nearpts");
            _DataNames.Add("远端点", "farpts");
            _DataNames.Add("远期成交价格", "clientfarfwd");
            _DataNames.Add("ID", "fxswapdealsid");
            _DataNames.Add("是否豁免", "tag0");
            _DataNames.Add("交易员", "username");
            _DataNames.Add("交易目的", "tag6");
            _DataNames.Add("交易来源", "inf0");
            _DataNames.Add("即期点差", "spotmargin");
            _DataNames.Add("客户即期价格", "clientspot");
            _DataNames.Add("近端点差", "nearmargin");
            _DataNames.Add("近端价格", "clientnearfwd");
            _DataNames.Add("远端点差", "farmargin");
            _DataNames.Add("近端成本价格", "val4");
            _DataNames.Add("远端成本价格", "val5");
            _DataNames.Add("交易性质", "tag4");
            _DataNames.Add("交易模式", "tradingmode");

        }
        /// <summary>
        /// Names the data type this plugin handles as Swap.
        /// </summary>
        public string GetDataType()
        {
            return "Swap";
        }

        /// <summary>
        /// Excel导入数据源.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public object ImportDataSource(string path)
        {
            // Reads every column of the worksheet named SwapDeals through OleDbHelper; a null
            // result is passed back to the caller as null.
            string str = "select * from [SwapDeals$]";
            DataSet ds = new DataSet();
            ds = OleDbHelper.Fill(path, str, ref ds);
            if (ds == null) { return null; }

            // ID is added after loading, so its cells start empty. Each one then receives the
            // 1-based position its row keeps after blank rows are removed.
            DataColumn dataColumn = new DataColumn("ID", typeof(Int32));
            ds.Tables[0].Columns.Add(dataColumn);
            int i = 1;
            // i is the 1-based number of the current row. Example with rows A, blank, B: A gets ID
            // 1; the blank row is removed and i steps back so the same index is read again; B, now
            // second, gets ID 2.
            while (i <= ds.Tables[0].Rows.Count)
            {
                // del becomes true as soon as any cell, the new ID cell included, is non-empty.
                // DBNull cells give an empty string and count as empty, so del actually marks a
                // row to keep.
                bool del = false;
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i - 1][dc].ToString()))
                    {
                        string str1 = ds.Tables[0].Rows[i - 1][dc].ToString();
                        del = true;
                        break;
                    }
                }
                // A row with no content is removed. Decrementing i means the next row, which
                // slides into the freed position, is not skipped.
                if (!del)
                {
                    ds.Tables[0].Rows.RemoveAt(i - 1);
                    i--;
                }
                else
                    ds.Tables[0].Rows[i - 1]["ID"] = i;
                i++;
            }
            // The three result columns are added last and in this order, so 结售汇 is the final
            // column; the unranged GetData finds it by that position.
            ds.Tables[0].Columns.Add("检查");
            ds.Tables[0].Columns.Add("信息");
            ds.Tables[0].Columns.Add("结售汇");
            return ds;

        }


        /// <summary>
        /// Reports the ID column, which ImportDataSource generates rather than reads from the
        /// sheet, as unavailable.
        /// </summary>
        public IList<string> GetUnavailableColumns()
        {
            IList<string> list = new List<string>();
            list.Add("ID");
            return list;
        }
        /// <summary>
        /// 对外汇掉期的数据进行检查.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckData(Object obj)
        {
            // The list is rebuilt on every full check so that its entries follow the rows checked
            // in this pass.
            ltCaptureAmount.Clear();
            DataSet ds = obj as DataSet;
            // The header check runs first, so a table missing any mapped column is rejected before
            // any row is examined. Passing it also guarantees that every _CheckDic column and
            // every column read by name below exists.
            bool result = GetColumns(obj);
            if (!result) { return false; }

            // Replaces any checker left by an earlier call; GetData later reuses this instance.
            checkData = new CheckDataClass();
            if (ds == null) { return false; }

            // Column positions are recomputed on every call and stored in the shared CheckObj
            // entries, so the lookup by position below follows the current table's column order.
            int i = 0;
            bool valid = true;
            //初始化对应列所处的位置
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(dc.ColumnName))
                {
                    _CheckDic[dc.ColumnName].Index = i;
                }
                i++;
            }
            // Each row's checks accumulate in result1. Its Success and Message decide the row's 检查
            // mark (√ or Χ) and its 信息 text, which is "ok" when no message was collected.
            for (int row = 0; row < ds.Tables[0].Rows.Count; row++)
            {
                CheckResult result1 = new CheckResult();
                //基础检查
                foreach (string s in _CheckDic.Keys)
                {
                    int pos = _CheckDic[s].Index;
                    Object obj1 = ds.Tables[0].Rows[row][pos];
                    CheckResult cr1 = checkData.Check(obj1, _CheckDic[s].CheckIndex);
                    // A failed basic check is prefixed with the quoted column name and ended with
                    // a semicolon. For example, a failing 货币对 yields "货币对" followed by the
                    // checker's message and ";", while a passing check contributes an empty
                    // message.
                    cr1.Message = cr1.Success ? "" : "\"" + s + "\"" + cr1.Message + ";";
                    result1.AppendMsg(cr1);
                }
                // All values are read as text, so DBNull cells become empty strings and the later
                // checks receive them in that form.
                string typeofinstr = ds.Tables[0].Rows[row]["交易类型"].ToString();
                string pair = ds.Tables[0].Rows[row]["货币对"].ToString();
                string spotrate = ds.Tables[0].Rows[row]["即期价格"].ToString();
                string nearPts = ds.Tables[0].Rows[row]["近端点"].ToString();
                string farPts = ds.Tables[0].Rows[row]["远端点"].ToString();
                string farRate = ds.Tables[0].Rows[row]["远期成交价格"].ToString();
                string nearRate = "0";
                var tradedate = ds.Tables[0].Rows[row]["交易日期"].ToString();
                var valuedate = ds.Tables[0].Rows[row]["起息日"].ToString();
                var maturitydate = ds.Tables[0].Rows[row]["到期日期"].ToString();
                string nearAmount1 = ds.Tables[0].Rows[row]["货币一近端交易量"].ToString();
                string nearAmount2 = ds.Tables[0].Rows[row]["货币二近端交易量"].ToString();
                string farAmount1 = ds.Tables[0].Rows[row]["货币一远端交易量"].ToString();
                string farAmount2 = ds.Tables[0].Rows[row]["货币二远端交易量"].ToString();
                string folder = ds.Tables[0].Rows[row]["业务单元"].ToString();
                string customer = ds.Tables[0].Rows[row]["交易对手"].ToString();
                string dealPurpose = ds.Tables[0].Rows[row]["交易目的"].ToString();
                string spotmargin = ds.Tables[0].Rows[row]["即期点差"].ToString();
                string clientspot = ds.Tables[0].Rows[row]["客户即期价格"].ToString();
                string nearmargin = ds.Tables[0].Rows[row]["近端点差"].ToString();
                string clientnearfwd = ds.Tables[0].Rows[row]["近端价格"].ToString();
                string farmargin = ds.Tables[0].Rows[row]["远端点差"].ToString();
                string val4 = ds.Tables[0].Rows[row]["近端成本价格"].ToString();
                string val5 = ds.Tables[0].Rows[row]["远端成本价格"].ToString();
                string tradingmode = ds.Tables[0].Rows[row]["交易模式"].ToString();
                //外管局
                CheckResult branchResult = checkData.CheckBranch(folder, customer);
                // The branch check on folder and counterparty runs for every row, whatever the
                // outcome of the other checks.
                result1.AppendMsg(branchResult);
                //交易类型
                if (!typeofinstr.Equals("SWAP"))
                {
                    // Only the exact, case-sensitive text SWAP is accepted as the deal type.
                    CheckResult cr = new CheckResult();
                    cr.Message = "\"" + "交易类型 " + "\"" + " 必须是 SWAP" + ";";
                    cr.Success = false;
                    result1.AppendMsg(cr);
                }
                //状态
                string dealstatus = ds.Tables[0].Rows[row]["交易状态"].ToString();
                if (!dealstatus.Equals("V"))
                {
                    // In the same way, the deal status must be exactly V.
                    CheckResult cr = new CheckResult();
                    cr.Message = "\"" + "交易状态 " + "\"" + " 必须是 V" + ";";
                    cr.Success = false;
                    result1.AppendMsg(cr);
                }

                // When the pair check fails, every check inside the following block is skipped,
                // because those checks split the pair and look up its properties. Such rows also
                // add no ltCaptureAmount entry.
                CheckResult crPair = checkData.CheckPair(pair);
                result1.AppendMsg(crPair);
                if (crPair.Success)
                {
                    // Each of the six margin and price fields goes through CheckValueNotNum, with
                    // its column name passed in for the message.
                    CheckResult cr01 = checkData.CheckValueNotNum("即期点差", spotmargin);
                    CheckResult cr02 = checkData.CheckValueNotNum("近端点差", nearmargin);
                    CheckResult cr03 = checkData.CheckValueNotNum("近端价格", clientnearfwd);
                    CheckResult cr04 = checkData.CheckValueNotNum("远端点差", farmargin);
                    CheckResult cr05 = checkData.CheckValueNotNum("近端成本价格", val4);
                    CheckResult cr06 = checkData.CheckValueNotNum("远端成本价格", val5);
                    result1.AppendMsg(cr01);
                    result1.AppendMsg(cr02);
                    result1.AppendMsg(cr03);
                    result1.AppendMsg(cr04);
                    result1.AppendMsg(cr05);
                    result1.AppendMsg(cr06);
                    //外汇掉期起息日
                    result1.AppendMsg(checkData.CheckSwapDate(pair, tradedate, valuedate, maturitydate));
                    //即期ClientSpot检查
                    result1.AppendMsg(checkData.CheckClientSpot(spotrate, pair, spotmargin, clientspot));
                    //外汇掉期远端ClientFwd价格检查
                    result1.AppendMsg(checkData.CheckClientFwdSwap(spotrate, pair, nearPts, farPts, farRate, ref nearRate, farmargin, nearmargin, spotmargin, clientspot, clientnearfwd));
                    //货币对小数点位数
                    string[] str = pair.Split('/');
                    // The pair is split at '/', so currency one is the text before the slash; leg
                    // 1 is near and leg 2 is far. For USD/CNY, USD's decimal scale applies to both
                    // currency-one amounts and CNY's to both currency-two amounts.
                    result1.AppendMsg(checkData.CheckAmountScale(str[0], nearAmount1, 1));
                    result1.AppendMsg(checkData.CheckAmountScale(str[0], farAmount1, 2));
                    result1.AppendMsg(checkData.CheckAmountScale(str[1], nearAmount2, 1));
                    result1.AppendMsg(checkData.CheckAmountScale(str[1], farAmount2, 2));
                    //外汇掉期交易量一货币一
                    CheckResult crAmount1 = checkData.CheckAmountCur1(nearAmount1, nearAmount2, pair, nearRate);
                    result1.AppendMsg(crAmount1);
                    //外汇掉期交易量二货币二
                    CheckResult crAmount2 = checkData.CheckAmountCur2(farAmount1, farAmount2, pair, farRate);
                    // When result1 already holds CaptureAmount "2" before crAmount2 is appended,
                    // it is set back to "2" afterwards, so appending crAmount2 cannot leave a
                    // different value there. Both branches append crAmount2.
                    if (result1.CaptureAmount == "2")
                    {
                        result1.AppendMsg(crAmount2);
                        result1.CaptureAmount = "2";
                    }
                    else
                        result1.AppendMsg(crAmount2);
                    // Signs are removed before comparing, so near "-1000000" and far "1000000"
                    // count as equal and set type "2". The comparison is on the text, so "1000000"
                    // and "1000000.00" count as different.
                    if (nearAmount2.Replace("-", "").Equals(farAmount2.Replace("-", "")))
                        result1.CaptureAmount = "2";
                    // Each row that reaches this point adds exactly one entry, "1" when no type
                    // was set.
                    if (!string.IsNullOrEmpty(result1.CaptureAmount))
                        ltCaptureAmount.Add(result1.CaptureAmount);
                    else
                        ltCaptureAmount.Add("1");//存储外汇掉期对应的手工录入类型
                    //检查近端远端金额
                    if (crAmount1.Success && crAmount2.Success)
                    {
                        //货币一：近端交易量和远端交易量必须一致
                        //货币二：近端交易量和远端交易量必须一致
                        //货币一：近端交易量和远期交易量不一致 -> 起息日是SPOTDATE
                        //货币二：近端交易量和远期交易量不一致 -> 起息日是SPOTDATE
                        string spotDate = CommonServer.AdvanceDate(pair, int.Parse(tradedate), "SPOT").ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        // spotDate is the trade date, parsed as a yyyyMMdd integer, advanced to
                        // spot for this pair by CommonServer and formatted back as yyyyMMdd. A row
                        // fails here only when both currencies' near and far amounts differ,
                        // ignoring sign, and the value date lies after that spot date.
                        if (!nearAmount1.Replace("-", "").Equals(farAmount1.Replace("-", "")) && !nearAmount2.Replace("-", "").Equals(farAmount2.Replace("-", "")))
                        {
                            // Both values are eight-digit yyyyMMdd strings, so comparing them as
                            // text orders them by date; a negative result means spotDate is
                            // earlier than valuedate.
                            if (spotDate.CompareTo(valuedate) < 0)
                            {
                                CheckResult cr3 = new CheckResult();
                                cr3.Success = false;
                                cr3.Message += "起息日大于SPOTDATE的交易，交易量必须相同！";
                                result1.AppendMsg(cr3);
                            }
                        }

                        //远端交易大于近端交易
                        CheckResult cr = checkData.CheckNearPlusMinus(nearAmount1, farAmount1);
                        // The three sign checks follow: currency one near against far, currency
                        // two near against far, then currency one against currency two on the near
                        // leg. Their rules live in CheckDataClass.
                        result1.AppendMsg(cr);
                        CheckResult cr1 = checkData.CheckFwrPlusMinus(nearAmount2, farAmount2);
                        result1.AppendMsg(cr1);
                        //近端货币一和货币二交易
                        CheckResult cr2 = checkData.CheckAmount1PlusMinus(nearAmount1, nearAmount2);
                        result1.AppendMsg(cr2);

                        //交易目的和外管局
                        CheckResult cr5 = checkData.CheckDealPurpose(dealPurpose, nearAmount1, nearAmount2, pair, folder, customer);
                        // On success, a non-empty message is moved into the row's 结售汇 cell and
                        // cleared, so it does not appear as an error in 信息; GetData later passes
                        // that cell to checkDealPurposeIsNumber. On failure, 结售汇 is emptied and
                        // the message is kept.
                        if (cr5.Success)
                        {
                            if (!string.IsNullOrEmpty(cr5.Message))
                            {
                                string message1 = cr5.Message;
                                cr5.Message = "";
                                ds.Tables[0].Rows[row]["结售汇"] = message1;
                            }

                        }
                        else
                        {
                            ds.Tables[0].Rows[row]["结售汇"] = "";
                        }
                        result1.AppendMsg(cr5);
                    }
                }
                // The trading-mode check runs for every row, with surrounding spaces trimmed; the
                // ranged overload has no such check.
                CheckResult cr8 = checkData.checkTradingmode(tradingmode.Trim());
                result1.AppendMsg(cr8);
                //成功失败
                ds.Tables[0].Rows[row]["检查"] = result1.Success ? "√" : "Χ";
                // A single failing row is enough to skip the server trial for the whole table.
                if (!result1.Success)
                {
                    valid = false;
                }
                //错误信息
                if (!result1.Message.Equals(""))
                {
                    ds.Tables[0].Rows[row]["信息"] = result1.Message;
                }
                else
                {
                    ds.Tables[0].Rows[row]["信息"] = "ok";
                }
            }
            // flag becomes true when the trial returns code 0000 for the batch. errorcode holds
            // the server code when it is neither 0000 nor 0005.
            bool flag = false;
            string errorcode = "";
            Dictionary<string, string> trialresult = null;
            // The trial sends every row, so it runs only when all rows passed the local checks.
            // Otherwise trialresult stays null and the local marks stand.
            if (valid)
            {
                //业务检查
                trialresult = CheckTrial(obj, ref flag, ref errorcode);
            }
            if (trialresult != null)
            {
                // A non-empty map only comes from code 0005 with per-row codes. Rows 0 to Count-1
                // get their 检查 and 信息 cells rewritten from a fresh CheckResult, which replaces the
                // local "ok".
                if (trialresult.Count > 0 && !flag)
                {
                    for (int r = 0; r < trialresult.Keys.Count; r++)
                    {
                        CheckResult cr = new CheckResult();
                        // The row's ID, the 1-based number assigned by ImportDataSource, is the
                        // key the server uses in its id=code pairs.
                        string id = ds.Tables[0].Rows[r]["ID"].ToString();
                        if (trialresult.ContainsKey(id))
                        {
                            CheckResult cr1 = new CheckResult();
                            string code = trialresult[id];
                            // Codes 8803, 8805, 8813 and 8815 keep the row passing, with a note
                            // that an undefined or exceeded credit or clearing limit was passed by
                            // default. Code 0000 adds nothing, so the message stays empty and 信息
                            // reads "ok". Any other code fails the row with the text ResourceUtil
                            // returns for that code.
                            if (code.Equals("8803"))
                            {
                                cr1.Message = "未定义信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("8805"))
                            {
                                cr1.Message = "超过信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("8813"))
                            {
                                cr1.Message = "未定义清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("8815"))
                            {
                                cr1.Message = "超过清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("0000"))
                            {
                            }
                            else
                            {
                                cr1.Message = "试算不成功: " + ResourceUtil.GetValue(code);
                                cr1.Success = false;
                                cr.AppendMsg(cr1);
                            }
                        }
                        //成功失败
                        ds.Tables[0].Rows[r]["检查"] = cr.Success ? "√" : "Χ";
                        //错误信息
                        if (!cr.Message.Equals(""))
                        {
                            ds.Tables[0].Rows[r]["信息"] = cr.Message;
                        }
                        else
                        {
                            ds.Tables[0].Rows[r]["信息"] = "ok";
                        }
                    }
                }
                else if (!flag)
                {
                    // With no per-row codes and no 0000 code, the text ResourceUtil gives for
                    // errorcode is written as a failure for each index below the map's count.
                    for (int r = 0; r < trialresult.Keys.Count; r++)
                    {
                        CheckResult cr = new CheckResult();
                        cr.Success = false;
                        cr.Message = ResourceUtil.GetValue(errorcode);
                        //成功失败
                        ds.Tables[0].Rows[r]["检查"] = cr.Success ? "√" : "Χ";
                        //错误信息
                        if (!cr.Message.Equals(""))
                        {
                            ds.Tables[0].Rows[r]["信息"] = cr.Message;
                        }
                        else
                        {
                            ds.Tables[0].Rows[r]["信息"] = "ok";
                        }
                    }
                }
            }
            // The result is true only when every row ends up marked √ after both the local checks
            // and any rewrite from the trial.
            for (int row = 0; row < ds.Tables[0].Rows.Count; row++)
            {
                if (ds.Tables[0].Rows[row]["检查"].ToString() != "√")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 按行范围验证
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckData(Object obj, int start, int end)
        {
            // The list is cleared only for the chunk that starts at row 0. Chunks must therefore
            // be checked in ascending order from row 0, so that entry i belongs to row i as the
            // ranged GetData expects.
            if (start == 0) ltCaptureAmount.Clear();
            DataSet ds = obj as DataSet;
            bool result = GetColumns(obj);
            if (!result) { return false; }

            checkData = new CheckDataClass();
            if (ds == null) { return false; }

            int i = 0;
            bool valid = true;
            //初始化对应列所处的位置
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(dc.ColumnName))
                {
                    _CheckDic[dc.ColumnName].Index = i;
                }
                i++;
            }
            // Rows start to end-1 are checked, stopping early at the end of the table, so an end
            // beyond the row count is allowed.
            for (int row = start; (row < end) && (row < ds.Tables[0].Rows.Count); row++)
            {
                CheckResult result1 = new CheckResult();
                //基础检查
                foreach (string s in _CheckDic.Keys)
                {
                    int pos = _CheckDic[s].Index;
                    Object obj1 = ds.Tables[0].Rows[row][pos];
                    CheckResult cr1 = checkData.Check(obj1, _CheckDic[s].CheckIndex);
                    cr1.Message = cr1.Success ? "" : "\"" + s + "\"" + cr1.Message + ";";
                    result1.AppendMsg(cr1);
                }
                string typeofinstr = ds.Tables[0].Rows[row]["交易类型"].ToString();
                string pair = ds.Tables[0].Rows[row]["货币对"].ToString();
                string spotrate = ds.Tables[0].Rows[row]["即期价格"].ToString();
                string nearPts = ds.Tables[0].Rows[row]["近端点"].ToString();
                string farPts = ds.Tables[0].Rows[row]["远端点"].ToString();
                string farRate = ds.Tables[0].Rows[row]["远期成交价格"].ToString();
                string nearRate = "0";
                var tradedate = ds.Tables[0].Rows[row]["交易日期"].ToString();
                var valuedate = ds.Tables[0].Rows[row]["起息日"].ToString();
                var maturitydate = ds.Tables[0].Rows[row]["到期日期"].ToString();
                string nearAmount1 = ds.Tables[0].Rows[row]["货币一近端交易量"].ToString();
                string nearAmount2 = ds.Tables[0].Rows[row]["货币二近端交易量"].ToString();
                string farAmount1 = ds.Tables[0].Rows[row]["货币一远端交易量"].ToString();
                string farAmount2 = ds.Tables[0].Rows[row]["货币二远端交易量"].ToString();
                string folder = ds.Tables[0].Rows[row]["业务单元"].ToString();
                string customer = ds.Tables[0].Rows[row]["交易对手"].ToString();
                string spotmargin = ds.Tables[0].Rows[row]["即期点差"].ToString();
                string clientspot = ds.Tables[0].Rows[row]["客户即期价格"].ToString();
                string nearmargin = ds.Tables[0].Rows[row]["近端点差"].ToString();
                string clientnearfwd = ds.Tables[0].Rows[row]["近端价格"].ToString();
                string farmargin = ds.Tables[0].Rows[row]["远端点差"].ToString();
                string val4 = ds.Tables[0].Rows[row]["近端成本价格"].ToString();
                string val5 = ds.Tables[0].Rows[row]["远端成本价格"].ToString();
                //外管局
                CheckResult branchResult = checkData.CheckBranch(folder, customer);
                result1.AppendMsg(branchResult);
                //交易类型
                if (!typeofinstr.Equals("SWAP"))
                {
                    CheckResult cr = new CheckResult();
                    cr.Message = "\"" + "交易类型 " + "\"" + " 必须是 SWAP" + ";";
                    cr.Success = false;
                    result1.AppendMsg(cr);
                }
                //状态
                string dealstatus = ds.Tables[0].Rows[row]["交易状态"].ToString();
                if (!dealstatus.Equals("V"))
                {
                    CheckResult cr = new CheckResult();
                    cr.Message = "\"" + "交易状态 " + "\"" + " 必须是 V" + ";";
                    cr.Success = false;
                    result1.AppendMsg(cr);
                }

                CheckResult crPair = checkData.CheckPair(pair);
                result1.AppendMsg(crPair);
                // This overload runs a reduced set of checks. The margin numeric checks,
                // CheckClientSpot, the amount-scale checks, the deal-purpose check and the
                // trading-mode check are not made, so 结售汇 is never filled here.
                if (crPair.Success)
                {
                    //外汇掉期起息日
                    result1.AppendMsg(checkData.CheckSwapDate(pair, tradedate, valuedate, maturitydate));
                    //外汇掉期远端ClientFwd价格检查
                    result1.AppendMsg(checkData.CheckClientFwdSwap(spotrate, pair, nearPts, farPts, farRate, ref nearRate, farmargin, nearmargin, spotmargin, clientspot, clientnearfwd));
                    //外汇掉期交易量一货币一
                    CheckResult crAmount1 = checkData.CheckAmountCur1(nearAmount1, nearAmount2, pair, nearRate);
                    result1.AppendMsg(crAmount1);
                    //外汇掉期交易量二货币二
                    CheckResult crAmount2 = checkData.CheckAmountCur2(farAmount1, farAmount2, pair, farRate);

                    // Capture-amount handling matches the full check; entries are appended after
                    // those of earlier chunks.
                    if (result1.CaptureAmount == "2")
                    {
                        result1.AppendMsg(crAmount2);
                        result1.CaptureAmount = "2";
                    }
                    else
                        result1.AppendMsg(crAmount2);
                    if (nearAmount2.Replace("-", "").Equals(farAmount2.Replace("-", "")))
                        result1.CaptureAmount = "2";
                    if (!string.IsNullOrEmpty(result1.CaptureAmount))
                        ltCaptureAmount.Add(result1.CaptureAmount);
                    else
                        ltCaptureAmount.Add("1");//存储外汇掉期对应的手工录入类型
                    //检查近端远端金额
                    if (crAmount1.Success && crAmount2.Success)
                    {
                        //货币一：近端交易量和远端交易量必须一致
                        //货币二：近端交易量和远端交易量必须一致
                        //货币一：近端交易量和远期交易量不一致 -> 起息日是SPOTDATE
                        //货币二：近端交易量和远期交易量不一致 -> 起息日是SPOTDATE
                        string spotDate = CommonServer.AdvanceDate(pair, int.Parse(tradedate), "SPOT").ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        if (!nearAmount1.Replace("-", "").Equals(farAmount1.Replace("-", "")) && !nearAmount2.Replace("-", "").Equals(farAmount2.Replace("-", "")))
                        {
                            if (spotDate.CompareTo(valuedate) < 0)
                            {
                                CheckResult cr3 = new CheckResult();
                                cr3.Success = false;
                                cr3.Message += "起息日大于SPOTDATE的交易，交易量必须相同！";
                                result1.AppendMsg(cr3);
                            }
                        }

                        //远端交易大于近端交易
                        CheckResult cr = checkData.CheckNearPlusMinus(nearAmount1, farAmount1);
                        result1.AppendMsg(cr);
                        CheckResult cr1 = checkData.CheckFwrPlusMinus(nearAmount2, farAmount2);
                        result1.AppendMsg(cr1);
                        //近端货币一和货币二交易
                        CheckResult cr2 = checkData.CheckAmount1PlusMinus(nearAmount1, nearAmount2);
                        result1.AppendMsg(cr2);
                    }
                }

                //成功失败
                ds.Tables[0].Rows[row]["检查"] = result1.Success ? "√" : "Χ";
                if (!result1.Success)
                {
                    valid = false;
                }
                //错误信息
                if (!result1.Message.Equals(""))
                {
                    ds.Tables[0].Rows[row]["信息"] = result1.Message;
                }
                else
                {
                    ds.Tables[0].Rows[row]["信息"] = "ok";
                }
            }
            bool flag = false;
            string errorcode = "";
            Dictionary<string, string> trialresult = null;
            // The trial here covers only the rows of this range.
            if (valid)
            {
                //业务检查
                trialresult = CheckTrial(obj, ref flag, ref errorcode, start, end);
            }
            if (trialresult != null)
            {
                if (trialresult.Count > 0 && !flag)
                {
                    for (int r = 0; r < trialresult.Keys.Count; r++)
                    {
                        CheckResult cr = new CheckResult();
                        string id = ds.Tables[0].Rows[r]["ID"].ToString();
                        if (trialresult.ContainsKey(id))
                        {
                            CheckResult cr1 = new CheckResult();
                            string code = trialresult[id];
                            if (code.Equals("8803"))
                            {
                                cr1.Message = "未定义信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("8805"))
                            {
                                cr1.Message = "超过信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("8813"))
                            {
                                cr1.Message = "未定义清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("8815"))
                            {
                                cr1.Message = "超过清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (code.Equals("0000"))
                            {
                            }
                            else
                            {
                                cr1.Message = "试算不成功: " + ResourceUtil.GetValue(code);
                                cr1.Success = false;
                                cr.AppendMsg(cr1);
                            }
                        }
                        //成功失败
                        ds.Tables[0].Rows[r]["检查"] = cr.Success ? "√" : "Χ";
                        //错误信息
                        if (!cr.Message.Equals(""))
                        {
                            ds.Tables[0].Rows[r]["信息"] = cr.Message;
                        }
                        else
                        {
                            ds.Tables[0].Rows[r]["信息"] = "ok";
                        }
                    }
                }
                else if (!flag)
                {
                    for (int r = 0; r < trialresult.Keys.Count; r++)
                    {
                        CheckResult cr = new CheckResult();
                        cr.Success = false;
                        cr.Message = ResourceUtil.GetValue(errorcode);
                        //成功失败
                        ds.Tables[0].Rows[r]["检查"] = cr.Success ? "√" : "Χ";
                        //错误信息
                        if (!cr.Message.Equals(""))
                        {
                            ds.Tables[0].Rows[r]["信息"] = cr.Message;
                        }
                        else
                        {
                            ds.Tables[0].Rows[r]["信息"] = "ok";
                        }
                    }
                }
            }
            // Only rows inside the range decide the result; rows outside it are not examined
            // again.
            for (int row = start; (row < end) && (row < ds.Tables[0].Rows.Count); row++)
            {
                if (ds.Tables[0].Rows[row]["检查"].ToString() != "√")
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查数据业务校验
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private Dictionary<string, string> CheckTrial(Object obj, ref bool flag, ref string errorcode)
        {
            // The whole table is sent to the server as one XML document wrapped in a one-element
            // array.
            string data = GetData(obj);
            ATSFeedMessage message = ImportHandlerService.BatchTrial_Swap(new string[] { data.ToString() });
            string s = message.ToXML();
            string[] arrData = new string[0];
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Header Code 0000 means the batch passed: flag is set and an empty map is returned.
            if (message.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                flag = true;
                return dic;
            }
            else
            {
                // Code 0005 carries per-row results in the Comment header as id=code pairs
                // separated by '|'. Any other code is kept in errorcode, and the map stays empty.
                if (message.GetHeaderField("Code").GetFieldValue().Equals("0005"))
                {
                    string str = message.GetHeaderField("Comment").GetFieldValue().Trim();
                    arrData = str.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    errorcode = message.GetHeaderField("Code").GetFieldValue();
                }
                if (arrData.Length != 0)
                {
                    for (int i = 0; i < arrData.Length; i++)
                    {
                        string[] arrtxt = new string[0];
                        // Example: a Comment of "1=8803|3=0000" gives {"1":"8803","3":"0000"}. A
                        // piece that does not split into exactly two non-empty parts, such as
                        // "2=", is dropped.
                        arrtxt = arrData[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrtxt.Length == 2)
                        {
                            // Dictionary.Add throws if the same id appears twice in the Comment.
                            dic.Add(arrtxt[0], arrtxt[1]);
                        }
                    }
                }
                return dic;
            }
        }

        /// <summary>
        /// 检查数据业务校验
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private Dictionary<string, string> CheckTrial(Object obj, ref bool flag, ref string errorcode, int start, int end)
        {
            // Works like the unranged trial, except that only rows start to end-1 are serialised.
            string data = GetData(obj, start, end);
            ATSFeedMessage message = ImportHandlerService.BatchTrial_Swap(new string[] { data.ToString() });
            string s = message.ToXML();
            string[] arrData = new string[0];
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (message.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                flag = true;
                return dic;
            }
            else
            {
                if (message.GetHeaderField("Code").GetFieldValue().Equals("0005"))
                {
                    string str = message.GetHeaderField("Comment").GetFieldValue().Trim();
                    arrData = str.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    errorcode = message.GetHeaderField("Code").GetFieldValue();
                }
                if (arrData.Length != 0)
                {
                    for (int i = 0; i < arrData.Length; i++)
                    {
                        string[] arrtxt = new string[0];
                        arrtxt = arrData[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrtxt.Length == 2)
                        {
                            dic.Add(arrtxt[0], arrtxt[1]);
                        }
                    }
                }
                return dic;
            }
        }

        /// <summary>
        /// 导入数据库
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExportDB(Object obj)
        {
            // GetData returns an empty string only for a non-DataSet argument; in that case the
            // export stops before any server call.
            string data = GetData(obj);
            if (string.IsNullOrEmpty(data))
            {
                return false;
            }
            // All rows are inserted in one BatchInsert_Swap request, and Code 0000 means success.
            ATSFeedMessage message = ImportHandlerService.BatchInsert_Swap(new string[] { data });
            if (message.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                return true;
            }
            else
            {
                string comment = message.GetHeaderField("Comment").GetFieldValue();
                // For any other code, an error box shows the code (or an empty string when it is
                // null) together with the Comment text wrapped in an Exception, and false is
                // returned.
                MsgBox.ErrorMsgBox(message.GetHeaderField("Code").GetFieldValue() ?? "", new System.Exception(comment));
                return false;
            }
        }
        /// <summary>
        /// 导入数据库
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExportDB(Object obj, int start, int end)
        {
            // Inserts only rows start to end-1, built by the ranged GetData, which also tags each
            // record with INF0 BATCH.
            string data = GetData(obj, start, end);
            if (string.IsNullOrEmpty(data))
            {
                return false;
            }
            ATSFeedMessage message = ImportHandlerService.BatchInsert_Swap(new string[] { data });
            if (message.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                return true;
            }
            else
            {
                string comment = message.GetHeaderField("Comment").GetFieldValue();
                MsgBox.ErrorMsgBox(message.GetHeaderField("Code").GetFieldValue() ?? "", new System.Exception(comment));
                return false;
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string GetData(Object obj)
        {
            // Builds the XML that both the trial and the insert send: an XML declaration and a
            // Body element holding one FXSWAPDEALS record per row.
            DataSet ds = obj as DataSet;
            string message = string.Empty;
            // One timestamp is taken for the whole call, so every record gets the same CAPTUREDATE
            // and LASTMODIFDATE.
            DateTime dt = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            if (ds == null) { return ""; }

            // When no CheckData has run on this instance, a checker is created here, because
            // _PairDigit and the value helpers below need one.
            if (checkData == null) { checkData = new CheckDataClass(); }
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>")
               .Append("<Body>");
            double nearPts = 0.0;
            double spotRate = 0.0;
            String folder = null;
            //最后一列标明结售汇
            int index = ds.Tables[0].Columns.Count - 1;
            // index is the last column, which is 结售汇 when the table came from ImportDataSource.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                sb.Append("<FXSWAPDEALS type=\"T\">");
                string nearAmounts1 = "";//近交易量1
                string nearAmounts2 = "";//近交易量2
                string farAmounts1 = "";//远交易量1
                string farAmounts2 = "";//远交易量2
                string pair = "";
                string tradDate = "";
                string valueDate = "";
                // The loop stops before the last column, so 结售汇 is never emitted as a field; only
                // columns named in _DataNames become elements.
                for (int j = 0; j < ds.Tables[0].Columns.Count - 1; j++)
                {
                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("是否豁免"))
                        {
                            Console.WriteLine(Convert.ToString(ds.Tables[0].Columns[j]));
                        }
                        // These row values are captured along the way for the SWAPTYPE decision
                        // and the BRANCHNAME lookup after the loop.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元"))
                            folder = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币一近端交易量"))
                            nearAmounts1 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币二近端交易量"))
                            nearAmounts2 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币一远端交易量"))
                            farAmounts1 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币二远端交易量"))
                            farAmounts2 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币对"))
                            pair = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易日期"))
                            tradDate = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("起息日"))
                            valueDate = Convert.ToString(ds.Tables[0].Rows[i][j]);

                        var value = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        var dname = Convert.ToString(ds.Tables[0].Columns[j]);
                        // The element name is the mapped database name in upper case; for example,
                        // 货币对 becomes a PAIR element with type "S".
                        var cname = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        var ss = Convert.ToString(ds.Tables[0].Rows[i][index]);//结售汇
                        // The deal-purpose value is passed through checkDealPurposeIsNumber
                        // together with the row's 结售汇 text that CheckData stored.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易目的"))
                            value = checkData.checkDealPurposeIsNumber(value, ss);


                        // Spot margin, near points and near margin values are normalised by
                        // checkNum before output.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("即期点差"))
                        {
                            value = checkData.checkNum(value);
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("近端点"))
                        {
                            value = checkData.checkNum(value);
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("近端点差"))
                        {
                            value = checkData.checkNum(value);
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("近端点差"))
                        {
                            value = checkData.checkNum(value);
                        }
                        //输出数据
                        var dataxml = string.Format("<{0} type = \"S\">{1}</{0}>", cname, System.Security.SecurityElement.Escape(value));
                        // SecurityElement.Escape replaces the XML-special characters <, >, &, "
                        // and ' in the value. The element text is fixed at this point; the parsing
                        // below does not change it.
                        if (cname.Equals("NEARPTS", StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (checkData._PairDigit.ContainsKey(Convert.ToString(ds.Tables[0].Rows[i]["货币对"])))
                            {
                                string pairDigit = checkData._PairDigit[Convert.ToString(ds.Tables[0].Rows[i]["货币对"])];
                                // Near points are divided by ten to the pair's digit count from
                                // _PairDigit, so 25 points with 4 digits give 25 / 10^4 = 0.0025.
                                // An empty value counts as 0, a pair without a digit entry keeps
                                // the raw number, and a non-numeric value makes double.Parse
                                // throw.
                                nearPts = (string.IsNullOrEmpty(value) ? 0.0 : double.Parse(value)) / Math.Pow(double.Parse("10"), double.Parse(pairDigit));
                            }
                            else
                            {
                                nearPts = string.IsNullOrEmpty(value) ? 0.0 : double.Parse(value);
                            }
                        }
                        if (cname.Equals("SPOTRATE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // An empty spot price parses as 0.
                            spotRate = string.IsNullOrEmpty(value) ? 0.0 : double.Parse(value);
                        }
                        sb.Append(dataxml);
                    }
                }
                //外汇掉期交易类型
                try
                {
                    // SWAPTYPE depends on the amounts and dates when both a pair and a trade date
                    // are present. If either currency's near and far amounts match ignoring sign,
                    // the type is R when the value date is on or before spot and F when it is
                    // after. If both currencies differ, the type is N only when the value date
                    // equals spot, and no element is written otherwise. Without a pair or trade
                    // date, the type is R.
                    if (!string.IsNullOrEmpty(pair) && !string.IsNullOrEmpty(tradDate))
                    {
                        string spotDate = CommonServer.AdvanceDate(pair, int.Parse(tradDate), "SPOT").ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        if (nearAmounts1.Replace("-", "").Equals(farAmounts1.Replace("-", "")) || nearAmounts2.Replace("-", "").Equals(farAmounts2.Replace("-", "")))
                        {
                            if (spotDate.CompareTo(valueDate) >= 0)
                                sb.Append("<SWAPTYPE type=\"S\">").Append("R").Append("</SWAPTYPE>");
                            else
                                sb.Append("<SWAPTYPE type=\"S\">").Append("F").Append("</SWAPTYPE>");
                        }
                        else
                        {
                            if (spotDate.Equals(valueDate))
                                sb.Append("<SWAPTYPE type=\"S\">").Append("N").Append("</SWAPTYPE>");
                        }
                    }
                    else
                    {
                        sb.Append("<SWAPTYPE type=\"S\">").Append("R").Append("</SWAPTYPE>");
                    }
                }
                catch (Exception ex)
                {
                    // A parse or date failure is logged, and the record is written without a
                    // SWAPTYPE element.
                    LogHelper.Error(ex);
                }



                sb.Append("<INPUTMODE type=\"S\">").Append("I").Append("</INPUTMODE>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">").Append("N").Append("</FWDSWAPHEDGEMETHOD>");
                sb.Append("<FIXINGTYPE type=\"S\">").Append("F").Append("</FIXINGTYPE>");
                sb.Append("<TYPEOFEVENT type=\"S\">").Append("A").Append("</TYPEOFEVENT>");
                // The capture date is today as yyyyMMdd. The modification time uses hh, the
                // 12-hour hour, with no AM/PM marker.
                sb.Append("<CAPTUREDATE type=\"S\">").Append(dt.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo)).Append("</CAPTUREDATE>");
                sb.Append("<LASTMODIFDATE type=\"S\">").Append(dt.ToString("yyyy-MM-dd hh:mm:ss", DateTimeFormatInfo.InvariantInfo)).Append("</LASTMODIFDATE>");
                sb.Append("<USERLAST type=\"S\">").Append(LocalEnv.UserInfo.UserName).Append("</USERLAST>");
                sb.Append("<MARGINSALE type=\"S\">").Append("N").Append("</MARGINSALE>");
                // CAPTUREDAMOUNT comes from the type CheckData stored for row i, or "1" when the
                // list has no entry at that index.
                if (ltCaptureAmount.Count > i)
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append(ltCaptureAmount[i]).Append("</CAPTUREDAMOUNT>");
                else
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append("1").Append("</CAPTUREDAMOUNT>");

                sb.Append("<TAG7 type=\"S\">").Append("true").Append("</TAG7>");
                // The branch name is derived by BranchJudge.FolderBranch from this row's 业务单元
                // value.
                sb.Append("<BRANCHNAME type=\"S\">").Append(BranchJudge.FolderBranch(folder)).Append("</BRANCHNAME>");
                sb.Append("</FXSWAPDEALS>");
            }
            sb.Append("</Body>");
            return sb.ToString();
        }

        /// <summary>
        /// 数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string GetData(Object obj, int start, int end)
        {
            // Serialises rows start to end-1 in the same way. Unlike the unranged version, it
            // writes the parsed spot price as an extra CLIENTSPOT element, adds INF0 BATCH, and
            // leaves the 交易目的 and margin values unchanged.
            DataSet ds = obj as DataSet;
            string message = string.Empty;
            DateTime dt = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            if (ds == null) { return ""; }
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>")
               .Append("<Body>");
            double nearPts = 0.0;
            double spotRate = 0.0;
            String folder = null;
            // i is the absolute row number, so ltCaptureAmount[i] below must hold row i's entry,
            // which the ascending chunk order of the ranged CheckData provides.
            for (int i = start; (i < end) && (i < ds.Tables[0].Rows.Count); i++)
            {
                sb.Append("<FXSWAPDEALS type=\"T\">");
                string nearAmounts1 = "";//近交易量1
                string nearAmounts2 = "";//近交易量2
                string farAmounts1 = "";//远交易量1
                string farAmounts2 = "";//远交易量2
                string pair = "";
                string tradDate = "";
                string valueDate = "";
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("是否豁免"))
                        {
                            Console.WriteLine(Convert.ToString(ds.Tables[0].Columns[j]));
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元"))
                            folder = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币一近端交易量"))
                            nearAmounts1 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币二近端交易量"))
                            nearAmounts2 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币一远端交易量"))
                            farAmounts1 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币二远端交易量"))
                            farAmounts2 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币对"))
                            pair = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易日期"))
                            tradDate = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("起息日"))
                            valueDate = Convert.ToString(ds.Tables[0].Rows[i][j]);

                        var value = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        var dname = Convert.ToString(ds.Tables[0].Columns[j]);
                        var cname = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        //输出数据
                        var dataxml = string.Format("<{0} type = \"S\">{1}</{0}>", cname, System.Security.SecurityElement.Escape(value));
                        if (cname.Equals("NEARPTS", StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (checkData._PairDigit.ContainsKey(Convert.ToString(ds.Tables[0].Rows[i]["货币对"])))
                            {
                                string pairDigit = checkData._PairDigit[Convert.ToString(ds.Tables[0].Rows[i]["货币对"])];
                                nearPts = (string.IsNullOrEmpty(value) ? 0.0 : double.Parse(value)) / Math.Pow(double.Parse("10"), double.Parse(pairDigit));
                            }
                            else
                            {
                                nearPts = string.IsNullOrEmpty(value) ? 0.0 : double.Parse(value);
                            }
                        }
                        if (cname.Equals("SPOTRATE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            spotRate = string.IsNullOrEmpty(value) ? 0.0 : double.Parse(value);
                        }
                        sb.Append(dataxml);
                    }
                }
                //外汇掉期交易类型
                try
                {
                    if (!string.IsNullOrEmpty(pair) && !string.IsNullOrEmpty(tradDate))
                    {
                        string spotDate = CommonServer.AdvanceDate(pair, int.Parse(tradDate), "SPOT").ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        if (nearAmounts1.Replace("-", "").Equals(farAmounts1.Replace("-", "")) || nearAmounts2.Replace("-", "").Equals(farAmounts2.Replace("-", "")))
                        {
                            if (spotDate.CompareTo(valueDate) >= 0)
                                sb.Append("<SWAPTYPE type=\"S\">").Append("R").Append("</SWAPTYPE>");
                            else
                                sb.Append("<SWAPTYPE type=\"S\">").Append("F").Append("</SWAPTYPE>");
                        }
                        else
                        {
                            if (spotDate.Equals(valueDate))
                                sb.Append("<SWAPTYPE type=\"S\">").Append("N").Append("</SWAPTYPE>");
                        }
                    }
                    else
                    {
                        sb.Append("<SWAPTYPE type=\"S\">").Append("R").Append("</SWAPTYPE>");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }



                sb.Append("<INPUTMODE type=\"S\">").Append("I").Append("</INPUTMODE>");
                // spotRate is the value parsed from this row's 即期价格 column.
                // StringBuilder.Append(double) formats it with the current culture.
                sb.Append("<CLIENTSPOT type=\"S\">").Append(spotRate).Append("</CLIENTSPOT>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">").Append("N").Append("</FWDSWAPHEDGEMETHOD>");
                sb.Append("<FIXINGTYPE type=\"S\">").Append("F").Append("</FIXINGTYPE>");
                sb.Append("<TYPEOFEVENT type=\"S\">").Append("A").Append("</TYPEOFEVENT>");
                sb.Append("<CAPTUREDATE type=\"S\">").Append(dt.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo)).Append("</CAPTUREDATE>");
                sb.Append("<LASTMODIFDATE type=\"S\">").Append(dt.ToString("yyyy-MM-dd hh:mm:ss", DateTimeFormatInfo.InvariantInfo)).Append("</LASTMODIFDATE>");
                sb.Append("<USERLAST type=\"S\">").Append(LocalEnv.UserInfo.UserName).Append("</USERLAST>");
                sb.Append("<MARGINSALE type=\"S\">").Append("N").Append("</MARGINSALE>");
                if (ltCaptureAmount.Count > i)
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append(ltCaptureAmount[i]).Append("</CAPTUREDAMOUNT>");
                else
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append("1").Append("</CAPTUREDAMOUNT>");
                // Every record from this overload is tagged BATCH in INF0.
                sb.Append("<INF0 type=\"S\">").Append("BATCH").Append("</INF0>");
                sb.Append("<TAG7 type=\"S\">").Append("true").Append("</TAG7>");
                sb.Append("<BRANCHNAME type=\"S\">").Append(BranchJudge.FolderBranch(folder)).Append("</BRANCHNAME>");
                sb.Append("</FXSWAPDEALS>");
            }
            sb.Append("</Body>");
            return sb.ToString();
        }

        /// <summary>
        /// Builds FXSWAPDEALS records without an XML declaration or Body wrapper, and counts the
        /// records so that a '$' follows every 100th one.
        /// </summary>
        public string GetDataNew(Object obj)
        {
            DataSet ds = obj as DataSet;
            string message = string.Empty;
            DateTime dt = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            if (ds == null) { return ""; }
            int cnt = 0;
            double nearPts = 0.0;
            double spotRate = 0.0;
            String folder = null;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                sb.Append("<FXSWAPDEALS type=\"T\">");
                string nearAmounts1 = "";//近交易量1
                string nearAmounts2 = "";//近交易量2
                string farAmounts1 = "";//远交易量1
                string farAmounts2 = "";//远交易量2
                string pair = "";
                string tradDate = "";
                string valueDate = "";
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("是否豁免"))
                        {
                            Console.WriteLine(Convert.ToString(ds.Tables[0].Columns[j]));
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元"))
                            folder = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币一近端交易量"))
                            nearAmounts1 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币二近端交易量"))
                            nearAmounts2 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币一远端交易量"))
                            farAmounts1 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币二远端交易量"))
                            farAmounts2 = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("货币对"))
                            pair = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易日期"))
                            tradDate = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("起息日"))
                            valueDate = Convert.ToString(ds.Tables[0].Rows[i][j]);

                        var value = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        var dname = Convert.ToString(ds.Tables[0].Columns[j]);
                        var cname = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        //输出数据
                        var dataxml = string.Format("<{0} type = \"S\">{1}</{0}>", cname, System.Security.SecurityElement.Escape(value));
                        if (cname.Equals("NEARPTS", StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (checkData._PairDigit.ContainsKey(Convert.ToString(ds.Tables[0].Rows[i]["货币对"])))
                            {
                                string pairDigit = checkData._PairDigit[Convert.ToString(ds.Tables[0].Rows[i]["货币对"])];
                                nearPts = double.Parse(value) / Math.Pow(double.Parse("10"), double.Parse(pairDigit));
                            }
                            else
                            {
                                nearPts = double.Parse(value);
                            }
                        }
                        if (cname.Equals("SPOTRATE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            spotRate = double.Parse(value);
                        }
                        sb.Append(dataxml);
                    }
                }
                //外汇掉期交易类型
                try
                {
                    if (!string.IsNullOrEmpty(pair) && !string.IsNullOrEmpty(tradDate))
                    {
                        string spotDate = CommonServer.AdvanceDate(pair, int.Parse(tradDate), "SPOT").ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                        if (nearAmounts1.Replace("-", "").Equals(farAmounts1.Replace("-", "")) || nearAmounts2.Replace("-", "").Equals(farAmounts2.Replace("-", "")))
                        {
                            if (spotDate.CompareTo(valueDate) >= 0)
                                sb.Append("<SWAPTYPE type=\"S\">").Append("R").Append("</SWAPTYPE>");
                            else
                                sb.Append("<SWAPTYPE type=\"S\">").Append("F").Append("</SWAPTYPE>");
                        }
                        else
                        {
                            if (spotDate.Equals(valueDate))
                                sb.Append("<SWAPTYPE type=\"S\">").Append("N").Append("</SWAPTYPE>");
                        }
                    }
                    else
                    {
                        sb.Append("<SWAPTYPE type=\"S\">").Append("R").Append("</SWAPTYPE>");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }



                sb.Append("<INPUTMODE type=\"S\">").Append("I").Append("</INPUTMODE>");
                sb.Append("<CLIENTSPOT type=\"S\">").Append(spotRate).Append("</CLIENTSPOT>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">").Append("N").Append("</FWDSWAPHEDGEMETHOD>");
                sb.Append("<FIXINGTYPE type=\"S\">").Append("F").Append("</FIXINGTYPE>");
                sb.Append("<TYPEOFEVENT type=\"S\">").Append("A").Append("</TYPEOFEVENT>");
                sb.Append("<CAPTUREDATE type=\"S\">").Append(dt.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo)).Append("</CAPTUREDATE>");
                sb.Append("<LASTMODIFDATE type=\"S\">").Append(dt.ToString("yyyy-MM-dd hh:mm:ss", DateTimeFormatInfo.InvariantInfo)).Append("</LASTMODIFDATE>");
                sb.Append("<USERLAST type=\"S\">").Append(LocalEnv.UserInfo.UserName).Append("</USERLAST>");
                sb.Append("<MARGINSALE type=\"S\">").Append("N").Append("</MARGINSALE>");
                if (ltCaptureAmount.Count > i)
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append(ltCaptureAmount[i]).Append("</CAPTUREDAMOUNT>");
                else
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append("1").Append("</CAPTUREDAMOUNT>");
                sb.Append("<INF0 type=\"S\">").Append("BATCH").Append("</INF0>");
                sb.Append("<TAG7 type=\"S\">").Append("true").Append("</TAG7>");
                sb.Append("<BRANCHNAME type=\"S\">").Append(BranchJudge.FolderBranch(folder)).Append("</BRANCHNAME>");
                sb.Append("</FXSWAPDEALS>");
                // cnt counts records since the last '$'. Rows 1 to 99 raise it to 99; the 100th
                // row sees 99, resets cnt to 0 and is followed by '$'.
                if (cnt != 99)
                {
                    cnt++;
                    sb.Append("</FXSWAPDEALS>");
                }
                else
                {
                    cnt = 0;
                    sb.Append("</FXSWAPDEALS>").Append("$");
                }

            }
            return sb.ToString();
        }
        /// <summary>
        /// 校验数据头部是否符合
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool GetColumns(Object obj)
        {
            // Collects the table's header names and returns false as soon as any _DataNames key is
            // missing. Extra columns such as 检查, 信息 and 结售汇 are allowed.
            DataSet ds = obj as DataSet;
            List<string> list = new List<string>();
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                list.Add(ds.Tables[0].Columns[i].ColumnName.ToString());
            }
            for (int i = 0; i < _DataNames.Count; i++)
            {
                foreach (string temp in _DataNames.Keys)
                {
                    if (!list.Contains(temp))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
