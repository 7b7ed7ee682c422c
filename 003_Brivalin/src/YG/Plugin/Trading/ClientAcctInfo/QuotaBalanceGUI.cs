/*
 * Loads client quota and balance rows from IClientAcctBLLService and shows them in a paged
 * DevExpress grid that can be exported to CSV. On Load the control fills clientNameMap, and the
 * customer column then draws client names through gridView1_CustomDrawCell. select drives every
 * query. With no account chosen, a fresh search first asks the service for the total, rebuilds
 * pageControl2 from it and then fetches one page. A page click calls select(true), which reuses
 * the stored count. With an account chosen, the query restarts at page 1 and runs on a worker
 * thread. The list field is shared by grid binding, cell drawing and export.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.DataManager.StaticData;
using Ats.Model.MarginSvr;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public;
using Ats.Foundation.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.UI.Loading;
using Brivalin.UI.PageControl;
using Brivalin.YG.Common.ComControl.AccountSelect;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.Trading.ClientAcctInfo
{
    /// <summary>
    /// 客户信息
    /// </summary>
    public class QuotaBalanceGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        /// <summary>
        /// 后台服务
        /// </summary>
        public IClientAcctBLLService IClientAcctBLLService { get; set; }

        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize {
            // Only this setter assigns pageSize, so it stays 0 until a host sets it; every request
            // and pageControl2.PagingUtil use this value.
            set { pageSize = value; }
            get { return pageSize; }
        }

        /// <summary>
        /// 账户
        /// </summary>
        private string Account = LocalEnv.UserInfo.UserName;
        /// <summary>
        /// 客户数据列表
        /// </summary>
        List<YgLimitInfo> list = new List<YgLimitInfo>();
        /// <summary>
        /// 账户-客户名对应关系
        /// </summary>
        public BidirectionalMapping<string, string> clientNameMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// 页码
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// 每页数量
        /// </summary>
        private int pageSize;
        /// <summary>
        /// 数量
        /// </summary>
        private int count;
        /// <summary>
        /// 导出工具类
        /// </summary>
        ExportUtil expUtil = new ExportUtil();
        /// <summary>
        /// 客户编号选择
        /// </summary>
        private AccountUI accountUI;
        /// <summary>
        /// 遮罩层
        /// </summary>
        Loading loading = new Loading();


        /// <summary>
        /// 构造函数
        /// </summary>
        public QuotaBalanceGUI()
        {
            // InitializeComponent must run first, because the lines below add to tableLayoutPanel1
            // and subscribe to gridView1 and pageControl2, which it creates.
            InitializeComponent();
            accountUI = new AccountUI();
            accountUI.showGroup = true;
            accountUI.Status = false;
            accountUI.Dock = DockStyle.Fill;
            // Goes into column 1, row 1, the fixed 350-pixel column between the label in column 0
            // and the search button in column 3.
            tableLayoutPanel1.Controls.Add(accountUI, 1, 1);
            Load += QuotaBalanceGUI_Load;
            gridView1.CustomDrawCell += gridView1_CustomDrawCell;
            // The page control reports the clicked page number, which pageControl1_button_Click
            // stores before calling select(true).
            pageControl2.button_Click += pageControl1_button_Click;
        }
        private void QuotaBalanceGUI_Load(object sender, EventArgs e)
        {
            //客户名称
            List<YmClient> clientList = IClientAcctBLLService.SelectYmClient();
            // The account-to-name map is built once per Load and is read later by
            // gridView1_CustomDrawCell for the customer column.
            foreach (var client in clientList)
            {
                clientNameMap.Add(client.Account, client.AccountName);
            }
        }

       
        /// <summary>
        /// refresh 按钮事件
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            // false marks a fresh search, so the all-clients branch asks for the total again and
            // rebuilds paging.
            select(false);
        }
        /// <summary>
        /// status true means a page change that keeps the stored count; false means a new search
        /// that requests the total first.
        /// </summary>
        private void select(bool status)
        {
            try
            {
                // An empty AccountNo leaves Account unset, and that selects the all-clients branch
                // below.
                ResqClientaccountbalance resquto = new ResqClientaccountbalance();
                if (!string.IsNullOrEmpty(accountUI.AccountNo))
                    resquto.Account = accountUI.AccountNo;

                resquto.PageIndex = pageIndex;
                resquto.PageSize = pageSize;

                if (string.IsNullOrEmpty(resquto.Account))
                {
                    if (!status)
                    {
                        // The service is asked for the total here, and only its Total property is
                        // read. That value becomes count and sets up pageControl2 through intPage.
                        resquto.QueryTotal = true;
                        try
                        {
                            // If this call throws, count keeps its previous value, and the row
                            // query below still runs against it.
                            count = IClientAcctBLLService.reqQuotaBalance(resquto).Total;
                            intPage(count);
                        }
                        catch (Exception)
                        {
                            MsgBox.ErrorMsgBox("查询失败！");
                        }
                    }
                    try
                    {
                        // The same request object is reused, so the flag is cleared for the second
                        // call to return the rows of pageIndex.
                        resquto.QueryTotal = false;
                        // Rows are fetched only when the last known total is above zero. With a
                        // total of 0 the grid is cleared.
                        if (count > 0)
                        {
                            var respAccountbalance = IClientAcctBLLService.reqQuotaBalance(resquto);
                                list = respAccountbalance.Data;
                                refreshGridControl();
                            return;
                        }
                        list = new List<YgLimitInfo>();
                        refreshGridControl();
                    }
                    catch (Exception ex)
                    {
                        MsgBox.ErrorMsgBox("查询失败！");
                    }
                }
                else
                {
                    // A single-account query always starts at page 1, and paging is set from a
                    // fixed count of 2 rather than from a server total.
                    pageIndex = 1;
                    intPage(2);
                    resquto.PageIndex = pageIndex; 
                    resquto.QueryTotal = false;

                    // This runs on a worker thread; the list swap and the grid refresh are
                    // marshalled to the UI thread together.
                    ThreadPoolHelper.QueueUserWorkItem(o =>
                    {
                        // resquto is captured by the lambda, and all its fields are set before the
                        // work item is queued.
                        var respAccountbalance = IClientAcctBLLService.reqQuotaBalance(resquto);
                        Invoke(new Action(() =>
                        {
                            list = respAccountbalance.Data;
                            refreshGridControl();
                        }));
                       
                    });
                    // This return is inside the try, so the finally runs at once after queuing. It
                    // re-enables the buttons before the worker has finished.
                    return;
                }
                
                
            }
            catch(Exception e1)
            {
               // Failures outside the inner try blocks are only logged, with no message to the
               // user.
               LogHelper.Error(e1.Message);
            }
            finally
            {
                // setUIStatus(true) enables both buttons and hides the loading mask; select itself
                // never calls setUIStatus(false).
                setUIStatus(true);
            }
        }
        

        /// <summary>
        /// 导出 按钮事件
        /// </summary>
        private void btExport_Click(object sender, EventArgs e)
        {
            // An empty or null path means the dialog was cancelled, and then nothing happens.
            string fileName = FileUtils.SaveFileDialog("CSV", "客户额度查询", "CSV|*.csv");
            if (!string.IsNullOrEmpty(fileName))
            {
                // Export, search and paging are disabled while the worker writes, so no new query
                // can replace list during the export.
                setExportUI(true);
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {
                        // export runs on the worker thread and reads the list field directly.
                        export(fileName);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                        MsgBox.ErrorMsgBox("导出失败！");
                        // On failure the UI is re-enabled here, and the return skips opening the
                        // file; the finally still hides expUtil.
                        setExportUI(false);
                        return;
                    }
                    finally
                    {
                        expUtil.Hide();
                    }
                    // On success the UI is re-enabled first, and then the written file is opened.
                    setExportUI(false);
                    FileUtils.OpenFile(fileName);
                });
            }
        }
        /// <summary>
        /// 设置界面是否禁用
        /// </summary>
        private void setExportUI(bool flag)
        {
            // When called from the worker, the method marshals itself to the UI thread through the
            // SimpleB delegate, and Invoke waits until it has run.
            if (InvokeRequired)
            {
                SimpleB simpleB = setExportUI;
                Invoke(simpleB,flag);
                return;
            }
            // flag true disables all three controls and false enables them again.
            btExport.Enabled = !flag;
            btSearch.Enabled = !flag;
            pageControl2.Enabled = !flag;
           
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="fileName"></param>
        private void export(string fileName)
        {
            // The rows are copied into a List<object> because ExportData takes objects; br.Count
            // gives the row count.
            List<object> br = new List<object>();
            foreach (YgLimitInfo item in list)
            {
                br.Add(item);
            }
            expUtil.ExportData(gridView1, fileName, br.Count, br, 1, 1);
            // When SleepTime is positive, the worker waits that many milliseconds after writing.
            if (expUtil.SleepTime > 0)
            {
                System.Threading.Thread.Sleep(expUtil.SleepTime);
            }
            // With no rows, ExportHead writes only the column headers.
            if (list.Count == 0)
            {
                expUtil.ExportHead(gridView1, fileName);
            }
        }
        /// <summary>
        /// 刷新gridcontrol
        /// </summary>
        private void refreshGridControl()
        {
            // Calls from a worker thread are sent back to the UI thread. The worker lambda in
            // select already calls this inside Invoke, so there InvokeRequired is false.
            if (InvokeRequired)
            {
                Simple a = refreshGridControl;
                Invoke(a);
                return;
            }
            // The list is bound before the message, so the grid never draws rows the new list
            // no longer holds while the box is open. The empty or null list clears the grid.
            gridControl1.DataSource = list;
            gridControl1.RefreshDataSource();
            if (list == null || list.Count==0)
            {
                MsgBox.InfoMsgBox("未查到相应数据");
            }
        }


        /// <summary>
        /// 每列设置颜色
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Maps the visible row handle to an index in list. Negative results have no source row
            // and are skipped, because they would fail the list index below.
            int controlRowHandle = gridView.GetDataSourceRowIndex(e.RowHandle);
            if (controlRowHandle < 0)
                return;

            YgLimitInfo info = list[controlRowHandle];
            object value = e.CellValue;
            if (value != null)
            {
                string str = value.ToString();
                //客户
                if (e.Column.Equals(gridColumn5))
                {
                    // Only gridColumn5 is rewritten. If the map pairs account 1001 with name N,
                    // the cell draws N while the bound value stays 1001. The hidden gridColumn4,
                    // also bound to Account, is left untouched.
                    e.DisplayText = clientNameMap.GetT2(str);
                }
            }
        }
        /// <summary>
        /// 换页方法
        /// </summary>
        void pageControl1_button_Click(int pageIndex)
        {
            // The parameter shadows the field, so this is needed to store the clicked page.
            this.pageIndex = pageIndex;
            // true skips the total request and keeps count. In the single-account branch, select
            // still resets to page 1.
            select(true);
        }
        /// <summary>
        /// 设置页码
        /// </summary>
        private void intPage(int dataCount)
        {
            // Paging can be set from a worker thread, so the call is routed through the SimpleInt
            // delegate to the UI thread.
            if (InvokeRequired)
            {
                SimpleInt a = intPage;
                Invoke(a, dataCount);
                return;
            }
            // Passes the total row count and the page size to the page control.
            pageControl2.PagingUtil(dataCount, pageSize);
        }
        /// <summary>
        /// 设置界面是否禁用
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                // The same marshalling, here through an Action<bool> instead of a named delegate
                // type.
                Invoke(new Action<bool>(setUIStatus), status);
                return;
            }
            // true enables the buttons and then hides the mask; false disables them and shows the
            // mask over the grid.
            setBtable(status);
            if (status)
            {
                loading.Hide();
            }
            else
            {
                loading.Show(gridControl1);
            }
        }
        /// <summary>
        /// 设置界面是否禁用
        /// </summary>
        private void setBtable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool a = setBtable;
                Invoke(a, flag);
                return;
            }
            // Unlike setExportUI, this leaves pageControl2 enabled.
            btSearch.Enabled = flag;
            btExport.Enabled = flag;
        }

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuotaBalanceGUI));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumn5 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.gridColumn11 = new GridColumn();
            this.btanniu = new RepositoryItemButtonEdit();
            this.labelControl4 = new LabelControl();
            this.btSearch = new SimpleButton();
            this.btExport = new SimpleButton();
            this.pageControl2 = new PageControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btanniu)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btSearch, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btExport, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.pageControl2, 5, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(663, 389);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // gridControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gridControl1, 6);
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(3, 42);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.btanniu});
            this.gridControl1.Size = new Size(657, 344);
            this.gridControl1.TabIndex = 32;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumn5,
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn7,
            this.gridColumn12,
            this.gridColumn10,
            this.gridColumn11});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn5.Caption = "客户";
            this.gridColumn5.FieldName = "Account";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn4.Caption = "客户";
            this.gridColumn4.FieldName = "Account";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn6.Caption = "总额度";
            this.gridColumn6.DisplayFormat.FormatString = "N2";
            this.gridColumn6.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn6.FieldName = "Total";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowFocus = false;
            this.gridColumn6.OptionsColumn.AllowMove = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn1.Caption = "授信额度";
            this.gridColumn1.DisplayFormat.FormatString = "N2";
            this.gridColumn1.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn1.FieldName = "FxexCredit";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.Caption = "保证金总量";
            this.gridColumn2.DisplayFormat.FormatString = "N2";
            this.gridColumn2.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn2.FieldName = "MarginSum";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn3.Caption = "账户净值";
            this.gridColumn3.DisplayFormat.FormatString = "N2";
            this.gridColumn3.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn3.FieldName = "AccountValue";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn8.Caption = "可用保证金";
            this.gridColumn8.DisplayFormat.FormatString = "N2";
            this.gridColumn8.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn8.FieldName = "AvailableMargin";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowFocus = false;
            this.gridColumn8.OptionsColumn.AllowMove = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 5;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn9.Caption = "维持保证金";
            this.gridColumn9.DisplayFormat.FormatString = "N2";
            this.gridColumn9.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn9.FieldName = "UsedMargin";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.AllowFocus = false;
            this.gridColumn9.OptionsColumn.AllowMove = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 6;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn7.Caption = "强制平仓保证金";
            this.gridColumn7.DisplayFormat.FormatString = "N2";
            this.gridColumn7.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn7.FieldName = "ForcedUnwindValue";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.OptionsColumn.AllowMove = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn12.Caption = "冻结金额";
            this.gridColumn12.DisplayFormat.FormatString = "N2";
            this.gridColumn12.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn12.FieldName = "FreezedMargin";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.OptionsColumn.AllowFocus = false;
            this.gridColumn12.OptionsColumn.AllowMove = false;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 8;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn10.Caption = "可开仓金额";
            this.gridColumn10.FieldName = "MaxTradingLimit";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.AllowFocus = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn11.Caption = "浮动盈亏";
            this.gridColumn11.FieldName = "PL";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.OptionsColumn.AllowFocus = false;
            this.gridColumn11.OptionsColumn.AllowMove = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            // 
            // btanniu
            // 
            this.btanniu.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = Color.Red;
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject2.ForeColor = Color.Red;
            serializableAppearanceObject2.Options.UseForeColor = true;
            this.btanniu.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Glyph, "修改", -1, true, true, false, ImageLocation.TopLeft, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, "", 1, null, true),
            new EditorButton(ButtonPredefines.Glyph, "删除", -1, true, true, false, ImageLocation.TopLeft, null, new KeyShortcut(Keys.None), serializableAppearanceObject2, "", 2, null, true)});
            this.btanniu.ButtonsStyle = BorderStyles.UltraFlat;
            this.btanniu.Name = "btanniu";
            this.btanniu.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl4.Location = new Point(31, 13);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(36, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "客户：";
            // 
            // btSearch
            // 
            this.btSearch.Dock = DockStyle.Fill;
            this.btSearch.Image = ((Image)(resources.GetObject("btSearch.Image")));
            this.btSearch.ImageLocation = ImageLocation.TopCenter;
            this.btSearch.Location = new Point(374, 13);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new Size(70, 23);
            this.btSearch.TabIndex = 29;
            this.btSearch.Text = "查询";
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            // 
            // btExport
            // 
            this.btExport.Dock = DockStyle.Fill;
            this.btExport.Image = ((Image)(resources.GetObject("btExport.Image")));
            this.btExport.Location = new Point(450, 13);
            this.btExport.Name = "btExport";
            this.btExport.Size = new Size(70, 23);
            this.btExport.TabIndex = 30;
            this.btExport.Text = "导出";
            this.btExport.Click += new EventHandler(this.btExport_Click);
            // 
            // pageControl2
            // 
            this.pageControl2.Appearance.BackColor = Color.Transparent;
            this.pageControl2.Appearance.Options.UseBackColor = true;
            this.pageControl2.BasePlugin = null;
            this.pageControl2.Dock = DockStyle.Fill;
            this.pageControl2.LinkStatus = default(Brivalin.Plugin.LinkStatus);
            this.pageControl2.Location = new Point(526, 13);
            this.pageControl2.MenuVisible = true;
            this.pageControl2.Name = "pageControl2";
            this.pageControl2.Parameter = null;
            this.pageControl2.Size = new Size(134, 23);
            this.pageControl2.TabIndex = 33;
            this.pageControl2.TitleVisible = false;
            this.pageControl2.ToolbarVisible = false;
            // 
            // QuotaBalanceGUI
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "QuotaBalanceGUI";
            this.Size = new Size(663, 420);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btanniu)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These controls are created in InitializeComponent; gridView1, gridColumn5, pageControl2,
        /// btSearch and btExport are also used by the handlers above.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumn5;
        private GridColumn gridColumn4;
        private GridColumn gridColumn6;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private RepositoryItemButtonEdit btanniu;
        private LabelControl labelControl4;
        private SimpleButton btSearch;
        private SimpleButton btExport;
        private PageControl pageControl1;
        private PageControl pageControl2;
        private GridColumn gridColumn7;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;

    }
}
