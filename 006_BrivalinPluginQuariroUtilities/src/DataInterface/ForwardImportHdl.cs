/*
 * Imports forward and NDF deals from the ForwardDeals sheet of an Excel workbook, validates each
 * row, runs a server-side trial and submits the rows as batch XML. The expected order is
 * ImportDataSource to load and normalise the sheet into a DataSet, then CheckData to fill the
 * added 检查, 信息 and 结售汇 columns, then ExportDB, which turns the rows into XML through GetData and
 * sends them with BatchInsert_Forward. CheckData and GetData share instance state: the capture
 * amounts collected while checking are read back by row position when the XML is built, and the
 * validator created by CheckData is reused by GetData. The overloads taking start and end run the
 * same flow over a slice of rows.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Brivalin.Common;
using Ats.Pingo.DealManager.DealCapture;
using Ats.Message;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// One instance holds per-import state in _CheckDic, ltCaptureAmount and checkData, so what
    /// GetData writes depends on the most recent CheckData call made on the same instance.
    /// </summary>
    public class ForwardImportHdl : IImportPlugin
    {
        /// <summary>
        /// Pairs a column's ordinal in the loaded table with the code string handed unchanged to
        /// CheckDataClass.Check; Index stays -1 until CheckData resolves it from the table's
        /// columns.
        /// </summary>
        public class CheckObj
        {
            public int Index = -1;
            public string CheckIndex = string.Empty;

            public CheckObj(int index, string checkIndex)
            {
                this.Index = index;
                this.CheckIndex = checkIndex;
            }
        }

        /// <summary>
        /// 存放 Excel 字段的集合
        /// </summary>
        private Dictionary<string, CheckObj> _CheckDic = null;

        //捕获资金量
        private IList<string> ltCaptureAmount = new List<string>();

        /// <summary>
        /// 对 Excel 进行校验的实体
        /// </summary>
        private CheckDataClass checkData = null;

        /// <summary>
        /// Builds the column-name map first and the check table second, then registers with the
        /// ImportHandler singleton, so both dictionaries already exist when the handler receives
        /// this instance.
        /// </summary>
        public ForwardImportHdl()
        {
            initDataName();
            //初始化存放Excel列 "检查索引"集合,索引为-1表示Excel对应的列未知,需要加载模板
            _CheckDic = new Dictionary<string, CheckObj>();
            // Keys must be column headers of the sheet, and Dictionary.Add throws on a repeated
            // key. Every key here also appears in _DataNames, so a sheet that passes GetColumns
            // resolves all of them to a real ordinal.
            _CheckDic.Add("货币对", new CheckObj(-1, "100000"));
            _CheckDic.Add("即期价格", new CheckObj(-1, "110000"));
            _CheckDic.Add("远期点", new CheckObj(-1, "110000"));
            _CheckDic.Add("远期成交价格", new CheckObj(-1, "110000"));
            _CheckDic.Add("货币一交易量", new CheckObj(-1, "110000"));
            _CheckDic.Add("货币二交易量", new CheckObj(-1, "110000"));
            _CheckDic.Add("对客远期汇率", new CheckObj(-1, "110000"));
            _CheckDic.Add("起息日", new CheckObj(-1, "101000"));
            _CheckDic.Add("交易日期", new CheckObj(-1, "101000"));
            _CheckDic.Add("到期日期", new CheckObj(-1, "101000"));
            _CheckDic.Add("交易对手", new CheckObj(-1, "100010"));
            _CheckDic.Add("交易状态", new CheckObj(-1, "100100"));
            _CheckDic.Add("业务单元", new CheckObj(-1, "100001"));
            _CheckDic.Add("客户即期价格", new CheckObj(-1, "110000"));

            IImportHandler jobj = ImportHandler.Instance();
            jobj.RegisterPlugin(this);   //向导入对象附加在导入和校验时需要调用的对象     
        }

        /// <summary>
        /// Keys are the sheet's column headers, all of which GetColumns requires; values,
        /// uppercased, become the XML element names that GetData writes for each row.
        /// </summary>
        private Dictionary<string, string> _DataNames = null;  //外汇远期的导入字段 Excel和PB字段的对应关系

        /// <summary>
        /// Each header may appear only once, because Add throws on a repeated key, but values may
        /// repeat. Both 即期价格 and 客户即期价格 map to spotrate, so GetData writes a SPOTRATE element,
        /// preceded by a CLIENTSPOT element, for each of those two columns.
        /// </summary>
        private void initDataName()
        {
            _DataNames = new Dictionary<string, string>();
            //PB 上的字段名        导入Excel模板中的列名
            _DataNames.Add("外部编号", "downloadkey");
            _DataNames.Add("交易对手", "customer");
            _DataNames.Add("业务单元", "folder");
            _DataNames.Add("交易日期", "tradedate");
            _DataNames.Add("交易类型", "typeofinstr");
            _DataNames.Add("交易状态", "dealstatus");
            _DataNames.Add("货币对", "pair");
            _DataNames.Add("对客远期汇率", "CLIENTFWD");
            _DataNames.Add("货币一交易量", "amount1");
            _DataNames.Add("货币二交易量", "amount2");
            _DataNames.Add("起息日", "valuedate");
            _DataNames.Add("到期日期", "MATURITYDATE");
            _DataNames.Add("备注1", "comments");
            _DataNames.Add("备注2", "inf1");
            _DataNames.Add("是否豁免", "tag0");
            _DataNames.Add("即期价格", "spotrate");
            _DataNames.Add("远期点", "points");
            // ID is not read from the sheet: ImportDataSource adds and numbers this column, and
            // CheckData matches the trial results returned by CheckTrial against its value.
            _DataNames.Add("ID", "forwarddealsid");
            _DataNames.Add("远期成交价格", "fwdrate");
            _DataNames.Add("远期点差", "farmargin");
            _DataNames.Add("交易员", "username");
            _DataNames.Add("定息日", "liquidationdate");
            _DataNames.Add("定息货币", "currencyliq");
            _DataNames.Add("交易目的", "tag6");
            _DataNames.Add("交易来源", "inf0");
            _DataNames.Add("即期点差", "spotmargin");
            _DataNames.Add("客户即期价格", "spotrate");
            _DataNames.Add("成本价格", "val4");
            _DataNames.Add("交易性质", "tag4");
            _DataNames.Add("交易模式", "tradingmode");
        }

        /// <summary>
        /// 获取导出时不可用的列
        /// </summary>
        /// <returns></returns>
        public IList<string> GetUnavailableColumns()
        {
            // ID is numbered by ImportDataSource, and ImportDataSource also fills 对客远期汇率 from
            // 远期成交价格 when the sheet has no such column.
            IList<string> lt = new List<string>();
            lt.Add("ID");
            lt.Add("对客远期汇率");//导出的时候会生成
            return lt;
        }

        /// <summary>
        /// 取导入文件类型
        /// </summary>
        /// <returns></returns>
        public string GetDataType()
        {
            return "Forward";
        }

        /// <summary>
        /// 把 Excel中数据源装入 dataset中
        /// </summary>
        /// <param name="path">数据源的路径</param>
        /// <returns></returns>
        public object ImportDataSource(string path)
        {
            //取ExceGetData文件的数据
            string strSQL = "select * from [ForwardDeals$]";
            // Reads the whole ForwardDeals sheet through OleDbHelper.Fill. A null result is passed
            // back as null, so callers must test for it before calling GetColumns or CheckData.
            DataSet ds = new DataSet();
            //填充DataSet
            ds = OleDbHelper.Fill(path, strSQL, ref ds);

            if (ds == null)
            {
                return null;
            }

            //加上id列
            DataColumn dcIdentity = new DataColumn("ID", typeof(int));
            // Columns.Add throws DuplicateNameException if the sheet already has an ID column, so
            // the template must not supply one.
            ds.Tables[0].Columns.Add(dcIdentity);

            //看看这几列是否新建的
            bool IsDotExtend = true;
            // Each flag records whether the sheet brought its own column. When a flag is false,
            // the loop below fills that column with a default value in every row it keeps.
            bool IsHoHo = true;
            if (!ds.Tables[0].Columns.Contains("远期点差"))
            {
                ds.Tables[0].Columns.Add(new DataColumn("远期点差"));
                IsDotExtend = false;
            }
            if (!ds.Tables[0].Columns.Contains("对客远期汇率"))
            {
                ds.Tables[0].Columns.Add(new DataColumn("对客远期汇率"));
                IsHoHo = false;
            }

            // i runs 1-based so that it can double as the row's ID. After an all-blank row is
            // removed, i is decremented, so the next row, which now sits at the same position, is
            // examined and receives the same number. Example: rows A, blank, B give A the ID 1;
            // the blank row is removed and B gets the ID 2.
            for (int i = 1; i <= ds.Tables[0].Rows.Count; i++)
            {
                //加入当前行是否时空行的判断
                bool flag = false;
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    // The blank test covers every column, including the ID and default columns
                    // just added. For the current row those columns are still DBNull at this
                    // point, and DBNull turns into an empty string through ToString.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i - 1][dc].ToString()))
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    ds.Tables[0].Rows.RemoveAt(i - 1);
                    i--;
                    continue;
                }
                ds.Tables[0].Rows[i - 1]["ID"] = i;
                if (!IsDotExtend)
                {
                    // A forward margin of zero is the default when the sheet has no 远期点差 column;
                    // CheckData and GetData later read this value like any other.
                    ds.Tables[0].Rows[i - 1]["远期点差"] = "0";
                }
                if (!IsHoHo)
                {
                    // Without a 对客远期汇率 column, the client forward rate is copied from 远期成交价格,
                    // which must then exist or the indexer throws.
                    ds.Tables[0].Rows[i - 1]["对客远期汇率"] = ds.Tables[0].Rows[i - 1]["远期成交价格"];
                }
            }

            //加检查结果和检查信息两个列
            ds.Tables[0].Columns.Add("检查");
            ds.Tables[0].Columns.Add("信息");
            ds.Tables[0].Columns.Add("结售汇");
            return ds;
        }

        /// <summary>
        /// 检查导入的Excel数据列是否符合导入模板要求
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool GetColumns(object obj)
        {
            // Returns true only when the first table has at least one column and contains every
            // key of _DataNames by exact, case-sensitive name; extra columns are ignored. A
            // non-DataSet obj becomes null through as, and the first ds.Tables access then throws
            // NullReferenceException.
            DataSet ds = obj as DataSet;
            List<string> lstColumns = new List<string>();
            if (ds.Tables[0].Columns.Count <= 0)
            {
                return false;
            }
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                lstColumns.Add(ds.Tables[0].Columns[i].ColumnName.ToString());
            }
            for (int i = 0; i < _DataNames.Count; i++)
            {
                foreach (string name in _DataNames.Keys)
                {
                    if (!lstColumns.Contains(name))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查 Excel 数据 实现 IImportPlugin.CheckData 接口
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckData(object obj)
        {
            //清空捕获资金量list
            ltCaptureAmount.Clear();

            // Checks the whole sheet. The capture amounts are cleared first so that they are
            // rebuilt in row order, the headers are verified, and a fresh CheckDataClass serves
            // this run and any later GetData call.
            DataSet ds = obj as DataSet;
            bool colcheck = GetColumns(obj);
            if (!colcheck)
            {
                return false;
            }

            checkData = new CheckDataClass();

            int index = 0;
            bool flag = true;    //表明是否全部的数据都符合检测的要求,如果不能符合后台检测决定是否要检测

            // Resolves each checked column to its current ordinal. Index is overwritten on every
            // call, so the positions always follow the DataSet being checked, including the ID
            // column inserted by ImportDataSource.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(dc.ColumnName))
                {
                    _CheckDic[dc.ColumnName].Index = index;
                }
                index++;
            }

            //检查Excel表格的列名与对应的检查索引是否一致！
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                //检查 单条数据...
                CheckResult cr = new CheckResult();

                // The field checks run on each row in key order. A failing message is wrapped with
                // the column name: for example, a failing 起息日 check with message M becomes "起息日"M;
                // and is then appended to cr.
                foreach (string key in _CheckDic.Keys)
                {
                    int index1 = _CheckDic[key].Index;//存储模板加载后在DataRow中对应的下标
                    // An unresolved column aborts the whole check at once with a bilingual
                    // warning. Rows already processed keep their marks, and the rows after them
                    // stay unmarked.
                    if (index1 < 0)
                    {
                        MsgBox.WarnMsgBox("Warn", new string[] { "Please check whether the column's name is the same with the template! ", "请检查Excel表的各列名字是否与模板一致！" });
                        return false;
                    }
                    object obj1 = ds.Tables[0].Rows[i][index1];
                    CheckResult cr1 = checkData.Check(obj1, _CheckDic[key].CheckIndex);
                    cr1.Message = cr1.Success ? "" : "\"" + key + "\"" + cr1.Message + ";";
                    cr.AppendMsg(cr1);
                }

                //货币对交易类型的检查

                //当前行的交易类型
                string Typeofinstr = ds.Tables[0].Rows[i]["交易类型"].ToString();
                //当前行的保存掉期点
                string str_dot = ds.Tables[0].Rows[i]["远期点"].ToString();
                //当前行的即期价格
                string str_SpotRate = ds.Tables[0].Rows[i]["即期价格"].ToString();
                //当前行的远期成交价格
                string str_c = ds.Tables[0].Rows[i]["远期成交价格"].ToString();
                //当前行的对客远期报价
                string str_k = ds.Tables[0].Rows[i]["对客远期汇率"].ToString();
                //当前行的掉期远期点差
                string str_Farmargin = ds.Tables[0].Rows[i]["远期点差"].ToString();
                //当前行的货币一交易量
                string str_amount1 = ds.Tables[0].Rows[i]["货币一交易量"].ToString();
                //当前行的货币二交易量
                string str_amount2 = ds.Tables[0].Rows[i]["货币二交易量"].ToString();
                //当前行的货币对
                string str_pair = ds.Tables[0].Rows[i]["货币对"].ToString();
                //交易日期
                string str_dDealDate = ds.Tables[0].Rows[i]["交易日期"].ToString();
                //起息日
                string str_dValueDate = ds.Tables[0].Rows[i]["起息日"].ToString();
                //到期日
                string str_dMaturityDate = ds.Tables[0].Rows[i]["到期日期"].ToString();
                //交易文件夹
                string str_folder = ds.Tables[0].Rows[i]["业务单元"].ToString();
                //交易对手
                string str_customer = ds.Tables[0].Rows[i]["交易对手"].ToString();
                //交易状态
                string Dealstatus = ds.Tables[0].Rows[i]["交易状态"].ToString();
                //定息日
                string str_LiquidationDate = ds.Tables[0].Rows[i]["定息日"].ToString();
                //定息货币
                string str_currencyliq = ds.Tables[0].Rows[i]["定息货币"].ToString();

                //交易目的
                string str_purpose = ds.Tables[0].Rows[i]["交易目的"].ToString();

                // These spot and cost values feed only CheckClientFwd. TradingMode feeds
                // checkTradingmode, which runs on every row whether or not the pair passed.
                string CSpotMargin = ds.Tables[0].Rows[i]["即期点差"].ToString();
                string CSpotRate = ds.Tables[0].Rows[i]["客户即期价格"].ToString();//客户即期价格
                string CostRate = ds.Tables[0].Rows[i]["成本价格"].ToString();
                string TradingMode = ds.Tables[0].Rows[i]["交易模式"].ToString();

                // The deal status must be exactly V, and the comparison is case-sensitive. Any
                // other value, including a blank, adds a failure, but checking continues so that
                // all of the row's problems are collected.
                if (!Dealstatus.Equals("V"))
                {
                    CheckResult cr1 = new CheckResult();
                    cr1.Message = "\"交易状态 \" 必须是 V;";
                    cr1.Success = false;
                    cr.AppendMsg(cr1);
                }

                // Folder and counterparty are checked together, and the result is appended
                // whatever its outcome.
                CheckResult cf1 = checkData.CheckBranch(str_folder, str_customer);
                cr.AppendMsg(cf1);

                //检查交易类型 
                if (!Typeofinstr.Equals("FWD") && !Typeofinstr.Equals("NDF"))
                {
                    // Only FWD or NDF is accepted, compared exactly. A row with any other type
                    // still goes through the pair-dependent checks below if its pair passes, but
                    // matches neither type branch.
                    CheckResult cr1 = new CheckResult();
                    cr1.Message = "\"交易类型 \" 必须是 FWD或者NDF;";
                    cr1.Success = false;
                    cr.AppendMsg(cr1);
                }

                //用的str_pair
                CheckResult cf = checkData.CheckPair(str_pair);
                cr.AppendMsg(cf);

                // Every check in this block needs a valid pair. An invalid pair therefore skips
                // the date, amount, client-rate, NDF/FWD, purpose and capture-amount steps for
                // this row.
                if (cf.Success)
                {
                    //起息日 到期日 规则检查
                    CheckResult cs2 = checkData.CheckFwdDate(str_pair, str_dDealDate, str_dValueDate, str_dMaturityDate);
                    cr.AppendMsg(cs2);

                    //货币交易量精度检查金额，主要检查货币一和货币二的交易量
                    string[] ccies = str_pair.Split('/');
                    // The pair is split on '/': currency one scales amount 1 and currency two
                    // scales amount 2. ccies[1] needs a '/' in the pair, and this code runs only
                    // after CheckPair succeeded.
                    cs2 = checkData.CheckAmountScale(ccies[0], str_amount1);
                    cr.AppendMsg(cs2);

                    cs2 = checkData.CheckAmountScale(ccies[1], str_amount2);
                    cr.AppendMsg(cs2);

                    //货币交易量单位，主要检查谁是大的交易货币
                    cs2 = checkData.CheckAmount(str_amount1, str_amount2, str_pair, str_k);
                    // CheckAmount also receives the client forward rate str_k. After this append,
                    // cr.CaptureAmount is read; when it is empty, the row's capture amount
                    // defaults to "1", and GetData later reads these amounts by row position.
                    cr.AppendMsg(cs2);

                    //捕获资金量 = 卖出大的那个货币交易量
                    if (!string.IsNullOrEmpty(cr.CaptureAmount))
                        ltCaptureAmount.Add(cr.CaptureAmount);
                    else
                        ltCaptureAmount.Add("1");

                    //客户当前汇率
                    cr.AppendMsg(checkData.CheckClientFwd(str_dot, str_SpotRate, str_pair, str_c, str_Farmargin, str_k, CSpotMargin, CSpotRate, CostRate));

                    //当前行的交易类型取自FWD 的 ！
                    if (Typeofinstr.Equals("NDF"))
                    {
                        // NDF rules: the pair text must contain CNY, a fixing date is required and
                        // is checked against the value and maturity dates, and a fixing currency
                        // is required and must occur in the pair text.
                        if (!str_pair.Contains("CNY"))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"NDF交易 \" 只支持CNY货币;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }

                        //定息日检查
                        if (string.IsNullOrEmpty(str_LiquidationDate))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"NDF交易 \" 必须有定价日;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }
                        else
                        {
                            cr.AppendMsg(checkData.CheckFixDate(str_LiquidationDate, str_dValueDate, str_dMaturityDate));
                        }

                        //定息货币检查
                        if (string.IsNullOrEmpty(str_currencyliq))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"NDF交易 \" 必须有定息货币;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }
                        else
                        {
                            // A plain substring test on the pair text; for example, with USD/CNY
                            // either USD or CNY passes.
                            if (!str_pair.Contains(str_currencyliq))
                            {
                                CheckResult cr1 = new CheckResult();
                                cr1.Message = "\"定息货币\" 必须属于货币对;";
                                cr1.Success = false;
                                cr.AppendMsg(cr1);
                            }
                        }
                    }
                    else if (Typeofinstr.Equals("FWD"))
                    {
                        // FWD rows must leave both the fixing date and the fixing currency blank;
                        // filling in either one adds a failure.
                        if (!string.IsNullOrEmpty(str_LiquidationDate))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"FWD交易 \" 没有定价日;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }

                        if (!string.IsNullOrEmpty(str_currencyliq))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"FWD交易 \" 没有定息货币;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }
                    }

                    // The purpose check uses the amounts, pair, folder and counterparty. On
                    // success, any message is moved into the row's 结售汇 column and cleared before
                    // the append, so it does not appear in 信息. On failure, 结售汇 is blanked and the
                    // message is appended as usual.
                    CheckResult cs1 = checkData.CheckDealPurpose(str_purpose, str_amount1, str_amount2, str_pair, str_folder, str_customer);

                    if (cs1.Success)
                    {
                        if (!string.IsNullOrEmpty(cs1.Message))
                        {
                            string ssd = cs1.Message;
                            cs1.Message = "";
                            ds.Tables[0].Rows[i]["结售汇"] = ssd;
                        }
                    }
                    else
                    {
                        ds.Tables[0].Rows[i]["结售汇"] = "";
                    }
                    cr.AppendMsg(cs1);
                }

                //交易模式校验

                CheckResult cs = checkData.checkTradingmode(TradingMode.Trim());
                cr.AppendMsg(cs);
                //检查的结果在datatable里面记录
                ds.Tables[0].Rows[i]["检查"] = cr.Success ? "√" : "Χ";
                if (!cr.Success)
                {
                    // One failed row disables the server trial for the whole sheet.
                    flag = false;
                }
                if (!cr.Message.Equals(""))
                    ds.Tables[0].Rows[i]["信息"] = cr.Message;
                else
                    ds.Tables[0].Rows[i]["信息"] = "ok";
            }

            //flag表明了一次对EXCEL的所有单据是否需要进行后台检测
            bool checkflag = false;
            // CheckTrial sets checkflag to true when the service returns 0000. errorcode receives
            // any other top-level code except 0005.
            string errorcode = "";
            Dictionary<string, string> result = null;

            {
                // The trial runs only when every row passed the local checks.
                if (flag)
                {
                    result = CheckTrial(obj, ref checkflag, ref errorcode);
                }
            }

            // result stays null when the trial was skipped, and the local marks then decide the
            // outcome.
            if (result != null)
            {
                // Per-deal codes are applied only when the service returned a parsed list.
                // Example: the Comment 1=0000|2=8805 yields {1:0000, 2:8805}. With rows numbered 1
                // and 2 by ImportDataSource, the first row gets ok and √, and the second keeps √
                // with the over-credit note.
                if (result.Count > 0 && !checkflag)
                {
                    for (int i = 0; i < result.Keys.Count; i++)
                    {
                        CheckResult cr = new CheckResult();
                        // Each pass rebuilds a row's mark from the trial result alone, overwriting
                        // the marks written earlier for that row by the local checks.
                        string forwardid = ds.Tables[0].Rows[i]["ID"].ToString();
                        if (result.ContainsKey(forwardid))
                        {
                            CheckResult cr1 = new CheckResult();
                            string errorcode1 = result[forwardid];
                            // Codes 8803, 8805, 8813 and 8815 are kept as successes with an
                            // explanatory note, and 0000 adds nothing. Any other code fails the
                            // row with the text that ResourceUtil looks up for that code.
                            if (errorcode1.Equals("8803"))
                            {
                                cr1.Message = "未定义信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("8805"))
                            {
                                cr1.Message = "超过信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("8813"))
                            {
                                cr1.Message = "未定义清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("8815"))
                            {
                                cr1.Message = "超过清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("0000"))
                            {

                            }
                            else
                            {
                                cr1.Message = "试算不成功: " + ResourceUtil.GetValue(errorcode1);
                                cr1.Success = false;
                                cr.AppendMsg(cr1);
                            }
                        }
                        ds.Tables[0].Rows[i]["检查"] = cr.Success ? "√" : "Χ";
                        if (!cr.Message.Equals(""))
                            ds.Tables[0].Rows[i]["信息"] = cr.Message;
                        else ds.Tables[0].Rows[i]["信息"] = "ok";
                    }
                }
                else if(!checkflag)
                {
                    // Each iteration marks one row as failed, using the text that ResourceUtil
                    // returns for the top-level errorcode.
                    for(int i = 0 ; i <result.Keys.Count ; i++)
                    {
                        CheckResult cr = new CheckResult();
                        cr.Success = false;
                        cr.Message = ResourceUtil.GetValue(errorcode);
                        ds.Tables[0].Rows[i]["检查"] =  cr.Success?"√":"Χ";
                        if(!cr.Message.Equals(""))
                            ds.Tables[0].Rows[i]["信息"] = cr.Message;
                        else ds.Tables[0].Rows[i]["信息"] = "ok";
                    }
                }
            }

            // Any row not marked √, whether by the local checks or by the trial, makes the whole
            // call return false.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (!ds.Tables[0].Rows[i]["检查"].ToString().Equals("√"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks rows start through end-1, clamped to the row count, with the same steps as the
        /// whole-sheet CheckData, except that amount scale, deal purpose and trading mode are not
        /// checked, so 结售汇 is not written here. Capture amounts are cleared only when start is 0,
        /// so successive slices starting from 0 keep appending to one list.
        /// </summary>
        public bool CheckData(object obj, int start, int end)
        {
            //清空捕获资金量list
            if (start == 0)
                ltCaptureAmount.Clear();

            DataSet ds = obj as DataSet;
            bool colcheck = GetColumns(obj);
            if (!colcheck)
            {
                return false;
            }

            // A new validator is created for each slice; GetData(obj, start, end) does not use it.
            checkData = new CheckDataClass();

            int index = 0;
            bool flag = true;    //表明是否全部的数据都符合检测的要求,如果不能符合后台检测决定是否要检测

            // The same column resolution as in the whole-sheet check, repeated for each slice.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(dc.ColumnName))
                {
                    _CheckDic[dc.ColumnName].Index = index;
                }
                index++;
            }

            //检查Excel表格的列名与对应的检查索引是否一致！
            for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
            {
                //检查 单条数据...
                CheckResult cr = new CheckResult();

                foreach (string key in _CheckDic.Keys)
                {
                    int index1 = _CheckDic[key].Index;//存储模板加载后在DataRow中对应的下标
                    if (index1 < 0)
                    {
                        // As in the whole-sheet check, an unresolved column stops the slice with a
                        // warning and returns false.
                        MsgBox.WarnMsgBox("Warn", new string[] { "Please check whether the column's name is the same with the template! ", "请检查Excel表的各列名字是否与模板一致！" });
                        return false;
                    }
                    object obj1 = ds.Tables[0].Rows[i][index1];
                    CheckResult cr1 = checkData.Check(obj1, _CheckDic[key].CheckIndex);
                    cr1.Message = cr1.Success ? "" : "\"" + key + "\"" + cr1.Message + ";";
                    cr.AppendMsg(cr1);
                }

                //货币对交易类型的检查

                //当前行的交易类型
                string Typeofinstr = ds.Tables[0].Rows[i]["交易类型"].ToString();
                //当前行的保存掉期点
                string str_dot = ds.Tables[0].Rows[i]["远期点"].ToString();
                //当前行的即期价格
                string str_SpotRate = ds.Tables[0].Rows[i]["即期价格"].ToString();
                //当前行的远期成交价格
                string str_c = ds.Tables[0].Rows[i]["远期成交价格"].ToString();
                //当前行的对客远期报价
                string str_k = ds.Tables[0].Rows[i]["对客远期汇率"].ToString();
                //当前行的掉期远期点差
                string str_Farmargin = ds.Tables[0].Rows[i]["远期点差"].ToString();
                //当前行的货币一交易量
                string str_amount1 = ds.Tables[0].Rows[i]["货币一交易量"].ToString();
                //当前行的货币二交易量
                string str_amount2 = ds.Tables[0].Rows[i]["货币二交易量"].ToString();
                //当前行的货币对
                string str_pair = ds.Tables[0].Rows[i]["货币对"].ToString();
                //交易日期
                string str_dDealDate = ds.Tables[0].Rows[i]["交易日期"].ToString();
                //起息日
                string str_dValueDate = ds.Tables[0].Rows[i]["起息日"].ToString();
                //到期日
                string str_dMaturityDate = ds.Tables[0].Rows[i]["到期日期"].ToString();
                //交易文件夹
                string str_folder = ds.Tables[0].Rows[i]["业务单元"].ToString();
                //交易对手
                string str_customer = ds.Tables[0].Rows[i]["交易对手"].ToString();
                //交易状态
                string Dealstatus = ds.Tables[0].Rows[i]["交易状态"].ToString();
                //定息日
                string str_LiquidationDate = ds.Tables[0].Rows[i]["定息日"].ToString();
                //定息货币
                string str_currencyliq = ds.Tables[0].Rows[i]["定息货币"].ToString();

                // 交易模式 and 交易目的 are not read in this overload.
                string CSpotMargin = ds.Tables[0].Rows[i]["即期点差"].ToString();
                string CSpotRate = ds.Tables[0].Rows[i]["客户即期价格"].ToString();//客户即期价格
                string CostRate = ds.Tables[0].Rows[i]["成本价格"].ToString();

                if (!Dealstatus.Equals("V"))
                {
                    CheckResult cr1 = new CheckResult();
                    cr1.Message = "\"交易状态 \" 必须是 V;";
                    cr1.Success = false;
                    cr.AppendMsg(cr1);
                }

                // Folder and counterparty are checked together here as well, and the result is
                // appended whatever its outcome.
                CheckResult cf1 = checkData.CheckBranch(str_folder, str_customer);
                cr.AppendMsg(cf1);

                //检查交易类型 
                if (!Typeofinstr.Equals("FWD") && !Typeofinstr.Equals("NDF"))
                {
                    CheckResult cr1 = new CheckResult();
                    cr1.Message = "\"交易类型 \" 必须是 FWD或者NDF;";
                    cr1.Success = false;
                    cr.AppendMsg(cr1);
                }

                //用的str_pair
                CheckResult cf = checkData.CheckPair(str_pair);
                cr.AppendMsg(cf);

                // As in the whole-sheet check, an invalid pair skips every check in this block and
                // adds no capture amount for the row.
                if (cf.Success)
                {
                    //起息日 到期日 规则检查
                    CheckResult cs2 = checkData.CheckFwdDate(str_pair, str_dDealDate, str_dValueDate, str_dMaturityDate);
                    cr.AppendMsg(cs2);

                    //货币交易量单位，主要检查谁是大的交易货币
                    cs2 = checkData.CheckAmount(str_amount1, str_amount2, str_pair, str_k);
                    // Capture amounts are appended only here, for rows whose pair passed. Each
                    // entry goes to the end of the list, and GetData reads the list by absolute
                    // row index.
                    cr.AppendMsg(cs2);

                    //捕获资金量 = 卖出大的那个货币交易量
                    if (!string.IsNullOrEmpty(cr.CaptureAmount))
                        ltCaptureAmount.Add(cr.CaptureAmount);
                    else
                        ltCaptureAmount.Add("1");

                    //客户当前汇率
                    cr.AppendMsg(checkData.CheckClientFwd(str_dot, str_SpotRate, str_pair, str_c, str_Farmargin, str_k, CSpotMargin, CSpotRate, CostRate));

                    //当前行的交易类型取自FWD 的 ！
                    if (Typeofinstr.Equals("NDF"))
                    {
                        // The same NDF rules as in the whole-sheet check: the pair contains CNY,
                        // the fixing date is present and valid, and the fixing currency is present
                        // and occurs in the pair text.
                        if (!str_pair.Contains("CNY"))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"NDF交易 \" 只支持CNY货币;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }

                        //定息日检查
                        if (string.IsNullOrEmpty(str_LiquidationDate))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"NDF交易 \" 必须有定价日;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }
                        else
                        {
                            cr.AppendMsg(checkData.CheckFixDate(str_LiquidationDate, str_dValueDate, str_dMaturityDate));
                        }

                        //定息货币检查
                        if (string.IsNullOrEmpty(str_currencyliq))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"NDF交易 \" 必须有定息货币;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }
                        else
                        {
                            if (!str_pair.Contains(str_currencyliq))
                            {
                                CheckResult cr1 = new CheckResult();
                                cr1.Message = "\"定息货币\" 必须属于货币对;";
                                cr1.Success = false;
                                cr.AppendMsg(cr1);
                            }
                        }
                    }
                    else if (Typeofinstr.Equals("FWD"))
                    {
                        // FWD rows in a slice must likewise leave the fixing date and the fixing
                        // currency blank.
                        if (!string.IsNullOrEmpty(str_LiquidationDate))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"FWD交易 \" 没有定价日;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }

                        if (!string.IsNullOrEmpty(str_currencyliq))
                        {
                            CheckResult cr1 = new CheckResult();
                            cr1.Message = "\"FWD交易 \" 没有定息货币;";
                            cr1.Success = false;
                            cr.AppendMsg(cr1);
                        }
                    }
                }

                //检查的结果在datatable里面记录
                ds.Tables[0].Rows[i]["检查"] = cr.Success ? "√" : "Χ";
                // Only rows inside the slice get marks here; a failure anywhere in the slice skips
                // the trial for that slice.
                if (!cr.Success)
                {
                    flag = false;
                }
                if (!cr.Message.Equals(""))
                    ds.Tables[0].Rows[i]["信息"] = cr.Message;
                else
                    ds.Tables[0].Rows[i]["信息"] = "ok";
            }

            //flag表明了一次对EXCEL的所有单据是否需要进行后台检测
            bool checkflag = false;
            string errorcode = "";
            Dictionary<string, string> result = null;

            {
                if (flag)
                {
                    // The trial submits only the slice's rows, built by the range GetData.
                    result = CheckTrial(obj, ref checkflag, ref errorcode, start, end);
                }
            }

            if (result != null)
            {
                if (result.Count > 0 && !checkflag)
                {
                    // Per-deal codes are handled exactly as in the whole-sheet check, with the
                    // loop count taken from the number of parsed results.
                    for (int i = 0; i < result.Keys.Count; i++)
                    {
                        CheckResult cr = new CheckResult();
                        string forwardid = ds.Tables[0].Rows[i]["ID"].ToString();
                        if (result.ContainsKey(forwardid))
                        {
                            CheckResult cr1 = new CheckResult();
                            string errorcode1 = result[forwardid];
                            if (errorcode1.Equals("8803"))
                            {
                                cr1.Message = "未定义信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("8805"))
                            {
                                cr1.Message = "超过信用额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("8813"))
                            {
                                cr1.Message = "未定义清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("8815"))
                            {
                                cr1.Message = "超过清算额度，默认通过！;";
                                cr1.Success = true;
                                cr.AppendMsg(cr1);
                            }
                            else if (errorcode1.Equals("0000"))
                            {

                            }
                            else
                            {
                                cr1.Message = "试算不成功: " + ResourceUtil.GetValue(errorcode1);
                                cr1.Success = false;
                                cr.AppendMsg(cr1);
                            }
                        }
                        ds.Tables[0].Rows[i]["检查"] = cr.Success ? "√" : "Χ";
                        if (!cr.Message.Equals(""))
                            ds.Tables[0].Rows[i]["信息"] = cr.Message;
                        else ds.Tables[0].Rows[i]["信息"] = "ok";
                    }
                }
                else if (!checkflag)
                {
                    for (int i = 0; i < result.Keys.Count; i++)
                    {
                        CheckResult cr = new CheckResult();
                        cr.Success = false;
                        cr.Message = ResourceUtil.GetValue(errorcode);
                        ds.Tables[0].Rows[i]["检查"] = cr.Success ? "√" : "Χ";
                        if (!cr.Message.Equals(""))
                            ds.Tables[0].Rows[i]["信息"] = cr.Message;
                        else ds.Tables[0].Rows[i]["信息"] = "ok";
                    }
                }
            }

            // Only the rows of the slice decide the return value.
            for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
            {
                if (!ds.Tables[0].Rows[i]["检查"].ToString().Equals("√"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 入数据库
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExportDB(object obj)
        {
            // Builds XML for every row with GetData and submits it in one BatchInsert_Forward
            // call. GetData returns null only when obj is not a DataSet, and that is the case that
            // returns false here.
            string strXml = GetData(obj);

            if (string.IsNullOrEmpty(strXml))
            {
                return false;
            }
            ATSFeedMessage asrFeedMessage = ImportHandlerService.BatchInsert_Forward(new string[] { strXml });
            
            // 0000 in the response header is the only success. Otherwise the Code becomes the
            // error box's title and the Comment becomes the exception message, and false is
            // returned.
            if (asrFeedMessage.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                return true;
            }
            string message = asrFeedMessage.GetHeaderField("Comment").GetFieldValue();
            MsgBox.ErrorMsgBox(asrFeedMessage.GetHeaderField("Code").GetFieldValue() ?? "", new Exception(message));
            return false;
        }

        /// <summary>
        /// 按行范围入数据库
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public bool ExportDB(object obj, int start, int end)
        {
            // Works like ExportDB over rows start through end-1, but uses the range GetData. That
            // XML also carries INF0 BATCH and writes 交易目的 and the margins without normalising
            // them.
            string strXml = GetData(obj, start, end);

            if (string.IsNullOrEmpty(strXml))
            {
                return false;
            }
            ATSFeedMessage asrFeedMessage = ImportHandlerService.BatchInsert_Forward(new string[] { strXml });

            if (asrFeedMessage.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                return true;
            }
            string message = asrFeedMessage.GetHeaderField("Comment").GetFieldValue();
            MsgBox.ErrorMsgBox(asrFeedMessage.GetHeaderField("Code").GetFieldValue() ?? "", new Exception(message));
            return false;
        }

        /// <summary>
        /// 进行试算
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private Dictionary<string, string> CheckTrial(object obj, ref bool flag, ref string errorcode)
        {
            // Sends the full-sheet XML to BatchTrial_Forward, with three outcomes. 0000 sets flag
            // and returns an empty map. 0005 has its Comment parsed into the map. Any other code
            // is copied into errorcode, and an empty map is returned.
            string strXml = GetData(obj);
            ATSFeedMessage asrMsg = ImportHandlerService.BatchTrial_Forward(new string[] { strXml });
            string asrXml = asrMsg.ToXML();
            string[] strResults = new string[] { };
            Dictionary<string, string> dicResults = new Dictionary<string, string>();
            if (asrMsg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                flag = true;
                return dicResults;
            }
            else 
            {
                if (asrMsg.GetHeaderField("Code").GetFieldValue().Equals("0005"))//“0005”无检测结果
                {
                    string result = asrMsg.GetHeaderField("Comment").GetFieldValue().Trim();
                    // The Comment is a '|'-separated list of id=code pairs, such as 1=0000|2=8805,
                    // and RemoveEmptyEntries drops empty segments.
                    strResults = result.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    errorcode = asrMsg.GetHeaderField("Code").GetFieldValue();
                }
            }
            if (strResults.Length > 0)
            {
                for (int i = 0; i < strResults.Length; i++)
                {
                    string[] tempstr = new string[] { };
                    // Segments that do not split into exactly two non-empty parts, such as 3= or
                    // a=b=c, are skipped. A repeated id makes Dictionary.Add throw
                    // ArgumentException.
                    tempstr = strResults[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (tempstr.Length == 2)
                    {
                        dicResults.Add(tempstr[0], tempstr[1]);
                    }
                }
            }
            return dicResults;

        }

        /// <summary>
        /// The range variant parses the response in the same way, but sends only rows start through
        /// end-1, built by the range GetData.
        /// </summary>
        private Dictionary<string, string> CheckTrial(object obj, ref bool flag, ref string errorcode,int start ,int end)
        {
            string strXml = GetData(obj,start,end);
            ATSFeedMessage asrMsg = ImportHandlerService.BatchTrial_Forward(new string[] { strXml });
            string asrXml = asrMsg.ToXML();
            string[] strResults = new string[] { };
            Dictionary<string, string> dicResults = new Dictionary<string, string>();
            if (asrMsg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                flag = true;
                return dicResults;
            }
            else
            {
                if (asrMsg.GetHeaderField("Code").GetFieldValue().Equals("0005"))//“0005”无检测结果
                {
                    string result = asrMsg.GetHeaderField("Comment").GetFieldValue().Trim();
                    strResults = result.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    errorcode = asrMsg.GetHeaderField("Code").GetFieldValue();
                }
            }
            if (strResults.Length > 0)
            {
                for (int i = 0; i < strResults.Length; i++)
                {
                    string[] tempstr = new string[] { };
                    tempstr = strResults[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (tempstr.Length == 2)
                    {
                        dicResults.Add(tempstr[0], tempstr[1]);
                    }
                }
            }
            return dicResults;

        }

        /// <summary>
        /// 组织XML作成数据的 XML
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string GetData(object obj)
        {
            // Turns each row into a FORWARDDEALS element: one child per mapped column, named by
            // the uppercased _DataNames value, followed by fixed and derived fields. Values pass
            // through SecurityElement.Escape, so &, <, > and quotes do not break the XML.
            DataSet ds = obj as DataSet;
            string b = string.Empty;
            StringBuilder sb = new StringBuilder();
            DateTime dt = DateTime.Now;

            // The declaration and the Body opening are written before the null check, but a null
            // DataSet still returns null.
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>").Append("<Body>");
            string branch = null;
            string tradeType = null;
            if (ds == null)
            {
                return null;
            }

            // GetData can run before any CheckData, for example when ExportDB calls it directly,
            // so the validator is created on demand for checkNum and checkDealPurposeIsNumber.
            if (checkData == null)
            {
                checkData = new CheckDataClass();
            }

            // num is the last column's index; for a table built by ImportDataSource, that column
            // is 结售汇. The column loop below stops at Count-1, so it skips that column, which is
            // read only as the second argument to checkDealPurposeIsNumber.
            int num = ds.Tables[0].Columns.Count - 1;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // dotBuy and extendBuySell collect this row's 远期点 and 远期点差 and are reset for every
                // row. Their sum is written as CLIENTPTS; for example, 12.5 points plus the
                // default margin of 0 gives 12.5.
                double dotBuy = 0;
                double extendBuySell = 0;
                sb.Append("<FORWARDDEALS type=\"T\">");

                #region 使用 Excel字段名称与 PB字段名称对应生成 XML
                for (int j = 0; j < ds.Tables[0].Columns.Count - 1; j++)
                {
                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        string strValue = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string dataName = Convert.ToString(ds.Tables[0].Columns[j]);
                        string strType = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        // Numeric fields are normalised with checkNum before Double.Parse. Parse
                        // uses the current culture and throws FormatException if the normalised
                        // text is not a number.
                        if (strType.Equals("POINTS", StringComparison.CurrentCultureIgnoreCase))
                        {
                            dotBuy = Double.Parse(checkData.checkNum(strValue));
                        }
                        if (strType.Equals("FARMARGIN", StringComparison.CurrentCultureIgnoreCase))
                        {
                            extendBuySell = Double.Parse(checkData.checkNum(strValue));
                        }
                        if (strType.Equals("SPOTRATE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // CLIENTSPOT is written just before the SPOTRATE element itself.
                            // Because two headers map to spotrate, a row carries two of each, in
                            // column order.
                            sb.Append("<CLIENTSPOT type=\"S\">").Append(SecurityElement.Escape(strValue)).Append("</CLIENTSPOT>");
                        }
                        // branch and tradeType are captured from their columns for the BRANCHNAME
                        // and TYPEOFEVENT fields written after the loop.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元"))
                            branch = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易类型"))
                            tradeType = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string strTemp = Convert.ToString(ds.Tables[0].Rows[i][num]);
                        // The purpose value is rewritten using the 结售汇 result that CheckData
                        // stored for this row.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易目的"))
                            strValue = checkData.checkDealPurposeIsNumber(strValue, strTemp);
                        // The spot and forward margins are normalised with checkNum before they
                        // are written.
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("即期点差"))
                        {
                            strValue = checkData.checkNum(strValue);
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("远期点差"))
                        {
                            strValue = checkData.checkNum(strValue);
                        }
                        // Element names come from the mapping and are not escaped; only the value
                        // is escaped.
                        string xml = string.Format("<{0} type = \"S\">{1}</{0}>", strType, SecurityElement.Escape(strValue));
                        sb.Append(xml);
                    }

                }
                #endregion
                // INPUTMODE I, FWDSWAPHEDGEMETHOD N, FIXINGTYPE F and TAG7 true are the same on
                // every row.
                sb.Append("<INPUTMODE type=\"S\">").Append("I").Append("</INPUTMODE>");
                sb.Append("<CLIENTPTS type=\"S\">").Append(dotBuy + extendBuySell).Append("</CLIENTPTS>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">").Append("N").Append("</FWDSWAPHEDGEMETHOD>");
                sb.Append("<FIXINGTYPE type=\"S\">").Append("F").Append("</FIXINGTYPE>");
                // TYPEOFEVENT is F for NDF rows and K for everything else, including a blank or
                // unknown type.
                if ("NDF".Equals(tradeType))
                    sb.Append("<TYPEOFEVENT type=\"S\">").Append("F").Append("</TYPEOFEVENT>");
                else
                    sb.Append("<TYPEOFEVENT type=\"S\">").Append("K").Append("</TYPEOFEVENT>");
                // Both timestamps are DateTime.Now in the current culture's default format. They
                // are read separately, so they can differ slightly.
                sb.Append("<CAPTUREDATE type=\"S\">").Append(DateTime.Now).Append("</CAPTUREDATE>");
                sb.Append("<LASTMODIFDATE type=\"S\">").Append(DateTime.Now).Append("</LASTMODIFDATE>");
                // USERLAST is the logged-on user's name from LocalEnv, and it is written without
                // escaping.
                sb.Append("<USERLAST type=\"S\">").Append(LocalEnv.UserInfo.UserName).Append("</USERLAST>");
                // Capture amounts come, by row position, from the list that CheckData filled; rows
                // beyond the list's length get 1.
                if (ltCaptureAmount.Count > i)
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append(ltCaptureAmount[i]).Append("</CAPTUREDAMOUNT>");
                else
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append("1").Append("</CAPTUREDAMOUNT>");
                sb.Append("<TAG7 type=\"S\">").Append("true").Append("</TAG7>");
                // BRANCHNAME is derived from the row's 业务单元 through BranchJudge.FolderBranch and
                // escaped.
                sb.Append("<BRANCHNAME type=\"S\">").Append(SecurityElement.Escape(BranchJudge.FolderBranch(branch))).Append("</BRANCHNAME>");
                sb.Append("</FORWARDDEALS>");
            }
            sb.Append("</Body>");

            return sb.ToString();
        }

        public string GetData(object obj, int start, int end)
        {
            // Builds the same Body as GetData for rows start through end-1, clamped to the row
            // count, with these differences: every column including the last is scanned, numbers
            // are parsed raw without checkNum, 交易目的 and the margins are written unchanged, and
            // INF0 BATCH is added. It never touches checkData.
            DataSet ds = obj as DataSet;
            string b = string.Empty;
            StringBuilder sb = new StringBuilder();
            DateTime dt = DateTime.Now;

            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>").Append("<Body>");
            string branch = null;
            string tradeType = null;
            if (ds == null)
            {
                return null;
            }

            for (int i = start; i < end && i < ds.Tables[0].Rows.Count; i++)
            {
                double dotBuy = 0;
                double extendBuySell = 0;
                sb.Append("<FORWARDDEALS type=\"T\">");

                #region 使用 Excel字段名称与 PB字段名称对应生成 XML
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        string strValue = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string dataName = Convert.ToString(ds.Tables[0].Columns[j]);
                        string strType = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        if (strType.Equals("POINTS", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Double.Parse on the raw text: a blank or non-numeric 远期点 or 远期点差
                            // throws FormatException, which propagates out through ExportDB or
                            // CheckTrial.
                            dotBuy = Double.Parse(strValue);
                        }
                        if (strType.Equals("FARMARGIN", StringComparison.CurrentCultureIgnoreCase))
                        {
                            extendBuySell = Double.Parse(strValue);
                        }
                        if (strType.Equals("SPOTRATE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            sb.Append("<CLIENTSPOT type=\"S\">").Append(SecurityElement.Escape(strValue)).Append("</CLIENTSPOT>");
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元"))
                            branch = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易类型"))
                            tradeType = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string xml = string.Format("<{0} type = \"S\">{1}</{0}>", strType, SecurityElement.Escape(strValue));
                        sb.Append(xml);
                    }

                }
                #endregion
                sb.Append("<INPUTMODE type=\"S\">").Append("I").Append("</INPUTMODE>");
                sb.Append("<CLIENTPTS type=\"S\">").Append(dotBuy + extendBuySell).Append("</CLIENTPTS>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">").Append("N").Append("</FWDSWAPHEDGEMETHOD>");
                sb.Append("<FIXINGTYPE type=\"S\">").Append("F").Append("</FIXINGTYPE>");
                if ("NDF".Equals(tradeType))
                    sb.Append("<TYPEOFEVENT type=\"S\">").Append("F").Append("</TYPEOFEVENT>");
                else
                    sb.Append("<TYPEOFEVENT type=\"S\">").Append("K").Append("</TYPEOFEVENT>");
                sb.Append("<CAPTUREDATE type=\"S\">").Append(DateTime.Now).Append("</CAPTUREDATE>");
                sb.Append("<LASTMODIFDATE type=\"S\">").Append(DateTime.Now).Append("</LASTMODIFDATE>");
                sb.Append("<USERLAST type=\"S\">").Append(LocalEnv.UserInfo.UserName).Append("</USERLAST>");
                // i is the absolute row index, which matches a list that the slice checks build up
                // from start 0.
                if (ltCaptureAmount.Count > i)
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append(ltCaptureAmount[i]).Append("</CAPTUREDAMOUNT>");
                else
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append("1").Append("</CAPTUREDAMOUNT>");
                // 交易来源 also maps to inf0, so each row carries two INF0 elements: the sheet's value
                // first, then BATCH.
                sb.Append("<INF0 type=\"S\">").Append("BATCH").Append("</INF0>");
                sb.Append("<TAG7 type=\"S\">").Append("true").Append("</TAG7>");
                sb.Append("<BRANCHNAME type=\"S\">").Append(SecurityElement.Escape(BranchJudge.FolderBranch(branch))).Append("</BRANCHNAME>");
                sb.Append("</FORWARDDEALS>");
            }
            sb.Append("</Body>");

            return sb.ToString();
        }

        public string GetDataNew(object obj)
        {
            // Produces FORWARDDEALS elements with no XML declaration or Body wrapper. It adds a
            // USERNAME element for the logged-on user and INF0 BATCH, and inserts a $ separator
            // after every hundredth deal.
            DataSet ds = obj as DataSet;
            string b = string.Empty;
            StringBuilder sb = new StringBuilder();
            DateTime dt = DateTime.Now;

            string branch = null;
            string tradeType = null;
            if (ds == null)
            {
                return null;
            }

            // count runs from 0 to 99; the row that finds it at 99 gets the $ and resets it to 0.
            // Example: rows 0 to 98 raise count to 99, row 99 ends with $, and the next $ follows
            // row 199. The last group gets a trailing $ only if it holds exactly 100 rows.
            int count = 0;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                double dotBuy = 0;
                double extendBuySell = 0;
                sb.Append("<FORWARDDEALS type=\"T\">");
                #region 使用 Excel字段名称与 PB字段名称对应生成 XML
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    if (_DataNames.ContainsKey(Convert.ToString(ds.Tables[0].Columns[j])))
                    {
                        string strValue = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string dataName = Convert.ToString(ds.Tables[0].Columns[j]);
                        string strType = _DataNames[Convert.ToString(ds.Tables[0].Columns[j])].ToUpper();
                        if (strType.Equals("POINTS", StringComparison.CurrentCultureIgnoreCase))
                        {
                            dotBuy = Double.Parse(strValue);
                        }
                        if (strType.Equals("FARMARGIN", StringComparison.CurrentCultureIgnoreCase))
                        {
                            extendBuySell = Double.Parse(strValue);
                        }
                        if (strType.Equals("SPOTRATE", StringComparison.CurrentCultureIgnoreCase))
                        {
                            sb.Append("<CLIENTSPOT type=\"S\">").Append(SecurityElement.Escape(strValue)).Append("</CLIENTSPOT>");
                        }
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("业务单元"))
                            branch = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        if (Convert.ToString(ds.Tables[0].Columns[j]).Equals("交易类型"))
                            tradeType = Convert.ToString(ds.Tables[0].Rows[i][j]);
                        string xml = string.Format("<{0} type = \"S\">{1}</{0}>", strType, SecurityElement.Escape(strValue));
                        sb.Append(xml);
                    }

                }
                #endregion
                sb.Append("<INPUTMODE type=\"S\">").Append("I").Append("</INPUTMODE>");
                sb.Append("<CLIENTPTS type=\"S\">").Append(dotBuy + extendBuySell).Append("</CLIENTPTS>");
                sb.Append("<FWDSWAPHEDGEMETHOD type=\"S\">").Append("N").Append("</FWDSWAPHEDGEMETHOD>");
                sb.Append("<FIXINGTYPE type=\"S\">").Append("F").Append("</FIXINGTYPE>");
                if ("NDF".Equals(tradeType))
                    sb.Append("<TYPEOFEVENT type=\"S\">").Append("F").Append("</TYPEOFEVENT>");
                else
                    sb.Append("<TYPEOFEVENT type=\"S\">").Append("K").Append("</TYPEOFEVENT>");
                sb.Append("<CAPTUREDATE type=\"S\">").Append(DateTime.Now).Append("</CAPTUREDATE>");
                sb.Append("<LASTMODIFDATE type=\"S\">").Append(DateTime.Now).Append("</LASTMODIFDATE>");
                sb.Append("<USERLAST type=\"S\">").Append(LocalEnv.UserInfo.UserName).Append("</USERLAST>");
                // 交易员 also maps to username, so a row carries two USERNAME elements: the sheet's
                // value first, then the logged-on user.
                sb.Append("<USERNAME type=\"S\">").Append(LocalEnv.UserInfo.UserName).Append("</USERNAME>");
                if (ltCaptureAmount.Count > i)
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append(ltCaptureAmount[i]).Append("</CAPTUREDAMOUNT>");
                else
                    sb.Append("<CAPTUREDAMOUNT type=\"S\">").Append("1").Append("</CAPTUREDAMOUNT>");
                sb.Append("<INF0 type=\"S\">").Append("BATCH").Append("</INF0>");
                sb.Append("<TAG7 type=\"S\">").Append("true").Append("</TAG7>");
                sb.Append("<BRANCHNAME type=\"S\">").Append(SecurityElement.Escape(BranchJudge.FolderBranch(branch))).Append("</BRANCHNAME>");
                if (count != 99)
                {
                    count++;
                    sb.Append("</FORWARDDEALS>");
                }
                else
                {
                    count = 0;
                    sb.Append("</FORWARDDEALS>").Append("$");
                }
            }

            return sb.ToString();
        }
    }
}
