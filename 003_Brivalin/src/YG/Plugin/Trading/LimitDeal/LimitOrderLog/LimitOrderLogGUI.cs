/*
 * Shows the logged-in user's limit-order records in a paged DevExpress grid and exports them to
 * CSV. On load it fills four two-way lookup maps from the service, sets a seven-day date range and
 * loads rows for that range. Search counts the matching rows, sizes the pager and fetches page one
 * on a worker thread; each fetched row is copied into a display row whose codes become display
 * names and whose date strings are reformatted. The shared list field backs the grid, and the
 * count field set by Search sizes the export. Worker-thread code reaches the controls only through
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.Loading;
using Brivalin.UI.PageControl;
using Ats.Model.Common;
using Brivalin.Common;
using Ats.Model.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using System.Threading;
using DevExpress.Utils;

namespace Brivalin.YG.Plugin.Trading.LimitDeal.LimitOrderLog
{
    public class LimitOrderLogGUI : IPluginDevImpl
    {
        /// <summary>
        /// Rows bound to the grid. The Load path appends to it and SelectPage clears it before
        /// appending. CustomDrawCell indexes it by data-source row index, so its order must match
        /// the grid's data source.
        /// </summary>
        private List<YgLimitorderView> list = new List<YgLimitorderView>();
        /// <summary>
        /// Total row count from the last Search. It stays 0 until a search runs, and then export
        /// writes only the header.
        /// </summary>
        private int count = 0;

        private Loading loading = new Loading();
        /// <summary>
        /// Rows per page for grid queries and for the pager; export uses expUtil.Pagesize instead.
        /// </summary>
        private int pageSize = 200;
        private int pageIndex = 1;
        /// <summary>
        /// Maps an internal code to its display name. It is filled once on Load and read through
        /// GetT2 when rows are copied, and type and side work the same way.
        /// </summary>
        private BidirectionalMapping<string, string> Execinsts = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> type = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> side = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Maps Symbol to SymbolCn. It is read at paint time by gridView3_CustomDrawCell, not when
        /// rows are copied.
        /// </summary>
        private BidirectionalMapping<string, string> symbolcn = new BidirectionalMapping<string, string>();
        ExportUtil expUtil = new ExportUtil();


        public LimitOrderLogGUI()
        {
            InitializeComponent();
            // The pager's page-click handler is attached here rather than in InitializeComponent.
            pageControl1.button_Click += pageControl1_button_Click;
            this.gridView3.BestFitColumns();
        }

        public ILimitOrderLogBLLService ILimitOrderLogBLLService { get; set; }

        /// <summary>
        /// Safe to call from worker threads: it re-enters itself on the UI thread. Reassigning the
        /// same list and refreshing makes the grid reread rows changed in place.
        /// </summary>
        private void refreshGridControl()
        {
            if (this.InvokeRequired)
            {
                Simple s = new Simple(refreshGridControl);
                this.Invoke(s, null);
            }
            else
            {
                gridControl1.DataSource = list;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Passing false shows the loading overlay over the grid and true hides it. Calls from
        /// worker threads are re-invoked on the UI thread.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), status);
            }
            else
            {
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
        }
        /// <summary>
        /// 按钮状态
        /// </summary>
        /// <param name="flag"></param>
        private void setBtable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool s = new SimpleBool(setBtable);
                this.Invoke(s, flag);
            }
            else
            {

            }
        }

        /// <summary>
        /// The lookups must be filled before setDataSource, because codes are translated when rows
        /// are copied. This first query runs on the UI thread.
        /// </summary>
        private void LimitOrderLogGUI_Load(object sender, EventArgs e)
        {
            List<Adbchoicesvalues> adb = ILimitOrderLogBLLService.getsomethings("YG_EXECINST");
            getExecinst(adb);//执行指令
            List<Adbchoicesvalues> adb1 = ILimitOrderLogBLLService.getsomethings("YM_ORDERTYPE");
            gettype(adb1);//订单种类
            List<Adbchoicesvalues> adb2 = ILimitOrderLogBLLService.getsomethings("YG_ORDERSIDE");
            getside(adb2);//交易方向
            List<YgSymbol> adb3 = ILimitOrderLogBLLService.getYgSymbolCn("");
            getsymbolcn(adb3);//交易产品中文

            // toDateTime turns eight digits into slash form; for example "12345678" becomes
            // "1234/56/78".
            NowTime.Text = toDateTime(DateTime.Now.Date.ToString("yyyyMMdd"));
            string EndTime = NowTime.Text;
            // The start of the default range is seven days before today, and NowTime holds the
            // end.
            string StartTime = LastTime.Text = toDateTime(DateTime.Now.AddDays(-7).Date.ToString("yyyyMMdd"));
            List<YgLimitorderView> Tradelist = ILimitOrderLogBLLService.SelectYgLimitorderView(StartTime, EndTime);
            setDataSource(Tradelist);
            refreshGridControl();
        }

        /// <summary>
        /// Appends one new display row per input row and never clears list, so callers that replace
        /// the page clear it first. Only the fields assigned below are carried over.
        /// </summary>
        private void setDataSource(List<YgLimitorderView> YDFList)
        {
            foreach (YgLimitorderView yg in YDFList)
            {
                YgLimitorderView yll = new YgLimitorderView();
                yll.Execid = yg.Execid;
                yll.Takerid = yg.Takerid;
                yll.Transacttime = toDateTime(yg.Transacttime);
                yll.Ordtype = type.GetT2(yg.Ordtype);
                yll.Symbol = yg.Symbol;
                yll.SymbolId = yg.SymbolId;
                yll.Side = side.GetT2(yg.Side);
                yll.Currency = yg.Currency;
                yll.Lastqty = yg.Lastqty;
                yll.Orderprice = yg.Orderprice;
                yll.Lastpx = yg.Lastpx;
                yll.Lastmodifydate = yg.Lastmodifydate;
                yll.Execinst = Execinsts.GetT2(yg.Execinst);
                // An empty Tif shows as "till cancelled"; any other value is reformatted as a
                // date.
                yll.Tif = string.IsNullOrEmpty(yg.Tif) ? "till cancelled" : toDateTime(yg.Tif);
                // Tradedate is set only when both parts exist. The colons are removed so the
                // pieces join into 14 digits: "12345678" + "12:34:56" gives "12345678123456",
                // which is shown as "1234/56/78 12:34:56".
                if (!string.IsNullOrEmpty(yg.Tradedate) && !string.IsNullOrEmpty(yg.Tradetime))
                    yll.Tradedate = toDateTime(yg.Tradedate + yg.Tradetime.Replace(":", ""));
                list.Add(yll);
            }
        }

        /// <summary>
        /// Records the clicked page and fetches it off the UI thread with the current pageSize and
        /// condition.
        /// </summary>
        void pageControl1_button_Click(int pageIndex)
        {
            this.pageIndex = pageIndex;
            ThreadPool.QueueUserWorkItem(o =>
            {
                SelectPage(pageSize, pageIndex);
            });
        }

        /// <summary>
        /// Hands the total count and page size to the pager on the UI thread so it can lay out its
        /// page buttons.
        /// </summary>
        private void intPage(int dataCount)
        {
            if (this.InvokeRequired)
            {
                SimpleInt s = new SimpleInt(intPage);
                this.Invoke(s, dataCount);
            }
            else  
            {
                pageControl1.PagingUtil(dataCount, pageSize);
            }
        }

        //分页查询
        private void SelectPage(int pageSize, int pageIndex)
        {
            // The count query and condition building run on a pool thread; setUIStatus and the
            // rebinding reach the UI thread through Invoke.
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                this.setUIStatus(false);
                Condition condit = this.getCondition();
                condit.Page = true;
                condit.PageSize = pageSize;
                condit.PageIndex = pageIndex;

                List<YgLimitorderView> Tradelist = ILimitOrderLogBLLService.SelectYgLimitorderViewPage(condit);
                // list is emptied before the new page is appended, so pages do not accumulate. The
                // grid paints from list, so it is emptied, refilled and rebound in one step on the
                // UI thread.
                this.Invoke(new Action(() =>
                {
                    list.Clear();
                    this.setDataSource(Tradelist);
                    this.refreshGridControl();
                }));
                this.setUIStatus(true);
            });
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        private Condition getCondition()
        {
            // The Orderdate bounds are the date editors' text with the slashes removed, so
            // "1234/56/78" is compared as "12345678".
            Condition condit = new Condition();
            condit.TableName = "Yg_Limitorder_View";
            if (LastTime.Text != "" && NowTime.Text != null)
            {
                // LastTime holds the start of the range and NowTime its end.
                condit.AndCondition("Orderdate", LastTime.Text.Replace("/", ""), ConditionOperator.GreaterOrEqual);
                condit.AndCondition("Orderdate", NowTime.Text.Replace("/", ""), ConditionOperator.LessOrEqual);
            }
            // The same order types and taker as the listing, so the count matches its rows.
            condit.AndCondition("Ordtype", new List<string> { "L", "S" }, ConditionOperator.In);
            condit.AndCondition("Takerid", LocalEnv.UserInfo.UserName, ConditionOperator.Equal);
            return condit;
        }

        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// The count runs on the calling thread and is stored in count before the page loads, so a
        /// later export uses this search's total. A new search always shows page 1.
        /// </summary>
        private void Search()
        {
            Condition condit = getCondition();
            int dataCount = ILimitOrderLogBLLService.SelectYgLimitorderViewCount(condit);
            count = dataCount;
            intPage(dataCount);
            SelectPage(pageSize, 1);
        }

        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            // An empty file name skips the export entirely.
            string fileName = FileUtils.SaveFileDialog("CSV", "委托查询", "CSV|*.csv");
            if (!string.IsNullOrEmpty(fileName))
            {
                setBtable(false);
                // Export runs on a worker thread. Any exception is logged, and the finally block
                // always hides the export progress and calls setBtable(true).
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {
                        export(fileName);
                        FileUtils.OpenFile(fileName);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                    finally
                    {
                        expUtil.Hide();
                        setBtable(true);
                    }
                });
            }
        }

        //导出文件
        private void export(string fileName)
        {
            // Decimal division keeps the remainder, so the last partial page is counted. For
            // example, a count of 450 with a Pagesize of 200 gives 2.25, which rounds up to 3
            // pages.
            int pageAmount = (int)Math.Ceiling(((decimal)count / (decimal)expUtil.Pagesize));
            Condition dictionary = this.getCondition();
            // Pages 1 to pageAmount are re-queried with the search condition. Raw service rows,
            // without the lookup translation, go to ExportData along with the page number and
            // total, and gridView3 supplies the column layout.
            for (int i = 1; i < pageAmount + 1; i++)
            {
                dictionary.PageSize = expUtil.Pagesize;
                dictionary.PageIndex = i;
                List<YgLimitorderView> Tradelist = ILimitOrderLogBLLService.SelectYgLimitorderViewPage(dictionary);
                List<object> ProductList = new List<object>();
                foreach (YgLimitorderView yg in Tradelist)
                {
                    ProductList.Add(yg);
                }
                expUtil.ExportData(gridView3, fileName, count, ProductList, i, pageAmount);
                if (expUtil.SleepTime > 0)
                {
                    Thread.Sleep(expUtil.SleepTime);
                }
            }

            // When there are no rows, only the column header is written to the file.
            if (pageAmount==0)
            {
                expUtil.ExportHead(gridView3, fileName);
            }
        }

        /// <summary>
        /// The quick-range buttons only set the two editors; nothing is queried until Search runs.
        /// </summary>
        private void Oneweek_Click(object sender, EventArgs e)
        {
            NowTime.Text = toDateTime(DateTime.Now.Date.ToString("yyyyMMdd"));
            LastTime.Text = toDateTime(DateTime.Now.AddDays(-7).Date.ToString("yyyyMMdd"));
        }

        private void TwoWeek_Click(object sender, EventArgs e)
        {
            NowTime.Text = toDateTime(DateTime.Now.Date.ToString("yyyyMMdd"));
            LastTime.Text = toDateTime(DateTime.Now.AddDays(-14).Date.ToString("yyyyMMdd"));
        }
        private void OneMonth_Click(object sender, EventArgs e)
        {
            NowTime.Text = toDateTime(DateTime.Now.Date.ToString("yyyyMMdd"));
            LastTime.Text = toDateTime(DateTime.Now.AddMonths(-1).Date.ToString("yyyyMMdd"));
        }

        private void TwoMonth_Click(object sender, EventArgs e)
        {
            NowTime.Text = toDateTime(DateTime.Now.Date.ToString("yyyyMMdd"));
            LastTime.Text = toDateTime(DateTime.Now.AddMonths(-2).Date.ToString("yyyyMMdd"));
        }

        private void OneYear_Click(object sender, EventArgs e)
        {
            NowTime.Text = toDateTime(DateTime.Now.Date.ToString("yyyyMMdd"));
            LastTime.Text = toDateTime(DateTime.Now.AddYears(-1).Date.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// A null list leaves the map empty. Each entry maps Internalvalue to Itemdisplayname.
        /// </summary>
        private void getExecinst(List<Adbchoicesvalues> alist)//执行指令
        {
            if (alist != null)
            {
                foreach (Adbchoicesvalues adb in alist) { Execinsts.Add(adb.Internalvalue, adb.Itemdisplayname); }
            }
        }

        private void gettype(List<Adbchoicesvalues> alist)//订单种类
        {
            if (alist != null)
            {
                foreach (Adbchoicesvalues adb in alist) { type.Add(adb.Internalvalue, adb.Itemdisplayname); }
            }
        }

        private void getside(List<Adbchoicesvalues> alist)//交易方向
        {
            if (alist != null)
            {
                foreach (Adbchoicesvalues adb in alist) { side.Add(adb.Internalvalue, adb.Itemdisplayname); }
            }
        }

        private void getsymbolcn(List<YgSymbol> alist)//交易产品中文
        {
            if (alist != null)
            {
                foreach (YgSymbol ygs in alist) { symbolcn.Add(ygs.Symbol, ygs.SymbolCn); }
            }
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DialogResult dr = MsgBox.InfoMsgBox("Info", new string[] { "Don’t touch me!", "别点我！" }, MessageBoxButtons.OK);
        }

        /// <summary>
        /// gcSygbolCn has no FieldName, so its text is supplied here from symbolcn using the row's
        /// Symbol. GetDataSourceRowIndex maps the view's row handle to a position in list, and
        /// negative indexes are skipped.
        /// </summary>
        private void gridView3_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var index = gridView3.GetDataSourceRowIndex(e.RowHandle);
                    if (index < 0) return;
                    var yg = list[index] as YgLimitorderView;
                    if (e.Column.Equals(this.gcSygbolCn))
                    {
                        e.DisplayText = symbolcn.GetT2(yg.Symbol);
                    }
        }

        /// <summary>
        /// Returns "" for null, empty or strings shorter than 7 characters; that check runs before
        /// "/" and "-" are stripped. Eight remaining digits are formatted as a date only. More than
        /// 14 digits lose their last three before formatting, so "12345678123456789" becomes
        /// "1234/56/78 12:34:56". Other lengths get the full date-time insertions.
        /// </summary>
        private string toDateTime(string date)
        {
            string time = "";
            if (string.IsNullOrEmpty(date) || date.Length < 7) return "";

            date = date.Replace("/", "").Replace("-", "");
            if (date.Length > 7 && date.Length <= 8)
            {
                time = date.Insert(4, "/").Insert(7, "/");
            }
            else if (date.Length > 14)
            {
                string s = date.Substring(0, date.Length - 3);
                time = s.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            }
            else
            {
                time = date.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            }

            return time;
        }

        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gcExecID;
        private DevExpress.XtraGrid.Columns.GridColumn gcTakerID;
        private DevExpress.XtraGrid.Columns.GridColumn gcDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrdType;
        private DevExpress.XtraGrid.Columns.GridColumn gcSygbol;
        private DevExpress.XtraGrid.Columns.GridColumn gcSygbolCn;
        private DevExpress.XtraGrid.Columns.GridColumn gcSide;
        private DevExpress.XtraGrid.Columns.GridColumn gcCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastqty;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrderprice;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastpx;
        private DevExpress.XtraGrid.Columns.GridColumn gcPairQuotes;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastmodifydate;
        private DevExpress.XtraGrid.Columns.GridColumn gcExectype;
        private DevExpress.XtraGrid.Columns.GridColumn gcTif;
        private DevExpress.XtraEditors.LabelControl ComDate;
        private DevExpress.XtraEditors.SimpleButton Oneweek;
        private DevExpress.XtraEditors.SimpleButton TwoWeek;
        private DevExpress.XtraEditors.SimpleButton OneMonth;
        private DevExpress.XtraEditors.SimpleButton TwoMonth;
        private DevExpress.XtraEditors.DateEdit NowTime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit LastTime;
        private DevExpress.XtraEditors.SimpleButton OneYear;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.Columns.GridColumn gcOperation;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private Brivalin.UI.PageControl.PageControl pageControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, when one exists, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Grid columns bind by FieldName to YgLimitorderView properties,
        /// and the same gridView3 columns shape the CSV export. The button, pager-adjacent and Load
        /// handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LimitOrderLogGUI));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcExecID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTakerID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrdType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSygbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSygbolCn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrderprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastpx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPairQuotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastmodifydate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcExectype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTif = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.ComDate = new DevExpress.XtraEditors.LabelControl();
            this.Oneweek = new DevExpress.XtraEditors.SimpleButton();
            this.TwoWeek = new DevExpress.XtraEditors.SimpleButton();
            this.OneMonth = new DevExpress.XtraEditors.SimpleButton();
            this.TwoMonth = new DevExpress.XtraEditors.SimpleButton();
            this.NowTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.LastTime = new DevExpress.XtraEditors.DateEdit();
            this.OneYear = new DevExpress.XtraEditors.SimpleButton();
            this.pageControl1 = new Brivalin.UI.PageControl.PageControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mnView
            // 
            this.mnView.AccessibleDescription = null;
            this.mnView.AccessibleName = null;
            resources.ApplyResources(this.mnView, "mnView");
            // 
            // mnTab
            // 
            this.mnTab.AccessibleDescription = null;
            this.mnTab.AccessibleName = null;
            resources.ApplyResources(this.mnTab, "mnTab");
            // 
            // mnEdit
            // 
            this.mnEdit.AccessibleDescription = null;
            this.mnEdit.AccessibleName = null;
            resources.ApplyResources(this.mnEdit, "mnEdit");
            // 
            // mnFile
            // 
            this.mnFile.AccessibleDescription = null;
            this.mnFile.AccessibleName = null;
            resources.ApplyResources(this.mnFile, "mnFile");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.Images.SetKeyName(0, "00331.ico");
            this.imageCollection1.Images.SetKeyName(1, "00777.ico");
            // 
            // simpleButton1
            // 
            this.simpleButton1.AccessibleDescription = null;
            this.simpleButton1.AccessibleName = null;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.BackgroundImage = null;
            this.simpleButton1.ImageIndex = 0;
            this.simpleButton1.ImageList = this.imageCollection1;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.simpleButton2, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.simpleButton1, 9, 0);
            this.tableLayoutPanel2.Controls.Add(this.ComDate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Oneweek, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.TwoWeek, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.OneMonth, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.TwoMonth, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.NowTime, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.LastTime, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.OneYear, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.pageControl1, 11, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.gridControl1, 12);
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.MainView = this.gridView3;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.HeaderPanel.GradientMode")));
            this.gridView3.Appearance.HeaderPanel.Image = null;
            this.gridView3.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView3.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridView3, "gridView3");
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcExecID,
            this.gcTakerID,
            this.gcDate,
            this.gcOrdType,
            this.gcSygbol,
            this.gcSygbolCn,
            this.gcSide,
            this.gcCurrency,
            this.gcLastqty,
            this.gcOrderprice,
            this.gcLastpx,
            this.gcPairQuotes,
            this.gcLastmodifydate,
            this.gcExectype,
            this.gcTif,
            this.gcOperation,
            this.gridColumn1,
            this.gridColumn2});
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView3.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView3_CustomDrawCell);
            // 
            // gcExecID
            // 
            this.gcExecID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcExecID.AppearanceCell.GradientMode")));
            this.gcExecID.AppearanceCell.Image = null;
            this.gcExecID.AppearanceCell.Options.UseTextOptions = true;
            this.gcExecID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcExecID, "gcExecID");
            this.gcExecID.FieldName = "Execid";
            this.gcExecID.Name = "gcExecID";
            this.gcExecID.OptionsColumn.AllowEdit = false;
            this.gcExecID.OptionsColumn.AllowMove = false;
            this.gcExecID.OptionsColumn.AllowShowHide = false;
            this.gcExecID.OptionsFilter.AllowAutoFilter = false;
            this.gcExecID.OptionsFilter.AllowFilter = false;
            this.gcExecID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcTakerID
            // 
            this.gcTakerID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcTakerID.AppearanceCell.GradientMode")));
            this.gcTakerID.AppearanceCell.Image = null;
            this.gcTakerID.AppearanceCell.Options.UseTextOptions = true;
            this.gcTakerID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcTakerID, "gcTakerID");
            this.gcTakerID.FieldName = "Takerid";
            this.gcTakerID.Name = "gcTakerID";
            this.gcTakerID.OptionsColumn.AllowEdit = false;
            this.gcTakerID.OptionsColumn.AllowMove = false;
            this.gcTakerID.OptionsColumn.AllowShowHide = false;
            this.gcTakerID.OptionsFilter.AllowAutoFilter = false;
            this.gcTakerID.OptionsFilter.AllowFilter = false;
            this.gcTakerID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcDate
            // 
            this.gcDate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcDate.AppearanceCell.GradientMode")));
            this.gcDate.AppearanceCell.Image = null;
            this.gcDate.AppearanceCell.Options.UseTextOptions = true;
            this.gcDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gcDate.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcDate.AppearanceHeader.GradientMode")));
            this.gcDate.AppearanceHeader.Image = null;
            this.gcDate.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDate, "gcDate");
            this.gcDate.FieldName = "Transacttime";
            this.gcDate.Name = "gcDate";
            this.gcDate.OptionsColumn.AllowEdit = false;
            this.gcDate.OptionsColumn.AllowMove = false;
            this.gcDate.OptionsColumn.AllowShowHide = false;
            this.gcDate.OptionsFilter.AllowAutoFilter = false;
            this.gcDate.OptionsFilter.AllowFilter = false;
            this.gcDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcOrdType
            // 
            this.gcOrdType.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcOrdType.AppearanceCell.GradientMode")));
            this.gcOrdType.AppearanceCell.Image = null;
            this.gcOrdType.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrdType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcOrdType, "gcOrdType");
            this.gcOrdType.FieldName = "Ordtype";
            this.gcOrdType.Name = "gcOrdType";
            this.gcOrdType.OptionsColumn.AllowEdit = false;
            this.gcOrdType.OptionsColumn.AllowMove = false;
            this.gcOrdType.OptionsColumn.AllowShowHide = false;
            this.gcOrdType.OptionsFilter.AllowAutoFilter = false;
            this.gcOrdType.OptionsFilter.AllowFilter = false;
            this.gcOrdType.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcSygbol
            // 
            this.gcSygbol.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSygbol.AppearanceCell.GradientMode")));
            this.gcSygbol.AppearanceCell.Image = null;
            this.gcSygbol.AppearanceCell.Options.UseTextOptions = true;
            this.gcSygbol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcSygbol, "gcSygbol");
            this.gcSygbol.FieldName = "Symbol";
            this.gcSygbol.Name = "gcSygbol";
            this.gcSygbol.OptionsColumn.AllowEdit = false;
            this.gcSygbol.OptionsColumn.AllowMove = false;
            this.gcSygbol.OptionsColumn.AllowShowHide = false;
            this.gcSygbol.OptionsFilter.AllowAutoFilter = false;
            this.gcSygbol.OptionsFilter.AllowFilter = false;
            this.gcSygbol.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcSygbolCn
            // 
            this.gcSygbolCn.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSygbolCn.AppearanceCell.GradientMode")));
            this.gcSygbolCn.AppearanceCell.Image = null;
            this.gcSygbolCn.AppearanceCell.Options.UseTextOptions = true;
            this.gcSygbolCn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcSygbolCn, "gcSygbolCn");
            this.gcSygbolCn.Name = "gcSygbolCn";
            this.gcSygbolCn.OptionsColumn.AllowEdit = false;
            this.gcSygbolCn.OptionsColumn.AllowMove = false;
            this.gcSygbolCn.OptionsColumn.AllowShowHide = false;
            this.gcSygbolCn.OptionsFilter.AllowAutoFilter = false;
            this.gcSygbolCn.OptionsFilter.AllowFilter = false;
            this.gcSygbolCn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcSide
            // 
            this.gcSide.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSide.AppearanceCell.GradientMode")));
            this.gcSide.AppearanceCell.Image = null;
            this.gcSide.AppearanceCell.Options.UseTextOptions = true;
            this.gcSide.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcSide, "gcSide");
            this.gcSide.FieldName = "Side";
            this.gcSide.Name = "gcSide";
            this.gcSide.OptionsColumn.AllowEdit = false;
            this.gcSide.OptionsColumn.AllowMove = false;
            this.gcSide.OptionsColumn.AllowShowHide = false;
            this.gcSide.OptionsFilter.AllowAutoFilter = false;
            this.gcSide.OptionsFilter.AllowFilter = false;
            this.gcSide.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcCurrency
            // 
            this.gcCurrency.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcCurrency.AppearanceCell.GradientMode")));
            this.gcCurrency.AppearanceCell.Image = null;
            this.gcCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.gcCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcCurrency, "gcCurrency");
            this.gcCurrency.FieldName = "Currency";
            this.gcCurrency.Name = "gcCurrency";
            this.gcCurrency.OptionsColumn.AllowEdit = false;
            this.gcCurrency.OptionsColumn.AllowMove = false;
            this.gcCurrency.OptionsColumn.AllowShowHide = false;
            this.gcCurrency.OptionsFilter.AllowAutoFilter = false;
            this.gcCurrency.OptionsFilter.AllowFilter = false;
            this.gcCurrency.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcLastqty
            // 
            this.gcLastqty.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcLastqty.AppearanceCell.GradientMode")));
            this.gcLastqty.AppearanceCell.Image = null;
            this.gcLastqty.AppearanceCell.Options.UseTextOptions = true;
            this.gcLastqty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcLastqty, "gcLastqty");
            this.gcLastqty.DisplayFormat.FormatString = "{0:N2}";
            this.gcLastqty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcLastqty.FieldName = "Lastqty";
            this.gcLastqty.Name = "gcLastqty";
            this.gcLastqty.OptionsColumn.AllowEdit = false;
            this.gcLastqty.OptionsColumn.AllowMove = false;
            this.gcLastqty.OptionsColumn.AllowShowHide = false;
            this.gcLastqty.OptionsFilter.AllowAutoFilter = false;
            this.gcLastqty.OptionsFilter.AllowFilter = false;
            this.gcLastqty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcOrderprice
            // 
            this.gcOrderprice.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcOrderprice.AppearanceCell.GradientMode")));
            this.gcOrderprice.AppearanceCell.Image = null;
            this.gcOrderprice.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrderprice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcOrderprice, "gcOrderprice");
            this.gcOrderprice.DisplayFormat.FormatString = "{0:F4}";
            this.gcOrderprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcOrderprice.FieldName = "Orderprice";
            this.gcOrderprice.Name = "gcOrderprice";
            this.gcOrderprice.OptionsColumn.AllowEdit = false;
            this.gcOrderprice.OptionsColumn.AllowMove = false;
            this.gcOrderprice.OptionsColumn.AllowShowHide = false;
            this.gcOrderprice.OptionsFilter.AllowAutoFilter = false;
            this.gcOrderprice.OptionsFilter.AllowFilter = false;
            this.gcOrderprice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcLastpx
            // 
            this.gcLastpx.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcLastpx.AppearanceCell.GradientMode")));
            this.gcLastpx.AppearanceCell.Image = null;
            this.gcLastpx.AppearanceCell.Options.UseTextOptions = true;
            this.gcLastpx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcLastpx, "gcLastpx");
            this.gcLastpx.DisplayFormat.FormatString = "{0:F4}";
            this.gcLastpx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcLastpx.FieldName = "Lastpx";
            this.gcLastpx.Name = "gcLastpx";
            this.gcLastpx.OptionsColumn.AllowEdit = false;
            this.gcLastpx.OptionsColumn.AllowMove = false;
            this.gcLastpx.OptionsColumn.AllowShowHide = false;
            this.gcLastpx.OptionsFilter.AllowAutoFilter = false;
            this.gcLastpx.OptionsFilter.AllowFilter = false;
            this.gcLastpx.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcPairQuotes
            // 
            this.gcPairQuotes.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcPairQuotes.AppearanceCell.GradientMode")));
            this.gcPairQuotes.AppearanceCell.Image = null;
            this.gcPairQuotes.AppearanceCell.Options.UseTextOptions = true;
            this.gcPairQuotes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPairQuotes.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcPairQuotes.AppearanceHeader.GradientMode")));
            this.gcPairQuotes.AppearanceHeader.Image = null;
            this.gcPairQuotes.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPairQuotes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcPairQuotes, "gcPairQuotes");
            this.gcPairQuotes.FieldName = "Calculatedccylastqty";
            this.gcPairQuotes.Name = "gcPairQuotes";
            this.gcPairQuotes.OptionsColumn.AllowEdit = false;
            this.gcPairQuotes.OptionsColumn.AllowMove = false;
            this.gcPairQuotes.OptionsColumn.AllowShowHide = false;
            this.gcPairQuotes.OptionsFilter.AllowAutoFilter = false;
            this.gcPairQuotes.OptionsFilter.AllowFilter = false;
            this.gcPairQuotes.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcLastmodifydate
            // 
            this.gcLastmodifydate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcLastmodifydate.AppearanceCell.GradientMode")));
            this.gcLastmodifydate.AppearanceCell.Image = null;
            this.gcLastmodifydate.AppearanceCell.Options.UseTextOptions = true;
            this.gcLastmodifydate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcLastmodifydate, "gcLastmodifydate");
            this.gcLastmodifydate.FieldName = "Lastmodifydate";
            this.gcLastmodifydate.Name = "gcLastmodifydate";
            this.gcLastmodifydate.OptionsColumn.AllowEdit = false;
            this.gcLastmodifydate.OptionsColumn.AllowMove = false;
            this.gcLastmodifydate.OptionsColumn.AllowShowHide = false;
            this.gcLastmodifydate.OptionsFilter.AllowAutoFilter = false;
            this.gcLastmodifydate.OptionsFilter.AllowFilter = false;
            this.gcLastmodifydate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcExectype
            // 
            this.gcExectype.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcExectype.AppearanceCell.GradientMode")));
            this.gcExectype.AppearanceCell.Image = null;
            this.gcExectype.AppearanceCell.Options.UseTextOptions = true;
            this.gcExectype.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcExectype, "gcExectype");
            this.gcExectype.FieldName = "Execinst";
            this.gcExectype.Name = "gcExectype";
            this.gcExectype.OptionsColumn.AllowEdit = false;
            this.gcExectype.OptionsColumn.AllowMove = false;
            this.gcExectype.OptionsColumn.AllowShowHide = false;
            this.gcExectype.OptionsFilter.AllowAutoFilter = false;
            this.gcExectype.OptionsFilter.AllowFilter = false;
            this.gcExectype.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcTif
            // 
            this.gcTif.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcTif.AppearanceCell.GradientMode")));
            this.gcTif.AppearanceCell.Image = null;
            this.gcTif.AppearanceCell.Options.UseTextOptions = true;
            this.gcTif.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcTif, "gcTif");
            this.gcTif.FieldName = "Tif";
            this.gcTif.Name = "gcTif";
            this.gcTif.OptionsColumn.AllowEdit = false;
            this.gcTif.OptionsColumn.AllowMove = false;
            this.gcTif.OptionsColumn.AllowShowHide = false;
            this.gcTif.OptionsFilter.AllowAutoFilter = false;
            this.gcTif.OptionsFilter.AllowFilter = false;
            this.gcTif.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcOperation
            // 
            this.gcOperation.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcOperation.AppearanceCell.GradientMode")));
            this.gcOperation.AppearanceCell.Image = null;
            this.gcOperation.AppearanceCell.Options.UseTextOptions = true;
            this.gcOperation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcOperation, "gcOperation");
            this.gcOperation.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gcOperation.Name = "gcOperation";
            this.gcOperation.OptionsColumn.AllowEdit = false;
            this.gcOperation.OptionsColumn.AllowMove = false;
            this.gcOperation.OptionsColumn.AllowShowHide = false;
            this.gcOperation.OptionsFilter.AllowAutoFilter = false;
            this.gcOperation.OptionsFilter.AllowFilter = false;
            this.gcOperation.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AccessibleDescription = null;
            this.repositoryItemButtonEdit1.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Image = null;
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), null, ((DevExpress.Utils.SuperToolTip)(null)), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons8"))))});
            this.repositoryItemButtonEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonEdit1.Mask.AutoComplete")));
            this.repositoryItemButtonEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.BeepOnError")));
            this.repositoryItemButtonEdit1.Mask.EditMask = resources.GetString("repositoryItemButtonEdit1.Mask.EditMask");
            this.repositoryItemButtonEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonEdit1.Mask.MaskType")));
            this.repositoryItemButtonEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonEdit1.Mask.PlaceHolder")));
            this.repositoryItemButtonEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.SaveLiteral")));
            this.repositoryItemButtonEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridColumn1.AppearanceCell.GradientMode")));
            this.gridColumn1.AppearanceCell.Image = null;
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Tradedate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Tradedate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // simpleButton2
            // 
            this.simpleButton2.AccessibleDescription = null;
            this.simpleButton2.AccessibleName = null;
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.BackgroundImage = null;
            this.simpleButton2.ImageIndex = 2;
            this.simpleButton2.ImageList = this.imageCollection1;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click_1);
            // 
            // ComDate
            // 
            this.ComDate.AccessibleDescription = null;
            this.ComDate.AccessibleName = null;
            resources.ApplyResources(this.ComDate, "ComDate");
            this.ComDate.Name = "ComDate";
            // 
            // Oneweek
            // 
            this.Oneweek.AccessibleDescription = null;
            this.Oneweek.AccessibleName = null;
            resources.ApplyResources(this.Oneweek, "Oneweek");
            this.Oneweek.BackgroundImage = null;
            this.Oneweek.Name = "Oneweek";
            this.Oneweek.Click += new System.EventHandler(this.Oneweek_Click);
            // 
            // TwoWeek
            // 
            this.TwoWeek.AccessibleDescription = null;
            this.TwoWeek.AccessibleName = null;
            resources.ApplyResources(this.TwoWeek, "TwoWeek");
            this.TwoWeek.BackgroundImage = null;
            this.TwoWeek.Name = "TwoWeek";
            this.TwoWeek.Click += new System.EventHandler(this.TwoWeek_Click);
            // 
            // OneMonth
            // 
            this.OneMonth.AccessibleDescription = null;
            this.OneMonth.AccessibleName = null;
            resources.ApplyResources(this.OneMonth, "OneMonth");
            this.OneMonth.BackgroundImage = null;
            this.OneMonth.Name = "OneMonth";
            this.OneMonth.Click += new System.EventHandler(this.OneMonth_Click);
            // 
            // TwoMonth
            // 
            this.TwoMonth.AccessibleDescription = null;
            this.TwoMonth.AccessibleName = null;
            resources.ApplyResources(this.TwoMonth, "TwoMonth");
            this.TwoMonth.BackgroundImage = null;
            this.TwoMonth.Name = "TwoMonth";
            this.TwoMonth.Click += new System.EventHandler(this.TwoMonth_Click);
            // 
            // NowTime
            // 
            resources.ApplyResources(this.NowTime, "NowTime");
            this.NowTime.BackgroundImage = null;
            this.NowTime.EditValue = null;
            this.NowTime.Name = "NowTime";
            this.NowTime.Properties.AccessibleDescription = null;
            this.NowTime.Properties.AccessibleName = null;
            this.NowTime.Properties.AutoHeight = ((bool)(resources.GetObject("NowTime.Properties.AutoHeight")));
            this.NowTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("NowTime.Properties.Buttons"))))});
            this.NowTime.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.NowTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.NowTime.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.NowTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.NowTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("NowTime.Properties.Mask.AutoComplete")));
            this.NowTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("NowTime.Properties.Mask.BeepOnError")));
            this.NowTime.Properties.Mask.EditMask = resources.GetString("NowTime.Properties.Mask.EditMask");
            this.NowTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("NowTime.Properties.Mask.IgnoreMaskBlank")));
            this.NowTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("NowTime.Properties.Mask.MaskType")));
            this.NowTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("NowTime.Properties.Mask.PlaceHolder")));
            this.NowTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("NowTime.Properties.Mask.SaveLiteral")));
            this.NowTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("NowTime.Properties.Mask.ShowPlaceHolders")));
            this.NowTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("NowTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.NowTime.Properties.NullValuePrompt = resources.GetString("NowTime.Properties.NullValuePrompt");
            this.NowTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("NowTime.Properties.NullValuePromptShowForEmptyValue")));
            this.NowTime.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.NowTime.Properties.VistaTimeProperties.AccessibleName = null;
            this.NowTime.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("NowTime.Properties.VistaTimeProperties.AutoHeight")));
            this.NowTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.NowTime.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.NowTime.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.NowTime.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("NowTime.Properties.VistaTimeProperties.Mask.EditMask");
            this.NowTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.NowTime.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.MaskType")));
            this.NowTime.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.NowTime.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.NowTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.NowTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("NowTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.NowTime.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("NowTime.Properties.VistaTimeProperties.NullValuePrompt");
            this.NowTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("NowTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // LastTime
            // 
            resources.ApplyResources(this.LastTime, "LastTime");
            this.LastTime.BackgroundImage = null;
            this.LastTime.EditValue = null;
            this.LastTime.Name = "LastTime";
            this.LastTime.Properties.AccessibleDescription = null;
            this.LastTime.Properties.AccessibleName = null;
            this.LastTime.Properties.AutoHeight = ((bool)(resources.GetObject("LastTime.Properties.AutoHeight")));
            this.LastTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LastTime.Properties.Buttons"))))});
            this.LastTime.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.LastTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.LastTime.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.LastTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.LastTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("LastTime.Properties.Mask.AutoComplete")));
            this.LastTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("LastTime.Properties.Mask.BeepOnError")));
            this.LastTime.Properties.Mask.EditMask = resources.GetString("LastTime.Properties.Mask.EditMask");
            this.LastTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("LastTime.Properties.Mask.IgnoreMaskBlank")));
            this.LastTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("LastTime.Properties.Mask.MaskType")));
            this.LastTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("LastTime.Properties.Mask.PlaceHolder")));
            this.LastTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("LastTime.Properties.Mask.SaveLiteral")));
            this.LastTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("LastTime.Properties.Mask.ShowPlaceHolders")));
            this.LastTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("LastTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.LastTime.Properties.NullValuePrompt = resources.GetString("LastTime.Properties.NullValuePrompt");
            this.LastTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("LastTime.Properties.NullValuePromptShowForEmptyValue")));
            this.LastTime.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.LastTime.Properties.VistaTimeProperties.AccessibleName = null;
            this.LastTime.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("LastTime.Properties.VistaTimeProperties.AutoHeight")));
            this.LastTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.LastTime.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.LastTime.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.LastTime.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("LastTime.Properties.VistaTimeProperties.Mask.EditMask");
            this.LastTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.LastTime.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.MaskType")));
            this.LastTime.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.LastTime.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.LastTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.LastTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("LastTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.LastTime.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("LastTime.Properties.VistaTimeProperties.NullValuePrompt");
            this.LastTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("LastTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // OneYear
            // 
            this.OneYear.AccessibleDescription = null;
            this.OneYear.AccessibleName = null;
            resources.ApplyResources(this.OneYear, "OneYear");
            this.OneYear.BackgroundImage = null;
            this.OneYear.Name = "OneYear";
            this.OneYear.Click += new System.EventHandler(this.OneYear_Click);
            // 
            // pageControl1
            // 
            this.pageControl1.AccessibleDescription = null;
            this.pageControl1.AccessibleName = null;
            resources.ApplyResources(this.pageControl1, "pageControl1");
            this.pageControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageControl1.Appearance.BackColor")));
            this.pageControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageControl1.Appearance.GradientMode")));
            this.pageControl1.Appearance.Image = null;
            this.pageControl1.Appearance.Options.UseBackColor = true;
            this.pageControl1.BackgroundImage = null;
            this.pageControl1.BasePlugin = null;
            this.pageControl1.LinkStatus = default(Brivalin.Plugin.LinkStatus);
            this.pageControl1.MenuVisible = true;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Parameter = null;
            this.pageControl1.TitleVisible = false;
            this.pageControl1.ToolbarVisible = false;
            // 
            // LimitOrderLogGUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "LimitOrderLogGUI";
            this.Load += new System.EventHandler(this.LimitOrderLogGUI_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastTime.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
