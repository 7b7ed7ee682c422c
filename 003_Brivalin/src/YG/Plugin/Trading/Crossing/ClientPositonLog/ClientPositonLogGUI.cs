/*
 * Shows client positions in a paged DevExpress grid and can export them to CSV. The Load handler
 * fills lookup maps once: client names, symbol names, used margin, pair decimal places and
 * event-type labels. A search first snapshots the filter fields via setCo, then fetches the row
 * count, sets up paging and loads page 1 on a pool thread. Each page is turned into display rows
 * by ConvertTo using those maps. Export rebuilds the same condition and writes every page to a
 * file in order. setBtEnable, refreshGridControl and setUIStatus marshal to the UI thread, so
 * worker threads can call them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Data;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Plugin.Imp;
using Brivalin.UI.Loading;
using Brivalin.UI.PageControl;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.YG.Plugin.Trading.Properties;
using Brivalin.YG.Plugin.Trading.TransactionQuery;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Foundation.Utils.Condition;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;
using Ats.Model.YG;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.YG.Plugin.Trading.Crossing.ClientPositonLog;

public partial class ClientPositonLogGUI : IPluginDevImpl
{

    /// <summary>
    /// Data services are public settable properties and are called without null checks from Load,
    /// search and export, so all of them must be assigned before the form loads.
    /// </summary>
    public IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer
    {
        get; set;
    }
    public IYmClientDALServer IYmClientDALServer
    {
        get; set;
    }
    public IYgSymbolDALServer IYgSymbolDALServer
    {
        get; set;
    }
    
    public IYgUsedmarginDALServer IYgUsedmarginDALServer
    {
        get; set;
    }

    public IYgPairDALServer IYgPairDALServer
    {
        get; set;
    }

    public IAdbChoices IAdbChoices
    {
        get; set;
    }

    public ITransactionQueryBLLService ITransactionQueryBLLService
    {
        get; set;
    }

    /// <summary>
    /// The name box and its label are hidden, and the pager stays disabled until InitPage runs
    /// after the first search.
    /// </summary>
    public ClientPositonLogGUI()
    {
        InitializeComponent();
        txName.Visible = false;
        lbId.Visible = false;
        pageControl1.button_Click +=
            new PageControl.ClickDel(pageControl1_button_Click);
        pageControl1.Enabled = false;
        gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView1_CustomDrawCell);
    }
    /// <summary>
    /// Rows per page, shared by SelectPage and export; export's page count depends on it matching
    /// the size used for Count.
    /// </summary>
    private int pageSize = 200;
    /// <summary>
    /// Total rows from the last successful SelectCount; it keeps its old value if a later count
    /// call fails.
    /// </summary>
    private int Count = 0;
    private Loading loading = new Loading();
    /// <summary>
    /// Replaced as a whole on each page load rather than edited in place, then bound to the grid by
    /// refreshGridControl.
    /// </summary>
    List<YgPositiondetailViewpo> disPlaylist = new List<YgPositiondetailViewpo>();

    /// <summary>
    /// Account-to-name map built by getkehuname; ConvertTo reads it for the client name column.
    /// </summary>
    private BidirectionalMapping<string, string> kehuname = new BidirectionalMapping<string, string>();
    private BidirectionalMapping<string, string> YmClientMap = new BidirectionalMapping<string, string>();
    private BidirectionalMapping<string, string> YgSymbolMap = new BidirectionalMapping<string, string>();
    /// <summary>
    /// Keyed by Execid and holds the used margin; keys whose value is null are shown as 0.00.
    /// </summary>
    private BidirectionalMapping<string, decimal?> UsedMarginMap = new BidirectionalMapping<string, decimal?>();
    /// <summary>
    /// Keyed by pair short name and holds forward-point decimal places, with null stored as 2 by
    /// Bind.
    /// </summary>
    private BidirectionalMapping<string, decimal?> pairMap = new BidirectionalMapping<string, decimal?>();
    /// <summary>
    /// Maps internal event-type values to their display names from the "TypeOfEvent" choices.
    /// </summary>
    private BidirectionalMapping<string, String> typeDic = new BidirectionalMapping<string, String>();

    /// <summary>
    /// Sets isClickSearch, so pager clicks before the first search are ignored by
    /// pageControl1_button_Click.
    /// </summary>
    private void InitPage(int dataCount)
    {
        pageControl1.PagingUtil(dataCount, pageSize);
        setBtEnable(true);
        isClickSearch = true;
    }
    private void setBtEnable(bool flag)
    {
        // Called from the export worker thread, so it re-invokes itself on the UI thread before
        // touching controls.
        if (InvokeRequired)
        {
            SimpleB b = new SimpleB(setBtEnable);
            Invoke(b, new object[] { flag });
        }
        else
        {
            btSearch.Enabled = flag;
            pageControl1.Enabled = flag;
        }
    }
    public void refreshGridControl()
    {
        // SelectPage calls this from a pool thread; the Invoke branch keeps the DataSource
        // assignment on the UI thread.
        if (InvokeRequired)
        {
            Simple s = new Simple(refreshGridControl);
            Invoke(s);
        }
        else
        {
            gridControl1.DataSource = disPlaylist;
            gridControl1.RefreshDataSource();
        }
    }
    private void pageControl1_button_Click(int pageIndex)
    {
        if (isClickSearch)
        {
            SelectPage(pageSize, pageIndex);
        }
    }
    /// <summary>
    /// The count is fetched synchronously on the UI thread, but the page itself loads in the
    /// background. setCo must run first because getCondition reads the fields it fills.
    /// </summary>
    private void btSearch_Click(object sender, EventArgs e)
    {
        setCo();
        Condition condition = getCondition();
        AtsMsg<Dictionary<string, int>> result = IYgPositiondetailViewDALServer.SelectCount(condition);
        if (WebServicesHelper.CheckResult(result.Header, false) && result.Body != null)
        {
            Count = result.Body["Counts"];
        }
        InitPage(Count);
        SelectPage(pageSize, 1);
    }
    private List<string> tempList = new List<string>();
    private string Account;
    private AccountUI accountUI;
    private List<string> nameList = new List<string>();
    private bool isClickSearch = false;

    /// <summary>
    /// Resets the filter fields each time. In "机构" mode the selected accounts go to tempList, which
    /// getCondition matches on Takergroup. Otherwise the single account number goes to Account,
    /// matched on Takerid.
    /// </summary>
    private void setCo()
    {

        tempList.Clear();
        Account = "";
        if (accountUI.CheckType.Equals("机构"))
        {
            if (accountUI.AccouontList != null && accountUI.AccouontList.Count > 0)
            {
                foreach (YmAccount ym in accountUI.AccouontList)
                {
                    tempList.Add(ym.Account);
                }
            }
        }
        else
        {
            Account = accountUI.AccountNo;
        }
        string Name = txName.Text;
        nameList.Clear();
        // The name is matched with a LIKE on AccountName wrapped in % on both sides. If no client
        // matches, nameList stays empty and getCondition adds no name filter.
        if (!string.IsNullOrEmpty(Name) && Name != "")
        {
            Condition con = new Condition();
            con.TableName = "YmClient";
            con.AndCondition("AccountName", "%" + Name + "%", ConditionOperator.LIKE, false);
            List<YmClient> Clients = IYmClientDALServer.Select(con).Body;
            foreach (YmClient client in Clients)
            {
                nameList.Add(client.Account);
            }
        }



    }
    Brivalin.Common.Public.ExportHelper.ExportUtil expUtil = new ExportUtil();

    /// <summary>
    /// false shows the loading overlay over the grid, and true hides it.
    /// </summary>
    protected void setUIStatus(bool status)
    {
        if (InvokeRequired)
        {
            Invoke(new Action<bool>(setUIStatus), status);
        }
        else
        {
            if (status)
            {
                loading.Hide();
            }
            else
            {
                loading.Show(gridControl1);
            }
        }
    }

    private void SelectPage(int pageSize, int pageIndex)
    {
        // Runs on a pool thread: the loading overlay shows, the page is queried, converted, bound,
        // and the overlay hides again.
        ThreadPoolHelper.QueueUserWorkItem((o) =>
        {
            setUIStatus(false);
            List<YgPositiondetailViewpo> rows = new List<YgPositiondetailViewpo>();
            Condition condition = getCondition();
            condition.Page = true;
            condition.PageSize = pageSize;
            condition.PageIndex = pageIndex;
            List<YgPositiondetailView> list = new List<YgPositiondetailView>();
            try
            {

                // If the result check fails or the call throws, list stays empty, so the grid is
                // bound to an empty page and the overlay is still hidden.
                AtsMsg<List<YgPositiondetailView>> result = IYgPositiondetailViewDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            ConvertTo(list, rows);
            // A fresh list is assigned rather than cleared, since ConvertTo only appends.
            disPlaylist = rows;
            refreshGridControl();
            setUIStatus(true);
        });
    }

    /// <summary>
    /// Appends to target without clearing it, so callers pass a new list. Names, event
    /// types, margins and decimal places come from the maps filled at load time.
    /// </summary>
    private void ConvertTo(List<YgPositiondetailView> list, List<YgPositiondetailViewpo> target)
    {

        foreach (YgPositiondetailView iypv in list)
        {
            YgPositiondetailViewpo po = new YgPositiondetailViewpo();

            po.Takerid = iypv.Takerid;
            po.TakerName = kehuname.ContainsT1(po.Takerid) ? kehuname.GetT2(po.Takerid) : null; //简单写入本户名
            po.Execid = iypv.Execid;
            po.Fatherexecid = iypv.Fatherexecid;

            //成交量
            decimal Amount = iypv.Lastqty ?? 0;

            // "{0:N}" uses the culture's default decimal count, so a null Lastqty shows as 0 and
            // 1500000 shows as 1,500,000.00 under the usual two-digit setting.
            po.LastqtyNew = string.Format("{0:N}", Amount);

            po.Securitytype = iypv.Securitytype;
            po.Symbol = iypv.Symbol;
            po.symbolName = YgSymbolMap.GetT2(po.Symbol);


            // Decimal places come from the pair whose short name equals the symbol, falling back
            // to 2. For example, FwdDispDps 4 turns a point value of 12.5 into "12.5000".
            int Standard = pairMap.ContainsT1(po.Symbol) ? Convert.ToInt32(pairMap.GetT2(po.Symbol)) : 2;
            decimal Lastforwardpoint = iypv.Lastforwardpoint ?? 0;
            decimal Farlastforwardpoint = iypv.Farlastforwardpoint ?? 0;
            po.LastforwardpointNew = Lastforwardpoint.ToString("N" + Standard);
            po.FarlastforwardpointNew = Farlastforwardpoint.ToString("N" + Standard);

            decimal Lastpx = iypv.Lastpx ?? 0;
            decimal Farlastpx = iypv.Farlastpx ?? 0;
            po.Lastpx = Lastpx;  //全价
            po.Farlastpx = Farlastpx;



            po.Settldate = toDateTime(iypv.Settldate);

            po.Fixingdate = toDateTime(iypv.Fixingdate);
            po.Farsettldate = toDateTime(iypv.Farsettldate);
            po.Remaininglastqty = iypv.Remaininglastqty;
            //事件类型
            if (typeDic.ContainsT1(iypv.Typeofevent ?? ""))
                po.Typeofevent = typeDic.GetT2(iypv.Typeofevent);
            po.Tradedate = toDateTime(iypv.Tradedate);
            //已使用额度

            if (UsedMarginMap.ContainsT1(po.Execid))
            {
                decimal Am = UsedMarginMap.GetT2(po.Execid) ?? 0;
                po.UsedMargin = Am.ToString("#0.00");
            }
            else
                po.UsedMargin = "0.00";
            target.Add(po);
        }
    }
    private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {

        int handle = gridView1.GetDataSourceRowIndex(e.RowHandle);
        if (handle >= 0)
        {
        }
    }


    /// <summary>
    /// Reads Account, tempList and nameList as left by the last setCo call. Every ConditionInfo
    /// carries a GroupName (fxspot, fxfwd or fxswap), and how groups combine is left to Condition.
    /// </summary>
    private Condition getCondition()
    {
        Condition condition = new Condition() { TableName = "YG_POSITIONDETAIL_VIEW" };
        //即期
        ConditionInfo secoritytypeSpot = new ConditionInfo() { GroupName = "fxspot", FieldName = "Securitytype", FieldValue = "FXSPOT", ConditionOperator = ConditionOperator.EQUAL };
        // Each security type is limited to Execinst 36, plus 53 for swaps, and to a date not
        // earlier than today in yyyyMMdd form.
        ConditionInfo ExecInstSpot = new ConditionInfo() { GroupName = "fxspot", FieldName = "Execinst", FieldValue = "36", ConditionOperator = ConditionOperator.EQUAL };
        ConditionInfo SettldateSpot = new ConditionInfo() { GroupName = "fxspot", FieldName = "Spotdate", FieldValue = DateTime.Today.ToString("yyyyMMdd"), ConditionOperator = ConditionOperator.GreaterThanOrEqual };
        //远期
        ConditionInfo secoritytypefwd = new ConditionInfo() { GroupName = "fxfwd", FieldName = "Securitytype", FieldValue = "FXFWD", ConditionOperator = ConditionOperator.EQUAL };
        ConditionInfo Execinst = new ConditionInfo() { GroupName = "fxfwd", FieldName = "Execinst", FieldValue = "36", ConditionOperator = ConditionOperator.EQUAL };
        // Forwards test Settldate, while spot tests Spotdate and swaps test Farsettldate.
        ConditionInfo Settldatefwd = new ConditionInfo() { GroupName = "fxfwd", FieldName = "Settldate", FieldValue = DateTime.Today.ToString("yyyyMMdd"), ConditionOperator = ConditionOperator.GreaterThanOrEqual };
        //掉期
        ConditionInfo secoritytypeswap = new ConditionInfo() { GroupName = "fxswap", FieldName = "Securitytype", FieldValue = "FXSWAP", ConditionOperator = ConditionOperator.EQUAL };
        List<string> instlist = new List<string>() { "36", "53" };
        ConditionInfo ExecinstSWAP = new ConditionInfo() { GroupName = "fxswap", FieldName = "Execinst", FieldValue = instlist, ConditionOperator = ConditionOperator.IN };
        ConditionInfo Farsettldate = new ConditionInfo() { GroupName = "fxswap", FieldName = "Farsettldate", FieldValue = DateTime.Today.ToString("yyyyMMdd"), ConditionOperator = ConditionOperator.GreaterThanOrEqual };

        condition.AndCondition(secoritytypeSpot);
        condition.AndCondition(ExecInstSpot);
        condition.AndCondition(SettldateSpot);
        condition.AndCondition(secoritytypefwd);
        condition.AndCondition(Execinst);
        condition.AndCondition(Settldatefwd);
        condition.AndCondition(secoritytypeswap);
        condition.AndCondition(ExecinstSWAP);
        condition.AndCondition(Farsettldate);

        // The same account filter is repeated in all three groups, so it applies whatever the
        // security type.
        if (!string.IsNullOrEmpty(Account) && Account != "")
        {
            ConditionInfo AccountCon = new ConditionInfo() { GroupName = "fxspot", FieldName = "Takerid", FieldValue = Account, ConditionOperator = ConditionOperator.EQUAL };
            ConditionInfo AccountConfwd = new ConditionInfo() { GroupName = "fxfwd", FieldName = "Takerid", FieldValue = Account, ConditionOperator = ConditionOperator.EQUAL };
            ConditionInfo AccountConswap = new ConditionInfo() { GroupName = "fxswap", FieldName = "Takerid", FieldValue = Account, ConditionOperator = ConditionOperator.EQUAL };
            condition.AndCondition(AccountCon);
            condition.AndCondition(AccountConfwd);
            condition.AndCondition(AccountConswap);


        }
        if (tempList.Count > 0)
        {
            ConditionInfo ClientCon = new ConditionInfo() { GroupName = "fxspot", FieldName = "Takergroup", FieldValue = tempList, ConditionOperator = ConditionOperator.IN };
            ConditionInfo ClientConfwd = new ConditionInfo() { GroupName = "fxfwd", FieldName = "Takergroup", FieldValue = tempList, ConditionOperator = ConditionOperator.IN };
            ConditionInfo ClientConswap = new ConditionInfo() { GroupName = "fxswap", FieldName = "Takergroup", FieldValue = tempList, ConditionOperator = ConditionOperator.IN };

            condition.AndCondition(ClientCon);
            condition.AndCondition(ClientConfwd);
            condition.AndCondition(ClientConswap);
        }

        if (nameList.Count > 0)
        {
            ConditionInfo ddd = new ConditionInfo() { GroupName = "fxspot", FieldName = "Takerid", FieldValue = nameList, ConditionOperator = ConditionOperator.IN };
            ConditionInfo ddd1 = new ConditionInfo() { GroupName = "fxfwd", FieldName = "Takerid", FieldValue = nameList, ConditionOperator = ConditionOperator.IN };
            ConditionInfo ddd2 = new ConditionInfo() { GroupName = "fxswap", FieldName = "Takerid", FieldValue = nameList, ConditionOperator = ConditionOperator.IN };
            condition.AndCondition(ddd);
            condition.AndCondition(ddd1);
            condition.AndCondition(ddd2);
        }

        // A fixed sort on TAKERID, Symbol and Execid gives page queries a repeatable row order, so
        // pages neither overlap nor skip rows.
        OrderInfo copy = new OrderInfo();
        copy.FieldName = "TAKERID";
        copy.OrderType = OrderType.ASC;
        condition.OrderInfos.Add(copy);

        OrderInfo totalAmount = new OrderInfo();
        totalAmount.FieldName = "Symbol";
        totalAmount.OrderType = OrderType.ASC;
        condition.OrderInfos.Add(totalAmount);


        OrderInfo draftNo = new OrderInfo();
        draftNo.FieldName = "Execid";
        draftNo.OrderType = OrderType.ASC;
        condition.OrderInfos.Add(draftNo);

        return condition;

    }

    /// <summary>
    /// 窗体加载时执行
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ClientPositonLogGUI_Load(object sender, EventArgs e)
    {
        // The account picker goes into column 1 of the top bar, between labelControl1 and lbId,
        // and starts in "机构" mode.
        accountUI = new AccountUI();
        accountUI.CheckType = "机构";
        accountUI.Dock = DockStyle.Fill;
        tblyTop.Controls.Add(accountUI, 1, 0);
        accountUI.Margin = new Padding(3, 6, 3, 3);



        // Lookup data is loaded once, synchronously, on the UI thread. The maps are only added to
        // and never cleared, so they reflect the data as it was at load time.
        List<YmClient> yc = ITransactionQueryBLLService.SelectYmClientName("");
        List<YmAccount> ua = ITransactionQueryBLLService.SelectParam();
        getkehuname(yc, ua);
        List<YgSymbol> YgSymbolList = IYgSymbolDALServer.Select(new Condition() { TableName = "YgSymbol" }).Body;
        List<YmClient> YmClientList = IYmClientDALServer.Select(new Condition() { TableName = "YmClient" }).Body;
        List<YgUsedmargin> YgUsedmarginList = IYgUsedmarginDALServer.Select(new Condition() { TableName = "YgUsedmargin" }).Body;
        List<YgPair> YgPairList = IYgPairDALServer.Select(new Condition() { TableName = "YgPair" }).Body;
        Bind(YgSymbolList, YmClientList, YgUsedmarginList, YgPairList);

        var type = IAdbChoices.GetAdbchoicesvalues("TypeOfEvent");

        foreach (var typelist in type)
        {
            typeDic.Add(typelist.Internalvalue, typelist.Itemdisplayname);
        }



    }

    /// <summary>
    /// Client names are added first; account entries are added only for accounts not yet mapped and
    /// with a non-empty account and name, so client names take precedence.
    /// </summary>
    private void getkehuname(List<YmClient> alist, List<YmAccount> uselist)
    {
        if (alist != null)
        {
            foreach (YmClient at in alist)
            {
                kehuname.Add(at.Account, at.AccountName);
            }
        }
        if (uselist != null)
        {
            foreach (YmAccount i in uselist)
            {
                if (!kehuname.ContainsT1(i.Account) && !string.IsNullOrEmpty(i.Account) && !string.IsNullOrEmpty(i.AccountName))
                    kehuname.Add(i.Account, i.AccountName);
            }
        }
    }

    /// <summary>
    /// For pairs, only the first entry per short name is kept. A null FwdDispDps is set to 2 on the
    /// YgPair object itself before it is stored.
    /// </summary>
    private void Bind(List<YgSymbol> YgSymbolList, List<YmClient> YmClientList, List<YgUsedmargin> YgUsedmarginList, List<YgPair> YgPairList)
    {
        int decQty = 2;
        if (YgSymbolList != null)
            if (YgSymbolList.Count > 0)
            {
                foreach (YgSymbol ym in YgSymbolList)
                {
                    YgSymbolMap.Add(ym.Symbol, ym.SymbolCn);

                }
            }
        if (YmClientList != null)
            if (YmClientList.Count > 0)
            {
                foreach (YmClient ym in YmClientList)
                {
                    YmClientMap.Add(ym.Account, ym.AccountName);

                }
            }
        if (YgUsedmarginList != null)
            if (YgUsedmarginList.Count > 0)
            {
                foreach (YgUsedmargin ym in YgUsedmarginList)
                {
                    UsedMarginMap.Add(ym.Execid, ym.UsedMargin);
                }
            }
        if (YgPairList != null)
            if (YgPairList.Count > 0)
            {
                foreach (YgPair ym in YgPairList)
                {
                    if (!pairMap.ContainsT1(ym.Shortname))
                    {
                        if (!ym.FwdDispDps.HasValue)
                            ym.FwdDispDps=decQty;
                        
                        pairMap.Add(ym.Shortname, ym.FwdDispDps);
                   }
                }
            }
    }


    #region 导出
    private void btExport_Click(object sender, EventArgs e)
    {
        // An empty file name means the dialog was cancelled, and nothing is exported.
        string fileName = FileUtils.SaveFileDialog("CSV", "客户持仓明细", "CSV|*.csv");
        if (!string.IsNullOrEmpty(fileName))
        {
            setBtEnable(false);
            ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                try
                {
                    // Exceptions are logged and swallowed. The finally block hides the exporter
                    // and re-enables the buttons, and the file is then opened even if the export
                    // failed.
                    export(fileName);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
                finally
                {
                    expUtil.Hide();
                    setBtEnable(true);
                }
                FileUtils.OpenFile(fileName);
            });
        }
    }

    private void export(string fileName)
    {
        // Uses Count from the last search, not a fresh count. For example, Count 450 with pageSize
        // 200 gives ceiling(2.25) = 3 pages of 200, 200 and 50 rows.
        int ps = (int)Math.Ceiling((decimal)Count / pageSize);
        Condition condition = getCondition();
        for (int i = 1; i < ps + 1; i++)
        {
            List<YgPositiondetailViewpo> rows = new List<YgPositiondetailViewpo>();
            condition.PageSize = pageSize;
            condition.PageIndex = i;
            List<YgPositiondetailView> list0 = IYgPositiondetailViewDALServer.SelectPage(condition).Body;
            List<object> list = new List<object>();

            ConvertTo(list0, rows);

            foreach (YgPositiondetailViewpo ypdp in rows)
            {
                list.Add(ypdp);
            }

            // Each page is appended to the file with its page index. SleepTime, when positive,
            // pauses between pages.
            expUtil.ExportData(gridView1, fileName, list.Count, list, i, i);
            if (expUtil.SleepTime > 0)
            {
                Thread.Sleep(expUtil.SleepTime);
            }
        }
        // With no rows, only the column headers are written, so the file still gets a header line.
        if (ps == 0)
        {
            expUtil.ExportHead(gridView1, fileName);
        }
    }

    /// <summary>
    /// Returns "" for null, empty or fewer than seven characters, with the check made before "/"
    /// and "-" are stripped. Eight remaining characters become yyyy/MM/dd.
    /// </summary>
    private String toDateTime(String date)
    {
        string fomartTime;
        if (string.IsNullOrEmpty(date) || date.Length < 7)
        {
            return "";
        }
        date = date.Replace("/", "").Replace("-", "");
        if (date.Length > 7 && date.Length <= 8)
        {
            fomartTime = date.Insert(4, "/").Insert(7, "/");
        }
        else if (date.Length > 14)
        {
            string temp = date.Substring(0, date.Length - 3);
            fomartTime = temp.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
        }
        else
        {
            fomartTime = date.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
        }
        return fomartTime;
    }
    #endregion
}
