/*
 * Imports spot foreign-exchange deals from an Excel sheet, checks them row by row, and sends them
 * to a server as XML, first for a trial run and then for insertion. The import handler drives it
 * through IImportPlugin. ImportDataSource loads the "SpotDeals" sheet into a DataSet and adds the
 * ID and result columns. CheckData runs local field and business checks, then a server trial, and
 * ExportDB serializes the rows with GetData and submits them. CheckData and GetData share
 * ltCaptureAmount, so capture amounts reach the XML only when CheckData ran first; otherwise every
 * row gets "1". Ranged overloads take a window from start up to but not including end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using System.Data;
using Brivalin.Common;

using Ats.Message;
using Ats.Pingo.DealManager.DealCapture;
using Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// Registers itself with the ImportHandler singleton in its constructor and reports "SPOT" as
    /// its data type.
    /// </summary>
    public class SpotImportHdl: IImportPlugin
    {
        // key:字段名称 value
        Dictionary<string, CheckObj> _CheckDic = null;
        
        /// <summary>
        /// Created anew by each CheckData call, and by GetData(object) when still null. GetData
        /// uses it to rewrite the 交易目的 and 即期点差 values.
        /// </summary>
        CheckDataClass checkData = null;
        //验证该条交易是否成功，如果成功将记录对应的结售汇数据
        IList<String> ltCaptureAmount = new List<String>();

        //客户端定义的数据名称
        private Dictionary<string, string> _DataNames = null;

        /// <summary>
        /// 构造函数，自动向导入系统注册外币即期模块
        /// </summary>
        public SpotImportHdl()
        {
            // Builds the header-to-field map first. GetColumns treats every key in that map as a
            // required column.
            initDataName();            

            // Each entry pairs a required column with a check code that is passed to
            // CheckDataClass.Check. The -1 index is replaced in CheckData by the column's position
            // before any row is read. All ten keys also appear in _DataNames, so once GetColumns
            // passes, every one of them is found and no index stays at -1.
            _CheckDic = new Dictionary<string, CheckObj>();
           
            _CheckDic.Add("货币对", new CheckObj(-1, "100000"));
            _CheckDic.Add("即期价格", new CheckObj(-1, "110000"));
            _CheckDic.Add("货币一交易量", new CheckObj(-1, "110000"));
            _CheckDic.Add("货币二交易量", new CheckObj(-1, "110000"));
            _CheckDic.Add("对客即期价格", new CheckObj(-1, "110000"));
            _CheckDic.Add("起息日", new CheckObj(-1, "101000"));
            _CheckDic.Add("交易日期", new CheckObj(-1, "101000"));
            _CheckDic.Add("交易对手", new CheckObj(-1, "100010"));
            _CheckDic.Add("交易状态", new CheckObj(-1, "100100"));
            _CheckDic.Add("业务单元", new CheckObj(-1, "100001"));

            // Registration runs last, after both maps are filled, so the plugin is complete when
            // the handler receives it. Each new instance registers itself again.
            IImportHandler importHandler = ImportHandler.Instance();
            importHandler.RegisterPlugin(this);
        }

        /// <summary>
        /// Maps each expected Excel header to a lowercase field name, which GetData uppercases into
        /// an XML element name; for example "货币对" becomes &lt;PAIR&gt;. The "ID" key is met by the
        /// column ImportDataSource adds, so GetColumns passes only for tables that already have
        /// that column.
        /// </summary>
        private void initDataName()
        {
            _DataNames = new Dictionary<string, string>();
            _DataNames.Add("外部编号", "downloadkey");
            _DataNames.Add("交易对手", "customer");
            _DataNames.Add("业务单元", "folder");
            _DataNames.Add("交易日期", "tradedate");
            _DataNames.Add("交易类型", "typeofinstr");
            _DataNames.Add("交易状态", "dealstatus");
            _DataNames.Add("货币对", "pair");
            _DataNames.Add("对客即期价格", "clientspot");
            _DataNames.Add("货币一交易量", "amount1");
            _DataNames.Add("货币二交易量", "amount2");
            _DataNames.Add("起息日", "valuedate");
            _DataNames.Add("备注1", "comments");
            _DataNames.Add("备注2", "inf1");
            _DataNames.Add("即期价格", "spotrate");
            _DataNames.Add("即期点差", "spotmargin");
            _DataNames.Add("ID", "spotdealsid");
            _DataNames.Add("是否豁免", "tag0");
            _DataNames.Add("交易员", "username");
            _DataNames.Add("交易目的", "tag6");
            _DataNames.Add("交易来源", "inf0");
            _DataNames.Add("成本价格", "val4");
            _DataNames.Add("交易性质", "tag4");
            _DataNames.Add("交易模式", "tradingmode");
        }
        /// <summary>
        /// The "ID" column listed here is the one ImportDataSource generates, not one read from the
        /// sheet.
        /// </summary>
        public IList<string> GetUnavailableColumns()
        {
            IList<string> unavailableColumns = new List<string>();
            unavailableColumns.Add("ID");
            return unavailableColumns;
        }
        

        #region IImportPlugin 成员

        //获取插件类型
        public string GetDataType()
        {
            // CheckData also requires this same literal in each row's 交易类型 column.
            return "SPOT";
        }

        //读取EXCEL文件，返回DataSet
        public  object ImportDataSource(string path)
        {
            // Reads the whole "SpotDeals" worksheet into the first table of the DataSet.
            string cmd = "select * from [SpotDeals$]";
            DataSet ds = new DataSet();
            // When Fill returns null, the method returns null before any column is added.
            ds = OleDbHelper.Fill(path, cmd, ref ds);
            if (ds == null) return null;
            // ID is added before the blank-row scan. It holds DBNull on every row, and DBNull's
            // text is empty, so ID never makes a blank row count as filled.
            DataColumn newcol = new DataColumn("ID", typeof(int));//每行添加ID，以便后续操作
            ds.Tables[0].Columns.Add(newcol);
            bool hasSpotMargin = true;
            bool hasClientSpot = true;
            //文件中不存在即期点差或对客即期价格时，新建该字段
            if (!ds.Tables[0].Columns.Contains("即期点差"))
            {
                // Optional columns are created when absent and filled row by row below, so later
                // code can read them without checking for them.
                ds.Tables[0].Columns.Add(new DataColumn("即期点差"));
                hasSpotMargin = false;
            }
            if (!ds.Tables[0].Columns.Contains("对客即期价格"))
            {
                ds.Tables[0].Columns.Add(new DataColumn("对客即期价格"));
                hasClientSpot = false;
            }
            // The index is 1-based so it can be used directly as the row ID. When a blank row is
            // removed, the decrement makes the next pass revisit the same position, which now
            // holds the following row. Example: rows [A, blank, B] give A the ID 1, drop the
            // blank, and give B the ID 2, so IDs stay consecutive across the kept rows.
            for (int rowIndex = 1; rowIndex <= ds.Tables[0].Rows.Count; rowIndex++)
            {
                bool hasValue = false;
                // A row counts as filled as soon as one cell has non-empty text. The optional
                // columns just added are still empty here, so they don't affect the result.
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[rowIndex - 1][col].ToString()))
                    {
                        hasValue = true;
                        break;
                    }
                }
                //删除空行
                if (!hasValue)
                {
                    // Removing the row shifts every later row up one position, which is why the
                    // index is stepped back.
                    ds.Tables[0].Rows.RemoveAt(rowIndex - 1);
                    rowIndex--;
                }
                else
                {
                    // This ID is the key that server trial replies are matched against in
                    // CheckData.
                    ds.Tables[0].Rows[rowIndex - 1]["ID"] = rowIndex;
                    if (!hasSpotMargin)
                    {
                        // When the sheet has no 即期点差 column, each row's spot margin defaults to
                        // "0".
                        ds.Tables[0].Rows[rowIndex - 1]["即期点差"] = "0";
                    }
                    if (!hasClientSpot)
                    {
                        // When the sheet has no 对客即期价格 column, each row copies its 即期价格 value into
                        // it.
                        ds.Tables[0].Rows[rowIndex - 1]["对客即期价格"] = ds.Tables[0].Rows[rowIndex - 1]["即期价格"];
                    }
                }
            }
            // Result columns are appended after the scan, so they play no part in blank-row
            // detection. CheckData writes the mark, the message and the 结售汇 value into them.
            ds.Tables[0].Columns.Add("检查");
            ds.Tables[0].Columns.Add("信息");
            ds.Tables[0].Columns.Add("结售汇");
            return ds;
        }

        /// <summary>
        /// Checks every row in two stages and returns true only when every row ends marked "√".
        /// Local checks run first. Only if all rows pass them is the whole table sent for a server
        /// trial, whose reply can overwrite each row's mark and message. When GetColumns finds a
        /// required column missing, it returns false without touching the table.
        /// </summary>
        public bool CheckData(object obj)
        {
            // Capture amounts are rebuilt from scratch on each full check. GetData later reads
            // them by row index.
            ltCaptureAmount.Clear();
            DataSet ds = obj as DataSet;
            bool flag = GetColumns(obj);
            if (!flag) return false;                
            checkData = new CheckDataClass();

            int index = 0;            
            bool result = true;

            //取得注册入导入系统的 EXCEL文件中的 字段名称 在 ds.Tables[0] 中对应的 下标
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                // Records each checked column's position so that rows can be read by index below.
                if (_CheckDic.ContainsKey(col.ColumnName))
                {
                    _CheckDic[col.ColumnName].Index = index;
                }
                index++;
            }

            // 遍历 数据源表 进行 检查 每行字段
            for(int i=0;i<ds.Tables[0].Rows.Count;i++)
            {
                // rs gathers every check result for the row. Its Success and Message decide the
                // row's mark and its 信息 text.
                CheckResult rs=new CheckResult();                
                foreach (string colName in _CheckDic.Keys)
                {
                    int j = _CheckDic[colName].Index;
                    object val=ds.Tables[0].Rows[i][j];                   
                    CheckResult t=checkData.Check(val, _CheckDic[colName].CheckIndex);
                    // A passing check adds no text. A failing check is written as the quoted
                    // column name, then the check's message, then ";", so messages from several
                    // checks join into one line.
                    t.Message=t.Success?"":"\""+colName + "\"" + t.Message + ";";
                    rs.AppendMsg(t);
                }
                //对字段值的检查
                String pair = ds.Tables[0].Rows[i]["货币对"].ToString();
                String clientSpot = ds.Tables[0].Rows[i]["对客即期价格"].ToString();
                String amount1 = ds.Tables[0].Rows[i]["货币一交易量"].ToString();                
                String amount2 = ds.Tables[0].Rows[i]["货币二交易量"].ToString();
                String spot = ds.Tables[0].Rows[i]["即期价格"].ToString();
                String spotmargin = ds.Tables[0].Rows[i]["即期点差"].ToString();
                String tradeDate = ds.Tables[0].Rows[i]["交易日期"].ToString();
                String valueDate = ds.Tables[0].Rows[i]["起息日"].ToString();
                String typeofInstr = ds.Tables[0].Rows[i]["交易类型"].ToString();
                String folder = ds.Tables[0].Rows[i]["业务单元"].ToString();
                String customer = ds.Tables[0].Rows[i]["交易对手"].ToString();
                String dealPurpose = ds.Tables[0].Rows[i]["交易目的"].ToString();
                String dealstatus = ds.Tables[0].Rows[i]["交易状态"].ToString();
                String tradingmode = ds.Tables[0].Rows[i]["交易模式"].ToString();
                // The status and type comparisons are exact, case-sensitive and untrimmed: only
                // "V" and "SPOT" pass.
                if (!dealstatus.Equals("V"))
                {
                    CheckResult r = new CheckResult();
                    r.Message = "\"交易状态 \" 必须是 V;";
                    r.Success = false;
                    rs.AppendMsg(r);
                }
                // CheckBranch receives the 业务单元 and 交易对手 values together.
                CheckResult branchResult = checkData.CheckBranch(folder, customer);
                rs.AppendMsg(branchResult);
                
                if (!typeofInstr.Equals("SPOT"))
                {
                    CheckResult r = new CheckResult();
                    r.Message = "\"交易类型 \" 必须是SPOT;";
                    r.Success = false;
                    rs.AppendMsg(r);
                }
                CheckResult pairResult = checkData.CheckPair(pair);
                rs.AppendMsg(pairResult);
                // The amount, date, rate and purpose checks run only when CheckPair accepted the
                // pair.
                if (pairResult.Success)
                {
                    // The pair is split on "/", so the first currency is checked against 货币一交易量
                    // and the second against 货币二交易量.
                    String[] currencyArray = pair.Split(new char[] {'/'});
                    rs.AppendMsg(checkData.CheckAmountScale(currencyArray[0], amount1));
                    rs.AppendMsg(checkData.CheckAmountScale(currencyArray[1], amount2));
                    rs.AppendMsg(checkData.CheckSpotDate(pair, tradeDate, valueDate));
                    rs.AppendMsg(checkData.CheckAmount(amount1, amount2, pair, clientSpot));

                    // An entry is added only for rows whose pair passed. It is rs.CaptureAmount
                    // after the amount check, or "1" when that is empty. Position i in the list
                    // matches row i only while every earlier row's pair also passed.
                    if (!String.IsNullOrEmpty(rs.CaptureAmount)) ltCaptureAmount.Add(rs.CaptureAmount);
                    else ltCaptureAmount.Add("1"); 
                    
                    rs.AppendMsg(checkData.CheckClientSpot(spot, pair, spotmargin, clientSpot));
                    // 检查交易目的
                    CheckResult ch1 = checkData.CheckDealPurpose(dealPurpose,amount1, amount2, pair, folder, customer);
                    // A passing purpose check may carry a value in its message. That value is
                    // moved into the 结售汇 column and the message is cleared before appending, so it
                    // doesn't appear in 信息. A failing check blanks 结售汇.
                    if (ch1.Success)
                    {
                        if (!String.IsNullOrEmpty(ch1.Message))
                        {
                            String jshuilv = ch1.Message;
                            ch1.Message = "";
                            ds.Tables[0].Rows[i]["结售汇"] = jshuilv;
                        }
                    }
                    else
                    {
                        ds.Tables[0].Rows[i]["结售汇"] = "";
                    }
                    rs.AppendMsg(ch1);
                }
                // 判定交易合作方是否需要交易目的   询问历史交易数据库
                if (rs.Success)
                {                    
                    CheckResult ch2 = checkData.checkDealPurpose(pair,folder, customer, dealPurpose);
                    rs.AppendMsg(ch2);
                }
                //交易模式非空时，需要验证下列字段
                CheckResult tradingmodeResult = checkData.checkTradingmode(tradingmode.Trim());
                    rs.AppendMsg(tradingmodeResult);

                // Any failed row sets result to false, which skips the server trial for the whole
                // table.
                ds.Tables[0].Rows[i]["检查"] = rs.Success?"√":"Χ";
                if(!rs.Success)
                    result=false;
                // An empty combined message is shown as "ok".
                if (!rs.Message.Equals(""))
                {
                    ds.Tables[0].Rows[i]["信息"] = rs.Message;
                }
                else
                {
                    ds.Tables[0].Rows[i]["信息"] = "ok";
                }
            }
            bool isRETURNSUCCESS = false;
            string RETURNEDCODE = "";
            Dictionary<string, string> errorBox = null; 
            // Trial outcomes work as follows. Code "0000" sets isRETURNSUCCESS and returns an
            // empty map, so the local marks stay. Code "0005" returns a map from row ID to a
            // per-row code and drives the first branch. Any other code leaves the map empty and
            // fills RETURNEDCODE, and the second branch then fails every row.
            if (result)
            {
                errorBox = CheckTrial(obj, ref isRETURNSUCCESS,ref RETURNEDCODE);
                if (errorBox != null)
                {
                    if (errorBox.Count > 0 && !isRETURNSUCCESS)
                    {
                        // Every row's mark and 信息 are replaced here, not merged with the local
                        // messages. Rows whose ID is not in the map get their mark and message
                        // from a fresh CheckResult with nothing appended.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            CheckResult resultBox = new CheckResult();
                            // The ID text written by ImportDataSource is the key looked up in the
                            // trial map.
                            String ID = ds.Tables[0].Rows[i]["ID"].ToString();
                            if (errorBox.ContainsKey(ID))
                            {
                                CheckResult errorResult = new CheckResult();
                                String errorInfo = errorBox[ID];
                                // The four codes listed here add a note but keep the row passing.
                                // "0000" adds nothing. Any other code fails the row with the text
                                // ResourceUtil finds for that code.
                                if (errorInfo.Equals("8803"))
                                {
                                    errorResult.Message = "未定义信用额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);
                                }
                                else if (errorInfo.Equals("8805"))
                                {
                                    errorResult.Message = "超过信用额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);
                                }
                                else if (errorInfo.Equals("8813"))
                                {
                                    errorResult.Message = "未定义清算额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);

                                }
                                else if (errorInfo.Equals("8815"))
                                {
                                    errorResult.Message = "超过清算额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);

                                }
                                else
                                {
                                    if (errorInfo.Equals("0000")) { } //校验成功，不添加信息
                                    else
                                    {
                                        errorResult.Message = "试算不成功: " +ResourceUtil.GetValue(errorBox[ID]);
                                        errorResult.Success = false;
                                        resultBox.AppendMsg(errorResult);
                                    }
                                }
                            }
                            ds.Tables[0].Rows[i]["检查"] = resultBox.Success ? "√" : "Χ";
                            if (!resultBox.Message.Equals(""))
                            {
                                ds.Tables[0].Rows[i]["信息"] = resultBox.Message;
                            }
                            else
                            {
                                ds.Tables[0].Rows[i]["信息"] = "ok";
                            }
                        }
                    }
                    else if (!isRETURNSUCCESS)
                    {
                        // The server rejected the batch as a whole, so every row is failed with
                        // the text looked up for the returned code.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            CheckResult resultBox = new CheckResult();
                            
                            resultBox.Success = false;
                            resultBox.Message = ResourceUtil.GetValue(RETURNEDCODE);
                            ds.Tables[0].Rows[i]["检查"] = resultBox.Success ? "√" : "Χ";
                            if (!resultBox.Message.Equals(""))
                            {
                                ds.Tables[0].Rows[i]["信息"] = resultBox.Message;
                            }
                            else
                            {
                                ds.Tables[0].Rows[i]["信息"] = "ok";
                            }
                        }
                    }
                }
            }

            // The result depends only on the marks, so it reflects trial overrides as well as
            // local checks. It stops at the first row not marked "√".
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (!ds.Tables[0].Rows[i]["检查"].ToString().Equals("√"))
                    return false;
            }
                
            return true;
        }

        /// <summary>
        /// Runs the same two-stage check on rows from start up to but not including end, clamped to
        /// the row count. This version skips the amount-scale, amount-based purpose and
        /// trading-mode checks and never writes 结售汇.
        /// </summary>
        public bool CheckData(object obj, int start, int end)
        {
            // The list is cleared only when start is 0, so calling this for consecutive windows
            // that begin at 0 builds one list for the whole table.
            if(start==0) ltCaptureAmount.Clear();
            DataSet ds = obj as DataSet;
            bool flag = GetColumns(obj);
            if (!flag) return false;
            checkData = new CheckDataClass();

            int index = 0;

            bool result = true;

            //取得注册入导入系统的 EXCEL文件中的 字段名称 在 ds.Tables[0] 中对应的 下标
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(col.ColumnName))
                {
                    _CheckDic[col.ColumnName].Index = index;
                }
                index++;
            }

            // 遍历 数据源表 进行 检查 每行字段
            for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
            {
                CheckResult rs = new CheckResult();
                foreach (string colName in _CheckDic.Keys)
                {
                    int j = _CheckDic[colName].Index;
                    object val = ds.Tables[0].Rows[i][j];
                    CheckResult t = checkData.Check(val, _CheckDic[colName].CheckIndex);
                    t.Message = t.Success ? "" : "\"" + colName + "\"" + t.Message + ";";
                    rs.AppendMsg(t);
                }
                //对字段值的检查
                String pair = ds.Tables[0].Rows[i]["货币对"].ToString();
                String clientSpot = ds.Tables[0].Rows[i]["对客即期价格"].ToString();
                String amount1 = ds.Tables[0].Rows[i]["货币一交易量"].ToString();
                String amount2 = ds.Tables[0].Rows[i]["货币二交易量"].ToString();
                String spot = ds.Tables[0].Rows[i]["即期价格"].ToString();
                String spotmargin = ds.Tables[0].Rows[i]["即期点差"].ToString();
                String tradeDate = ds.Tables[0].Rows[i]["交易日期"].ToString();
                String valueDate = ds.Tables[0].Rows[i]["起息日"].ToString();
                String typeofInstr = ds.Tables[0].Rows[i]["交易类型"].ToString();
                String folder = ds.Tables[0].Rows[i]["业务单元"].ToString();
                String customer = ds.Tables[0].Rows[i]["交易对手"].ToString();
                String dealPurpose = ds.Tables[0].Rows[i]["交易目的"].ToString();
                String dealstatus = ds.Tables[0].Rows[i]["交易状态"].ToString();
                // The trading mode is not read in this overload.
                if (!dealstatus.Equals("V"))
                {
                    CheckResult r = new CheckResult();
                    r.Message = "\"交易状态 \" 必须是 V;";
                    r.Success = false;
                    rs.AppendMsg(r);
                }
                CheckResult branchResult = checkData.CheckBranch(folder, customer);
                rs.AppendMsg(branchResult);

                if (!typeofInstr.Equals("SPOT"))
                {
                    CheckResult r = new CheckResult();
                    r.Message = "\"交易类型 \" 必须是SPOT;";
                    r.Success = false;
                    rs.AppendMsg(r);
                }
                CheckResult pairResult = checkData.CheckPair(pair);
                rs.AppendMsg(pairResult);
                // Within a window, only the date, amount-consistency and client-rate checks depend
                // on a valid pair.
                if (pairResult.Success)
                {
                    rs.AppendMsg(checkData.CheckSpotDate(pair, tradeDate, valueDate));
                    rs.AppendMsg(checkData.CheckAmount(amount1, amount2, pair, clientSpot));

                    // Entries from earlier windows stay in the list, so it grows in window order.
                    if (!String.IsNullOrEmpty(rs.CaptureAmount)) ltCaptureAmount.Add(rs.CaptureAmount);
                    else ltCaptureAmount.Add("1"); 
                    
                    rs.AppendMsg(checkData.CheckClientSpot(spot, pair, spotmargin, clientSpot));
                }
                // 判定交易合作方是否需要交易目的   询问历史交易数据库
                if (rs.Success)
                {
                    CheckResult ch2 = checkData.checkDealPurpose(pair, folder, customer, dealPurpose);
                    rs.AppendMsg(ch2);
                }
                ds.Tables[0].Rows[i]["检查"] = rs.Success ? "√" : "Χ";
                if (!rs.Success)
                    result = false;
                if (!rs.Message.Equals(""))
                {
                    ds.Tables[0].Rows[i]["信息"] = rs.Message;
                }
                else
                {
                    ds.Tables[0].Rows[i]["信息"] = "ok";
                }
            }
            bool isRETURNSUCCESS = false;
            string RETURNEDCODE = "";
            Dictionary<string, string> errorBox = null;
            if (result)
            {
                // The trial sends only this window's rows, built by GetData(obj, start, end).
                errorBox = CheckTrial(obj, ref isRETURNSUCCESS, ref RETURNEDCODE, start, end);
                if (errorBox != null)
                {
                    if (errorBox.Count > 0 && !isRETURNSUCCESS)
                    {
                        // Trial results rewrite only rows inside the window; rows outside it keep
                        // their marks.
                        for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
                        {
                            CheckResult resultBox = new CheckResult();
                            String ID = ds.Tables[0].Rows[i]["ID"].ToString();
                            if (errorBox.ContainsKey(ID))
                            {
                                CheckResult errorResult = new CheckResult();
                                String errorInfo = errorBox[ID];
                                if (errorInfo.Equals("8803"))
                                {
                                    errorResult.Message = "未定义信用额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);
                                }
                                else if (errorInfo.Equals("8805"))
                                {
                                    errorResult.Message = "超过信用额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);
                                }
                                else if (errorInfo.Equals("8813"))
                                {
                                    errorResult.Message = "未定义清算额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);

                                }
                                else if (errorInfo.Equals("8815"))
                                {
                                    errorResult.Message = "超过清算额度，默认通过！;";
                                    errorResult.Success = true;
                                    resultBox.AppendMsg(errorResult);
                                }
                                else
                                {
                                    if (errorInfo.Equals("0000")) { } //校验成功，不添加信息
                                    else
                                    {
                                        errorResult.Message = "试算不成功: " + ResourceUtil.GetValue(errorBox[ID]);
                                        errorResult.Success = false;
                                        resultBox.AppendMsg(errorResult);
                                    }
                                }
                            }
                            ds.Tables[0].Rows[i]["检查"] = resultBox.Success ? "√" : "Χ";
                            if (!resultBox.Message.Equals(""))
                            {
                                ds.Tables[0].Rows[i]["信息"] = resultBox.Message;
                            }
                            else
                            {
                                ds.Tables[0].Rows[i]["信息"] = "ok";
                            }
                        }
                    }
                    else if (!isRETURNSUCCESS)
                    {
                        for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
                        {
                            CheckResult resultBox = new CheckResult();

                            resultBox.Success = false;
                            resultBox.Message = ResourceUtil.GetValue(RETURNEDCODE);
                            ds.Tables[0].Rows[i]["检查"] = resultBox.Success ? "√" : "Χ";
                            if (!resultBox.Message.Equals(""))
                            {
                                ds.Tables[0].Rows[i]["信息"] = resultBox.Message;
                            }
                            else
                            {
                                ds.Tables[0].Rows[i]["信息"] = "ok";
                            }
                        }
                    }
                }
            }

            // Only the window's marks decide the result.
            for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
            {
                if (!ds.Tables[0].Rows[i]["检查"].ToString().Equals("√"))
                    return false;
            }

            return true;
        }

        

        //调用导入到数据库方法
        public bool ExportDB(object obj)
        {
            // Serializes every row and submits them as one XML document. It returns true only when
            // the reply's Code header is "0000". Otherwise it shows the code and the reply's
            // Comment in an error box and returns false. GetData returns an empty string when obj
            // is not a DataSet, and the check below catches that.
            string xml = GetData(obj);
            if (string.IsNullOrEmpty(xml)) return false;
            ATSFeedMessage res = ImportHandlerService.BatchInsert_Spot(new string[] { xml });
            if (res.GetHeaderField("Code").GetFieldValue().Equals("0000"))//判断是否新建成功
            {
                return true;
            }
            else
            {
                // The server's Comment is wrapped in an exception so MsgBox can show it with the
                // code.
                string comment = res.GetHeaderField("Comment").GetFieldValue();
                MsgBox.ErrorMsgBox(res.GetHeaderField("Code").GetFieldValue(), new Exception(comment));
                return false;
            }
        }

        public bool ExportDB(object obj, int start, int end)
        {
            // Submits rows start through end - 1, built by the ranged GetData, and handles the
            // reply the same way.
            string xml = GetData(obj, start, end);
            if (string.IsNullOrEmpty(xml)) return false;
            ATSFeedMessage res = ImportHandlerService.BatchInsert_Spot(new string[] { xml });
            if (res.GetHeaderField("Code").GetFieldValue().Equals("0000"))//判断是否新建成功
            {
                return true;
            }
            else
            {
                string comment = res.GetHeaderField("Comment").GetFieldValue();
                MsgBox.ErrorMsgBox(res.GetHeaderField("Code").GetFieldValue(), new Exception(comment));
                return false;
            }
        }

        //检查字段
        public bool GetColumns(object obj)
        {
            // Returns true only when every key of _DataNames is a column of the first table. Extra
            // columns are allowed, and one missing header, such as 交易模式, is enough to fail.
            if (obj == null) return false;
            DataSet ds = obj as DataSet;
            List<string> errorColumn = new List<string>();
            List<string> column = new List<string>(); 
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                column.Add(ds.Tables[0].Columns[i].ColumnName.ToString());
            }
            for (int i = 0; i < _DataNames.Count; i++)
            {
                foreach (string key in _DataNames.Keys)
                {
                    if (!column.Contains(key))
                    {
                        return false;
                    }
                }
            }
            
            return true;
           
        }

        //传入数据源给客户端转换数据类型，转换成xml格式
        public string GetData(object obj)
        {

            // Builds one <SPOTDEALS> element per row inside <Body>. Each mapped column is written
            // as an element named by its uppercased _DataNames value, followed by fixed elements.
            // Columns not in _DataNames, such as 检查 and 信息, are not written.
            DataSet ds = obj as DataSet;
            string ret = string.Empty;
            DateTime now = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            if (ds == null)
            {
                return "";
            }
            // Creates the checker here so GetData works even when CheckData was not called first.
            if (checkData == null)
            {
                checkData = new CheckDataClass();
            }
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>")
                    .Append("<Body>");
            String folder = null;
            // This is the index of the table's last column. Its value for the row is passed
            // together with 交易目的 to checkDealPurposeIsNumber. The column loop stops before this
            // column, so it is never written as an element.
            int tradingmodeIndex=ds.Tables[0].Columns.Count - 1;//交易模式所在的索引
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                sb.Append("<SPOTDEALS type=\"T\">");
                for (int j = 0; j < ds.Tables[0].Columns.Count - 1; j++)
                {

                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("是否豁免"))
                        {
                            Console.WriteLine(Convert.ToString(ds.Tables[0].Columns[j]));
                        }

                        // folder keeps this row's 业务单元 value. After the columns are written,
                        // BranchJudge.FolderBranch turns it into BRANCHNAME.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元")) folder = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string fieldValue = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string fieldName = Convert.ToString(ds.Tables[0].Columns[j]);
                        string fieldAllias = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        
                        String tradingMode=Convert.ToString(ds.Tables[0].Rows[i][tradingmodeIndex]);
                        // The 交易目的 and 即期点差 values are rewritten by the checker before escaping;
                        // all other values go out as their text.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易目的"))
                            fieldValue = checkData.checkDealPurposeIsNumber(fieldValue, tradingMode);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("即期点差"))
                        {
                            fieldValue = checkData.checkNum(fieldValue);
                        }
                        // Escape replaces XML special characters so cell text can't break the
                        // markup. For example, a 备注1 of "A&B" becomes <COMMENTS type =
                        // "S">A&amp;B</COMMENTS>.
                        string str = string.Format("<{0} type = \"S\">", fieldAllias) + System.Security.SecurityElement.Escape(fieldValue)
                            + string.Format("</{0}>", fieldAllias);
                        sb.Append(str);
                    }
                }
                // Fixed values are added to every row after the sheet columns.
                sb.Append("<INPUTMODE type=\"S\">")
                        .Append("I")
                        .Append("</INPUTMODE>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">")
                        .Append("N")
                        .Append("</FWDSWAPHEDGEMETHOD>");

                sb.Append("<FIXINGTYPE type=\"S\">")
                        .Append("F")
                        .Append("</FIXINGTYPE>");

                sb.Append("<TYPEOFEVENT type=\"S\">")
                        .Append("N")
                        .Append("</TYPEOFEVENT>");

                // now is taken once before the loop, so every row in one call gets the same
                // capture and modification times. The invariant culture keeps digits and
                // separators independent of the user's locale.
                sb.Append("<CAPTUREDATE type=\"S\">")
                        .Append(now.ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo))
                        .Append("</CAPTUREDATE>");

                sb.Append("<LASTMODIFDATE type=\"S\">")
                        .Append(now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo))
                        .Append("</LASTMODIFDATE>");

                    sb.Append("<USERLAST type=\"S\">")
                        .Append(LocalEnv.UserInfo.UserName)
                        .Append("</USERLAST>");
              
                sb.Append("<MARGINSALE type=\"S\">")
                        .Append("N")
                        .Append("</MARGINSALE>");
                 
                // Row i takes the i-th capture amount recorded by CheckData, or "1" when the list
                // is shorter.
                if(ltCaptureAmount.Count>i)
                sb.Append("<CAPTUREDAMOUNT type=\"S\">")
                            .Append(ltCaptureAmount[ i])
                            .Append("</CAPTUREDAMOUNT>");
                else
                sb.Append("<CAPTUREDAMOUNT type=\"S\">")
                            .Append("1")
                            .Append("</CAPTUREDAMOUNT>");
                
                sb.Append("<TAG7 type=\"S\">")
                        .Append("true")
                            .Append("</TAG7>");
                
                // BRANCHNAME uses the 业务单元 value read from this same row.
                sb.Append("<BRANCHNAME type=\"S\">")
                        .Append(BranchJudge.FolderBranch(folder))
                            .Append("</BRANCHNAME>");
                
                sb.Append("</SPOTDEALS>");

            }
            sb.Append("</Body>");
            return sb.ToString();
        }

        public string GetData(object obj,int start,int end)
        {
            // Writes rows start through end - 1. Unlike GetData(object), it writes every mapped
            // column including the last one, passes values through unchanged and doesn't use
            // checkData.
            DataSet ds = obj as DataSet;
            string ret = string.Empty;
            DateTime now = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            if (ds == null)
            {
                return "";
            }
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>")
                    .Append("<Body>");
            String folder = null;
            for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
            {
                sb.Append("<SPOTDEALS type=\"T\">");
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {

                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("是否豁免"))
                        {
                            Console.WriteLine(Convert.ToString(ds.Tables[0].Columns[j]));
                        }

                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元")) folder = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string fieldValue = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string fieldName = Convert.ToString(ds.Tables[0].Columns[j]);
                        string fieldAllias = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        string str = string.Format("<{0} type = \"S\">", fieldAllias) + System.Security.SecurityElement.Escape(fieldValue)
                            + string.Format("</{0}>", fieldAllias);
                        sb.Append(str);
                    }
                }
                sb.Append("<INPUTMODE type=\"S\">")
                        .Append("I")
                        .Append("</INPUTMODE>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">")
                        .Append("N")
                        .Append("</FWDSWAPHEDGEMETHOD>");

                sb.Append("<FIXINGTYPE type=\"S\">")
                        .Append("F")
                        .Append("</FIXINGTYPE>");

                sb.Append("<TYPEOFEVENT type=\"S\">")
                        .Append("N")
                        .Append("</TYPEOFEVENT>");

                sb.Append("<CAPTUREDATE type=\"S\">")
                        .Append(now.ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo))
                        .Append("</CAPTUREDATE>");

                sb.Append("<LASTMODIFDATE type=\"S\">")
                        .Append(now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo))
                        .Append("</LASTMODIFDATE>");

                sb.Append("<USERLAST type=\"S\">")
                    .Append(LocalEnv.UserInfo.UserName)
                    .Append("</USERLAST>");

                sb.Append("<MARGINSALE type=\"S\">")
                        .Append("N")
                        .Append("</MARGINSALE>");

             // Capture amounts are read by absolute row index, matching the list the ranged
             // CheckData built across windows starting at 0.
             if (ltCaptureAmount.Count > i)
                sb.Append("<CAPTUREDAMOUNT type=\"S\">")
                            .Append(ltCaptureAmount[i])
                            .Append("</CAPTUREDAMOUNT>");
             else
             sb.Append("<CAPTUREDAMOUNT type=\"S\">")
                         .Append("1")
                         .Append("</CAPTUREDAMOUNT>");

                sb.Append("<TAG7 type=\"S\">")
                        .Append("true")
                            .Append("</TAG7>");

                sb.Append("<BRANCHNAME type=\"S\">")
                        .Append(BranchJudge.FolderBranch(folder))
                            .Append("</BRANCHNAME>");

                sb.Append("</SPOTDEALS>");

            }
            sb.Append("</Body>");
            return sb.ToString();
        }

        /// <summary>
        /// 客户端转换数据
        /// </summary>
        /// <param name="obj">数据源</param>
        /// <returns>转换后的数据</returns>
        public string GetDataNew(object obj)
        {

            // Builds the same per-row elements without an XML declaration or <Body> wrapper and
            // inserts a "$" after every hundredth deal.
            DataSet ds = obj as DataSet;
            string ret = string.Empty;
            DateTime now = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            if (ds == null)
            {
                return "";
            }
            int dealAccount = 0;
            String folder = null;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                sb.Append("<SPOTDEALS type=\"T\">");
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {

                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("是否豁免"))
                        {
                            Console.WriteLine(Convert.ToString(ds.Tables[0].Columns[j]));
                        }

                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元")) folder = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string fieldValue = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string fieldName = Convert.ToString(ds.Tables[0].Columns[j]);
                        string fieldAllias = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        string str = string.Format("<{0} type = \"S\">", fieldAllias) + System.Security.SecurityElement.Escape(fieldValue)
                            + string.Format("</{0}>", fieldAllias);
                        sb.Append(str);
                    }
                }
                sb.Append("<INPUTMODE type=\"S\">")
                        .Append("I")
                        .Append("</INPUTMODE>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">")
                        .Append("N")
                        .Append("</FWDSWAPHEDGEMETHOD>");

                sb.Append("<FIXINGTYPE type=\"S\">")
                        .Append("F")
                        .Append("</FIXINGTYPE>");

                sb.Append("<TYPEOFEVENT type=\"S\">")
                        .Append("N")
                        .Append("</TYPEOFEVENT>");

                sb.Append("<CAPTUREDATE type=\"S\">")
                        .Append(now.ToString("yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo))
                        .Append("</CAPTUREDATE>");

                sb.Append("<LASTMODIFDATE type=\"S\">")
                        .Append(now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo))
                        .Append("</LASTMODIFDATE>");

                sb.Append("<USERLAST type=\"S\">")
                    .Append(LocalEnv.UserInfo.UserName)
                    .Append("</USERLAST>");

                sb.Append("<MARGINSALE type=\"S\">")
                        .Append("N")
                        .Append("</MARGINSALE>");

                if (ltCaptureAmount.Count > i)
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">")
                        .Append(ltCaptureAmount[i])
                        .Append("</CAPTUREDAMOUNT>");
                else
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">")
                            .Append("1")
                            .Append("</CAPTUREDAMOUNT>");
                // This INF0 is added after any INF0 written from the 交易来源 column, so such a row
                // carries two INF0 elements.
                sb.Append("<INF0 type=\"S\">")
                       .Append("BATCH")
                           .Append("</INF0>");

                sb.Append("<TAG7 type=\"S\">")
                        .Append("true")
                            .Append("</TAG7>");

                sb.Append("<BRANCHNAME type=\"S\">")
                        .Append(BranchJudge.FolderBranch(folder))
                            .Append("</BRANCHNAME>");
                // dealAccount counts deals since the last separator. It is 0 at row 0 and reaches
                // 99 at the hundredth row (i = 99), where "$" is appended and the count restarts.
                // Separators therefore follow rows 100, 200 and so on, and a table of 250 rows
                // gets two of them.
                if(dealAccount==99){
                    dealAccount=0;
                    sb.Append("</SPOTDEALS>")
                        .Append("$");
                }else{
                    dealAccount++;
                    sb.Append("</SPOTDEALS>");
                }
                
               
             
            }
            return  sb.ToString();
        }
        /// <summary>
        /// Sends all rows to the server trial and turns the reply into a map from row ID to code.
        /// flag is set only on "0000", which also returns an empty map. Any code other than "0000"
        /// and "0005" is passed back through errorcode, with an empty map.
        /// </summary>
        private Dictionary<String, String> CheckTrial(object obj, ref bool flag, ref String errorcode)
        {
            string xml = GetData(obj);

            ATSFeedMessage res = ImportHandlerService.BatchTrial_Spot(new string[] { xml.ToString() });
            string SPOTSTRING = res.ToXML();
            
            String[] results = new String[] { };
            Dictionary<String,String> resultBox = new Dictionary<string,string>();
            if (res.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                flag = true;
                return resultBox;
            }
            else
            {
                if (res.GetHeaderField("Code").GetFieldValue().Equals("0005"))
                {
                    string comment = res.GetHeaderField("Comment").GetFieldValue().Trim();
                    // Parts split on "=" that don't give exactly two pieces are ignored. For
                    // example, "3=8803|5=0000|x" gives {"3": "8803", "5": "0000"}.
                    results = comment.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else 
                {
                    errorcode = res.GetHeaderField("Code").GetFieldValue();
                    
                }
                if (results.Length != 0)
                {
                    for (int i = 0; i < results.Length; i++)
                    {
                        string[] s = new string[] { };
                        s = results[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        if (s.Length == 2)
                        {
                            // A repeated ID in the comment makes Dictionary.Add throw.
                            resultBox.Add(s[0], s[1]);
                        }
                    }
                }
                return resultBox;
            }
        }

        /// <summary>
        /// Works the same as the overload above, but only for rows start through end - 1,
        /// serialized by the ranged GetData.
        /// </summary>
        private Dictionary<String, String> CheckTrial(object obj, ref bool flag, ref String errorcode,int start,int end)
        {
            string xml = GetData(obj,start,end);

            ATSFeedMessage res = ImportHandlerService.BatchTrial_Spot(new string[] { xml.ToString() });
            string SPOTSTRING = res.ToXML();

            String[] results = new String[] { };
            Dictionary<String, String> resultBox = new Dictionary<string, string>();
            if (res.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                flag = true;
                return resultBox;
            }
            else
            {
                if (res.GetHeaderField("Code").GetFieldValue().Equals("0005"))
                {
                    string comment = res.GetHeaderField("Comment").GetFieldValue().Trim();
                    results = comment.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    errorcode = res.GetHeaderField("Code").GetFieldValue();

                }
                if (results.Length != 0)
                {
                    for (int i = 0; i < results.Length; i++)
                    {
                        string[] s = new string[] { };
                        s = results[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        if (s.Length == 2)
                        {
                            resultBox.Add(s[0], s[1]);
                        }
                    }
                }
                return resultBox;
            }
        }
        
        #endregion
    }
}
