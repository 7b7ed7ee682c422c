/*
 * Shows a live collateral-limit grid. On load, a background thread reads setup values and the
 * customer short-name list, then pulls all collateral limits into a DataTable keyed by ID. Later
 * MQ messages on a location-specific topic upsert or remove rows in that table. Table resets and
 * writes go through m_thisLock, rows changed by MQ updates are recoloured for the flash interval
 * through a shared list of row handles that the RowStyle handler reads, and grid calls from worker
 * threads are queued with BeginInvoke. Users can enter a credit exposure factor as a percentage to
 * reload, export the grid, persist grid formatting as XML and double-click a row to open its
 * detail window.
 */
namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    using Ats.Message;
    using Brivalin.Common;
    using Brivalin.Common.Format;
    using Brivalin.Common.Format.Table;
    using Brivalin.Frame.Handler;
    using Brivalin.Frame.Language;
    using Brivalin.MQ;
    using Brivalin.MQ.Imp;
    using Brivalin.Quariro.Utilities.Administrator.Setup;
    using Brivalin.Quariro.Utils.Constants;
    using Brivalin.Quariro.Utils.Public;
    using Brivalin.Quariro.Utils.UI.Dialog;
    using Brivalin.Plugin.Imp;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraTreeList;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Plugin control that implements the host's plugin, format-listener and MQ-processor
    /// contracts; most plugin members only return stored fields, while the data work happens in the
    /// private methods.
    /// </summary>
    public class CollateralLimitGUI : IPluginDevImpl, FormatListener, IMessageProcessor
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private BandedGridColumn colAllocation;
        private BandedGridColumn colBondGap;
        private BandedGridColumn colBranch;
        private BandedGridColumn colCollateralMarketValue;
        private BandedGridColumn colColorFlag;
        private BandedGridColumn colCounterparty;
        private BandedGridColumn colCtpyType;
        private BandedGridColumn colCurrency;
        private BandedGridColumn colCurrentCreditAmount;
        private BandedGridColumn colFolder;
        private BandedGridColumn colForceStorehouse;
        private BandedGridColumn colGAPPrecent;
        private BandedGridColumn colHoldLimit;
        private BandedGridColumn colID;
        private BandedGridColumn colImpactAmount;
        private BandedGridColumn colLimitCoverage;
        private BandedGridColumn colPreSettlementAmount;
        private BandedGridColumn colPrincipalAmount;
        private BandedGridColumn colProfitLoss;
        private BandedGridColumn colRemainCreditLimit;
        private BandedGridColumn colremainMargin;
        private BandedGridColumn colSuperaddition;
        private BandedGridColumn colTotalCreditAmount;
        private BandedGridColumn colWarnSymbol;
        /// <summary>
        /// Window states recorded by AppFram_Resize; oldWinState is the state before the latest
        /// resize and is what the main form is restored to from minimized.
        /// </summary>
        public FormState m_FormState = new FormState();
        private RepositoryItemProgressBar m_repositoryItemProgressBar;
        private string m_strUID = "";
        private string m_strVersion = "";
        private string m_strParameter = "";
        private string m_strAboutInfo = "";
        private int m_intIsEdit = 1100;
        private int m_intIsFormat = 1111;
        private bool m_bisCut = false;
        private bool m_bIsCopy = false;
        private bool m_bIsStart = false;
        private bool m_bIsPaste = false;
        /// <summary>
        /// Passed whole to MsgBox.InfoMsgBox, like the other message arrays below, rather than
        /// indexed by m_language; these are English-first while the button, label and file-name
        /// arrays are Chinese-first.
        /// </summary>
        private static readonly string[] refreshTip = new string[] { "Refresh rate too fast,Please Wait 2 Seconds", "刷新速度过快，请等候2秒" };
        private ManualResetEvent are = new ManualResetEvent(false);
        /// <summary>
        /// Row handles currently flashed; RowStyle paints any handle in this list with the flash
        /// colour. Each changed row appends one entry and each timer thread removes the oldest, so
        /// entries leave in arrival order.
        /// </summary>
        private List<int> m_rowHandlelist = new List<int>();
        private System.Drawing.Color m_WarningColor = System.Drawing.Color.Yellow;
        private System.Drawing.Color m_MaxColor = System.Drawing.Color.Red;
        /// <summary>
        /// Credit exposure factor as a fraction in text form ("1" is 100%); CEFModelToGUI turns it
        /// into the percentage shown in cefTextBox.
        /// </summary>
        private string m_CEF = "1";
        /// <summary>
        /// Progress-bar thresholds for the UseLimit column; with both at 100.0 the yellow branch in
        /// RepositoryItemProgressBar_CustomDisplayText is never reached, because any value of 100
        /// or more already matches the red branch.
        /// </summary>
        private double m_fWatning = 100.0;
        private double m_fMax = 100.0;
        /// <summary>
        /// Set from the ACTIVEMONITOR setup field; when true, a record with a non-empty Warnsymbol
        /// brings the main window to the front.
        /// </summary>
        private bool m_ActiveDisplay = false;
        /// <summary>
        /// Guards InitTopic so the topic is subscribed once per instance.
        /// </summary>
        private bool m_IsSubTopic = false;
        private string m_strTopic = "";
        /// <summary>
        /// False during full loads and true once an MQ message is being applied; added or updated
        /// rows flash only while it is true.
        /// </summary>
        private bool m_bIsRefresh = false;
        private FormatObject m_FormatObject = null;
        private FlashColor m_FlashColor = null;
        private System.Data.DataTable m_DataTable = null;
        private System.Windows.Forms.Form m_AppFram = null;
        /// <summary>
        /// Counterparty short names from the customer service; records whose CounterParty is not in
        /// this list are removed or never added.
        /// </summary>
        private System.Collections.Generic.List<string> customers = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Serialises table resets and writes coming from the MQ thread, the loader thread and UI
        /// handlers.
        /// </summary>
        private object m_thisLock = new object();
        private string[] exportButtonText = new string[] { "导出", "Export" };
        private string[] exportFileName = new string[] { "保证金额度监控", "CollaterlLimitMonitor" };
        private ToolStripButton exportButton = null;
        private ToolStripSeparator exportSeparator = null;
        /// <summary>
        /// 0 for simplified Chinese, 1 otherwise; indexes the Chinese-first text arrays.
        /// </summary>
        private int m_language = (Brivalin.Frame.Language.LanguageHandler.CurrentLanguage == LanguageEnum.ZH_CN) ? 0 : 1;
        private static readonly string[] NotDoubleMsg = new string[] { "Not String", "不能为字符串" };
        private static readonly string[] NotEmptyMsg = new string[] { "Not Empty", "不能为空" };
        private static readonly string[] NotZeroMsg = new string[] { "Credit Expossure Factor value must be 0.0 to 100.0 ", "风险敞口因子 必须在0.0到100.0之间" };
        private string[] cefButtonText = new string[] { "生效", "OK" };
        private string[] cefLabelText = new string[] { "风险敞口因子:", "Credit Exposure Factor:" };
        private string cefPercentText = "%";
        private ToolStripLabel cefLabel = null;
        private ToolStripLabel cefPercentLabel = null;
        private ToolStripSeparator cefSeparator = null;
        /// <summary>
        /// Created with the instance, unlike the other CEF controls, so setCEFTextBox and checkCEF
        /// can use it even before CustomCEFControl runs.
        /// </summary>
        private ToolStripTextBox cefTextBox = new ToolStripTextBox();
        private ToolStripButton cefButton = null;
        private DXErrorProvider dxErrorProvider1;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private GridBand gridBand4;
        private GridBand gridBand5;
        private GridBand gridBand6;
        private GridBand gridBand7;
        private GridBand gridBand8;

        private IContainer components = null;

        /// <summary>
        /// Attaches to the main form returned by AppFormHandler.GetMainForm so its window state is
        /// tracked from the start; ActiveMainForm later restores and activates that same form.
        /// </summary>
        public CollateralLimitGUI()
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.m_AppFram = AppFormHandler.GetMainForm();
            this.m_AppFram.Resize += new EventHandler(this.AppFram_Resize);
        }

        public delegate void DelegateControl(System.Windows.Forms.Control plugin);
        public delegate void DelegateForm(System.Windows.Forms.Form from);

        private void AppFram_Resize(object sender, EventArgs e)
        {
            try
            {
                // The previous current state moves into oldWinState before the new one is
                // recorded. Example: maximized, then minimized, leaves old = Maximized and curr =
                // Minimized, so ActiveMainFrom_Delegate restores to Maximized.
                this.m_FormState.oldWinState = this.m_FormState.currWinState;
                if (this.m_AppFram.WindowState == FormWindowState.Maximized)
                {
                    this.m_FormState.currWinState = FormWindowState.Maximized;
                }
                else if (this.m_AppFram.WindowState == FormWindowState.Minimized)
                {
                    this.m_FormState.currWinState = FormWindowState.Minimized;
                }
                else
                {
                    this.m_FormState.currWinState = FormWindowState.Normal;
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp);
            }
        }

        private void ActiveMainForm()
        {
            // Does nothing unless the ACTIVEMONITOR setup value switched it on; reached from
            // AddNewRow and UpdateRow for records with a warning symbol.
            if (this.m_ActiveDisplay)
            {
                Form mainForm = AppFormHandler.GetMainForm();
                // Callers run on MQ or background threads. BeginInvoke queues the call, so the row
                // update does not wait for the UI thread.
                if (m_AppFram.InvokeRequired)
                {
                    DelegateForm delegateControl = new DelegateForm(ActiveMainFrom_Delegate);
                    base.BeginInvoke(delegateControl, new object[] { m_AppFram });
                }
                else
                {
                    ActiveMainFrom_Delegate(m_AppFram);
                }
            }
        }

        private void ActiveMainFrom_Delegate(Form mainForm)
        {
            // Restores to the state held before minimizing instead of plain Normal; a window that
            // is not minimized is only activated.
            if (mainForm.WindowState == FormWindowState.Minimized)
            {
                mainForm.WindowState = this.m_FormState.oldWinState;
            }
            mainForm.Activate();
        }

        /// <summary>
        /// Order matters: the flash colour and FormatObject must exist before InitParam applies
        /// saved flash settings to them, and the DataTable must exist before the loader thread
        /// started by InitWebService writes into it. InitParam runs while that thread may still be
        /// loading.
        /// </summary>
        private void CreditLimitUI_Load(object sender, EventArgs e)
        {
            this.InitFlashColor();
            this.InitDateSource();
            this.InitWebService();
            this.InitTopic();
            this.InitParam();
        }

        private void InitFlashColor()
        {
            this.m_FormatObject = new FormatObject();
            this.m_FlashColor = new FlashColor();
            this.m_FormatObject.AddFormatListener(this);

            // Defaults that a saved Table format in m_strParameter can override through
            // SetPropertyFlash; FlashInterval is the number of milliseconds ColorChangeThread
            // waits before clearing a row's flash.
            this.m_FlashColor.Color = System.Drawing.Color.Red;
            this.m_FlashColor.FlashInterval = 3000;
            this.m_FlashColor.UseFlashColor = true;
        }

        private void InitDateSource()
        {
            try
            {
                // On a reload the old table is cleared and disposed; the grid stays bound to it
                // until RefreshDataSource binds the new table after the next load.
                if (this.m_DataTable != null)
                {
                    this.m_DataTable.Clear();
                    this.m_DataTable.Dispose();
                }
                // Columns added by name alone are string-typed, so every amount is stored as text.
                this.m_DataTable = new System.Data.DataTable("CollateralLimit");
                this.m_DataTable.Columns.Add("ID");
                this.m_DataTable.Columns.Add("CounterParty");
                this.m_DataTable.Columns.Add("CptyMode");
                this.m_DataTable.Columns.Add("Folder");
                this.m_DataTable.Columns.Add("Branch");
                this.m_DataTable.Columns.Add("LimitCoverage");
                this.m_DataTable.Columns.Add("Currency");
                this.m_DataTable.Columns.Add("CreditAllocation");
                this.m_DataTable.Columns.Add("CollateralMarketValue");
                this.m_DataTable.Columns.Add("ProfitLoss");
                this.m_DataTable.Columns.Add("PrincipalAmount");
                this.m_DataTable.Columns.Add("ImpactAmount");
                this.m_DataTable.Columns.Add("HoldLimit");
                this.m_DataTable.Columns.Add("TotalCreditAmount");
                this.m_DataTable.Columns.Add("PreSettlementAmount");
                this.m_DataTable.Columns.Add("RemainMargin");
                this.m_DataTable.Columns.Add("RemainCreditLimit");
                this.m_DataTable.Columns.Add("CurrentCreditAmount");
                this.m_DataTable.Columns.Add("Superaddition");
                this.m_DataTable.Columns.Add("ForceStorehouse");
                this.m_DataTable.Columns.Add("Warnsymbol");
                this.m_DataTable.Columns.Add("UseLimit");
                this.m_DataTable.Columns.Add("BondGap");
                this.m_DataTable.Columns.Add("Action");
                this.m_DataTable.Columns.Add("GAPPercent");

                // The ID key makes Rows.Find work for FindRecord and FindRecordValue, and makes
                // Rows.Add throw on a duplicate ID, which AddNewRow catches and logs.
                this.m_DataTable.PrimaryKey = new System.Data.DataColumn[] { this.m_DataTable.Columns["ID"] };

                // Rows whose Action is 'D' stay in the table but are hidden from its default view.
                this.m_DataTable.DefaultView.RowFilter = "Action <> 'D'";

                for (int i = 0; i < this.m_DataTable.Columns.Count; i++)
                {
                    this.m_DataTable.Columns[0].AllowDBNull = true;
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp);
            }
        }

        private void InitWebService()
        {
            try
            {
                // GetOtherData runs off the UI thread; errors from starting the thread are
                // swallowed without a log.
                Thread thread = new Thread(GetOtherData);
                thread.IsBackground = true;
                thread.Start();
            }
            catch
            {
            }
        }

        private void InitTopic()
        {
            // Topic is ATS.<location>.RM.COLLATERALLIMIT, with the location taken from
            // LocalParams.LOCATION_PARAM.
            string topic = string.Format(@"ATS.{0}.RM.COLLATERALLIMIT", LocalParams.LOCATION_PARAM);
            Console.WriteLine("Credit Limit MQ topic:" + topic);
            this.m_strTopic = topic;
            if (!this.m_IsSubTopic)
            {
                this.Subscribe(m_strTopic);
                this.m_IsSubTopic = true;
            }
        }

        private void InitParam()
        {
            try
            {
                // m_strParameter is expected to be the <msg> document built by GetParameter, with
                // optional Table and ColumnsViews children; an empty or malformed string makes
                // LoadXml throw, which is logged and leaves the designer defaults.
                System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument();
                xmlDoc.LoadXml(this.m_strParameter);
                System.Xml.XmlNode node = xmlDoc.DocumentElement;
                System.Xml.XmlNode nodeTable = node.SelectSingleNode("Table");
                if (nodeTable != null)
                {
                    this.SetTableFormatParam(nodeTable.OuterXml);
                }
                System.Xml.XmlNode nodeColumnViews = node.SelectSingleNode("ColumnsViews");
                if (nodeColumnViews != null)
                {
                    this.SetTableColumsParam(nodeColumnViews.OuterXml);
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error("m_strParameter");
                LogHelper.Error(exp.ToString());
                LogHelper.Error("界面格式化参数错误.");
            }
        }

        private void bandedGridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                // Uses the list's SyncRoot, the same lock DataTableRowChanged and
                // ColorChangeThread take to add and remove handles.
                lock (((System.Collections.ICollection)this.m_rowHandlelist).SyncRoot)
                {
                    // A handle listed more than once gets the same colour; rows not listed keep
                    // the view's normal appearance.
                    foreach(int  i in this.m_rowHandlelist)
                    { 
                        if (e.RowHandle == i)
                        {
                            e.Appearance.ForeColor = this.m_FlashColor.Color;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.Message);
            }
        }

        private delegate void SetObectValue(object o);

        /// <summary>
        /// Sets both ends of the progress-bar gradient to one colour; o must be a boxed
        /// System.Drawing.Color or the cast throws. Off the UI thread it queues itself with
        /// BeginInvoke.
        /// </summary>
        private void DelegateObject(object o)
        {
            if (base.InvokeRequired)
            {
                SetObectValue d = new SetObectValue(this.DelegateObject);
                base.BeginInvoke(d, new object[] { o });
            }
            else
            {
                this.m_repositoryItemProgressBar.StartColor = (System.Drawing.Color)o;
                this.m_repositoryItemProgressBar.EndColor = (System.Drawing.Color)o;

            }
        }

        private void SetTableFormatParam(string strFormatXml)
        {
            try
            {
                // A null result leaves grid and flash settings unchanged; exceptions are logged by
                // message only.
                FormatPropertyTable oFormatPropertyTable = FormatPropertyTable.Deserialize(strFormatXml);
                if (oFormatPropertyTable != null )
                {
                    FormatObject.SetPropertyTable(this.bandedGridView1, oFormatPropertyTable);
                    FormatObject.SetPropertyFlash(this.m_FlashColor, oFormatPropertyTable);
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.Message);
            }
        }

        private void SetTableColumsParam(string strColumsXml)
        {
            try
            {
                // Restores the column layout that GetParameter saved through
                // GetGridColumnsViewState.
                FormatObject.SetGridColumnsViewState(strColumsXml, this.bandedGridView1);
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.Message);
            }
        }

        /// <summary>
        /// Runs on the loader thread in three steps: setup values, customer names, then the full
        /// limit load. Each of the first two steps has its own catch, so a failure in one does not
        /// stop the next, but either failure turns off m_ActiveDisplay.
        /// </summary>
        private void GetOtherData()
        {
            try
            {
                ATSFeedMessage atssg = SetupServer.Select();
                string code = atssg.GetHeaderField("Code").GetFieldValue();
                string xmlstr = atssg.ToXML();
                // Fields are read only when the header Code is "0000"; any other code leaves every
                // setup-driven value at its default.
                if (code.Equals("0000"))
                {
                    Ats.Message.IField field = null;
                    Ats.Message.MessageComponent mc = null;
                    // Loops while NextComponent returns a component, rewinding with First each
                    // time and reading fields until Next returns null; a field name met more than
                    // once is applied each time, so the last value wins.
                    atssg.FirstComponent();
                    while ((mc = atssg.NextComponent()) != null)
                    {
                        atssg.First();
                        while ((field = atssg.Next()) != null)
                        {
                            // Double.TryParse sets i to 0 on failure, so an unparsable value
                            // reaches CollateralLimitDetail as 0 while CollateralLimit keeps the
                            // raw text.
                            Double i = 0.0;
                            if (field.GetFieldName() == "ACTIVEMONITOR")
                            {
                                // A value of "0" turns window activation on; any other value turns
                                // it off.
                                if (field.GetFieldValue().Equals("0"))
                                {
                                    this.m_ActiveDisplay = true;
                                }
                                else
                                {
                                    this.m_ActiveDisplay = false;
                                }
                            }

                            if (field.GetFieldName().Equals("COLLATERALWARNING"))
                            {
                                CollateralLimit.Collateralwarning = field.GetFieldValue();
                                Double.TryParse(field.GetFieldValue(), out i);
                                CollateralLimitDetail.Collateralwarning = i;
                            }
                            if (field.GetFieldName().Equals("COLLATERALMAXLIMIT"))
                            {
                                CollateralLimit.Collateral_maxlimit = field.GetFieldValue();
                                Double.TryParse(field.GetFieldValue(), out i);
                                CollateralLimitDetail.Collateral_maxlimit = i;
                            }

                            // Keeps the fraction text and shows it as a percentage; setCEFTextBox
                            // queues the text-box write to the UI thread because this runs on the
                            // loader thread.
                            if (field.GetFieldName().Equals("COLLATERALCEF"))
                            {
                                this.m_CEF = field.GetFieldValue();
                                this.setCEFTextBox(this.m_CEF);
                                Double.TryParse(field.GetFieldValue(), out i);
                                CollateralLimitDetail.CEF = i;
                            }

                            if (field.GetFieldName().Equals("COLLATERALATTENTION"))
                            {
                                CollateralLimit.Collateral_Attention = field.GetFieldValue();
                                Double.TryParse(field.GetFieldValue(), out i);
                                CollateralLimitDetail.Collateral_Attention = i;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.Message);
                this.m_ActiveDisplay = false;
            }

            try
            {
                // Each SHORTNAME field is appended to customers; the list is not cleared first, so
                // a later reload adds the names again, which the Contains check in
                // UpdateDataSource still handles.
                ATSFeedMessage CPaTSFeedMessage = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectCustomer();
                string code = CPaTSFeedMessage.GetHeaderField("Code").GetFieldValue();
                if (code.Equals("0000"))
                {
                    Ats.Message.IField field = null;
                    Ats.Message.MessageComponent mc = null;
                    CPaTSFeedMessage.FirstComponent();
                    while ((mc = CPaTSFeedMessage.NextComponent()) != null)
                    {
                        CPaTSFeedMessage.First();
                        while ((field = CPaTSFeedMessage.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                this.customers.Add(field.GetFieldValue());
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.Message);
                this.m_ActiveDisplay = false;
            }

            // Runs after the customer list is filled, because UpdateDataSource drops any record
            // whose counterparty is missing from it; if the customer call failed, every record is
            // dropped.
            this.GetAllCreditLimitThread();
        }

        private void GetAllCreditLimitThread()
        {
            try
            {
                // The table write holds m_thisLock so an MQ message or a reset from RefreshPlugin
                // or the CEF button cannot interleave with the full load.
                lock (this.m_thisLock)
                {
                    UpdateDataSource(Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit.CollateralLimitMonitorServer.GetCollateralLimit());
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp);
            }
        }

        public delegate void Refersh();
        private void RefreshDataSource()
        {
            try
            {
                // Off the UI thread the call is queued with BeginInvoke and returns at once; the
                // queued call binds whatever m_DataTable is current when it runs.
                if (base.InvokeRequired)
                {
                    Refersh sR = RefreshDataSource;
                    base.BeginInvoke(sR, new object[] { });
                }
                else
                {
                    // Rebinding picks up a table replaced by InitDateSource; BestFit then sizes
                    // each column to its content.
                    this.gridControl1.DataSource = (object)this.m_DataTable;
                    this.gridControl1.RefreshDataSource();

                    foreach (BandedGridColumn col in this.bandedGridView1.Columns)
                    {
                        col.BestFit();
                    }
                }

            }
            catch (Exception exp)
            {
                LogHelper.Error(exp);
            }
        }

        /// <summary>
        /// Repaints the grid without rebinding its data source.
        /// </summary>
        private void RefershControl()
        {
            if (base.InvokeRequired)
            {
                Refersh sR = RefershControl;
                base.BeginInvoke(sR, new object[] { });
            }
            else
            {
                this.gridControl1.Refresh();//直接刷新报表 使鼠标滚动
            }
        }

        /// <summary>
        /// Removes the row from the table outright; callers pass rows found by ID.
        /// </summary>
        private void DRow(DataRow row)
        {
            this.m_DataTable.Rows.Remove(row);
        }

        /// <summary>
        /// Applies one feed message, either a full load or an MQ update: a header Code other than
        /// "0000" is ignored entirely, otherwise each record is removed or upserted by ID and the
        /// grid is rebound once at the end.
        /// </summary>
        private void UpdateDataSource(ATSFeedMessage strXml)
        {
            string _Code = strXml.GetHeaderField("Code").GetFieldValue();
            if (strXml.GetHeaderField("Code").GetFieldValue() != "0000")
            {

            }
            else
            {
                System.Collections.IList list = DSKHelper.ATSFeedMessageToObject(strXml, typeof(CollateralLimit));
                string strxig = strXml.ToXML();
                foreach (CollateralLimit record in list)
                {
                    // Each record carries the CEF that is current when it is applied.
                    record.CEF = this.m_CEF;
                    // Removal covers two cases: Action "D" in any letter case, or a counterparty
                    // not in customers. An ID that is not in the table is skipped, so a delete for
                    // an unknown row changes nothing.
                    if (record.Action.Equals("D", StringComparison.CurrentCultureIgnoreCase) || (!customers.Contains(record.CounterParty)))
                    {
                        if (FindRecord(record.ID))
                        {
                            DRow(FindRecordValue(record.ID));
                        }
                    }
                    else
                    {
                        UpdateTable(record);
                    }
                }

                RefreshDataSource();
            }
        }

        /// <summary>
        /// 行改变显示颜色
        /// </summary>
        /// <param name="dr"></param>
        private void DataTableRowChanged(DataRow dr)
        {
            // Maps the changed DataRow to a grid row handle, marks it for flash colouring,
            // repaints it, and starts a timer thread that clears the mark after FlashInterval.
            try
            {
                //获得表
                DataTable table = this.m_DataTable;
                //获取索引
                int RowIndex = table.Rows.IndexOf(dr);
                // GetRowHandle takes the row's index in the data source; a negative handle means
                // the row has no grid position, and then no flash is scheduled.
                int rowHandle = this.bandedGridView1.GetRowHandle(RowIndex);
                if (rowHandle < 0)
                {
                    return;//下面有Add  可能导致gridview明细显示行不一致
                }
                // Example: rows with handles 4 and 7 change within one interval, so the list
                // becomes [4, 7]; after about 3000 ms the first thread removes 4 and redraws it,
                // then the second removes 7.
                lock (((System.Collections.ICollection)this.m_rowHandlelist).SyncRoot)
                {
                    if (rowHandle >= 0)
                    {
                        this.m_rowHandlelist.Add(rowHandle);
                    }
                }

                if (base.InvokeRequired)
                {
                    ColorChangeDel cd = new ColorChangeDel(ColorChange);
                    base.BeginInvoke(cd, new object[] { rowHandle });

                }
                else
                {
                    ColorChange(rowHandle);
                }
                RefershControl();//刷新单个grid.RefersDataSource会使得mousescroll失败

                // One thread per change; each sleeps the flash interval, then removes the oldest
                // entry, which is not necessarily the handle this call added.
                Thread lThread = new Thread(this.ColorChangeThread);
                lThread.IsBackground = true;
                lThread.Start();
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp);
            }
        }

        private void ColorChangeThread()
        {
            try
            {
                // FlashInterval is the sleep in milliseconds; SetPropertyFlash can change it from
                // the 3000 default.
                Thread.Sleep((int)this.m_FlashColor.FlashInterval);

                int rowHandle = this.m_rowHandlelist[0];
                lock (((System.Collections.ICollection)this.m_rowHandlelist).SyncRoot)
                {
                    m_rowHandlelist.RemoveAt(0);
                }

                // Redrawing after the removal lets RowStyle paint the row without the flash
                // colour.
                if (gridControl1.InvokeRequired)
                {
                    ColorChangeDel cd = new ColorChangeDel(ColorChange);
                    gridControl1.BeginInvoke(cd, new object[] { rowHandle });
                }
                else
                {
                    ColorChange(rowHandle);
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp);
            }
        }

        public delegate void ColorChangeDel(int ci);
        /// <summary>
        /// Redraws one row so RowStyle is evaluated again for it.
        /// </summary>
        private void ColorChange(int ci)
        {
            this.bandedGridView1.RefreshRow(ci);
        }

        /// <summary>
        /// Builds a row from the record's mapped fields; CEF is not stored in the table.
        /// </summary>
        private void AddNewRow(CollateralLimit record)
        {
            DataRow newrow = m_DataTable.NewRow();

            newrow["ID"] = record.ID;
            newrow["CounterParty"] = record.CounterParty;
            newrow["CptyMode"] = record.Cpty_Mode;
            newrow["Folder"] = record.Folder;
            newrow["Branch"] = record.Branch;
            newrow["LimitCoverage"] = record.Limit_Coverage;
            newrow["Currency"] = record.Currency;
            newrow["CreditAllocation"] = record.Credit_Allocation;
            newrow["CollateralMarketValue"] = record.Collateral_Market_Value;
            newrow["ProfitLoss"] = record.Profit_Loss;
            newrow["PrincipalAmount"] = record.Principal_Amount;
            newrow["ImpactAmount"] = record.Impact_Amount;
            newrow["HoldLimit"] = record.Hold_Limit;
            newrow["Action"] = record.Action;
            newrow["TotalCreditAmount"] = record.TotalCreditAmount;
            newrow["PreSettlementAmount"] = record.PreSettlementAmount;
            newrow["RemainMargin"] = record.RemainMargin;
            newrow["RemainCreditLimit"] = record.RemainCreditLimit;
            newrow["CurrentCreditAmount"] = record.CurrentCreditAmount;
            newrow["Superaddition"] = record.Superaddition;
            newrow["ForceStorehouse"] = record.ForceStorehouse;
            newrow["Warnsymbol"] = record.Warnsymbol;
            newrow["UseLimit"] = record.UseLimit;
            newrow["BondGap"] = record.BondGap;
            newrow["GAPPercent"] = record.GAPPercent;

            // Window activation runs before the row is added, and also for records that arrive in
            // full loads.
            if (!string.IsNullOrEmpty(record.Warnsymbol) && this.m_ActiveDisplay)
            {
                this.ActiveMainForm();
            }

            try
            {
                // A duplicate ID throws from the primary key, which is logged, and the row is not
                // added.
                m_DataTable.Rows.Add(newrow);

                // Flashing needs m_bIsRefresh, so rows from full loads are added without flashing.
                if (!record.Action.Equals("D") && this.m_bIsRefresh)
                {
                    this.DataTableRowChanged(newrow);
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.Message);
            }

        }

        /// <summary>
        /// Overwrites every column except ID in place; the key is left unchanged.
        /// </summary>
        private void UpdateRow(DataRow newRow, CollateralLimit record)
        {
            try
            {
                newRow["CounterParty"] = record.CounterParty;
                newRow["CptyMode"] = record.Cpty_Mode;
                newRow["Folder"] = record.Folder;
                newRow["Branch"] = record.Branch;
                newRow["LimitCoverage"] = record.Limit_Coverage;
                newRow["Currency"] = record.Currency;
                newRow["CreditAllocation"] = record.Credit_Allocation;
                newRow["CollateralMarketValue"] = record.Collateral_Market_Value;
                newRow["ProfitLoss"] = record.Profit_Loss;
                newRow["PrincipalAmount"] = record.Principal_Amount;
                newRow["ImpactAmount"] = record.Impact_Amount;
                newRow["HoldLimit"] = record.Hold_Limit;
                newRow["Action"] = record.Action;
                newRow["TotalCreditAmount"] = record.TotalCreditAmount;
                newRow["PreSettlementAmount"] = record.PreSettlementAmount;
                newRow["RemainMargin"] = record.RemainMargin;
                newRow["RemainCreditLimit"] = record.RemainCreditLimit;
                newRow["CurrentCreditAmount"] = record.CurrentCreditAmount;
                newRow["Superaddition"] = record.Superaddition;
                newRow["ForceStorehouse"] = record.ForceStorehouse;
                newRow["Warnsymbol"] = record.Warnsymbol;
                newRow["UseLimit"] = record.UseLimit;
                newRow["BondGap"] = record.BondGap;
                newRow["GAPPercent"] = record.GAPPercent;

                if (!string.IsNullOrEmpty(record.Warnsymbol) && this.m_ActiveDisplay)
                {
                    this.ActiveMainForm();
                }

                if (!record.Action.Equals("D") && this.m_bIsRefresh)
                {
                    this.DataTableRowChanged(newRow);
                }

            }
            catch (Exception exp)
            {
                LogHelper.Error(string.Format("{0}:{1}", "UpdateRow", exp.Message));
            }
        }

        /// <summary>
        /// Records with a null or empty ID are dropped; otherwise the ID decides between insert and
        /// in-place update.
        /// </summary>
        private void UpdateTable(CollateralLimit record)
        {
            if (string.IsNullOrEmpty(record.ID))
            {
                return;
            }
            System.Data.DataRow rowResult = null;
            if (!FindRecord(record.ID))
            {
                AddNewRow(record);
            }
            else
            {
                rowResult = FindRecordValue(record.ID);
                if (rowResult != null)
                {
                    UpdateRow(rowResult, record);
                }
            }

        }

        /// <summary>
        /// Both lookups use the primary key on ID; Rows.Find returns null when no row matches.
        /// </summary>
        private bool FindRecord(string key)
        {
            System.Data.DataRow rowResult = m_DataTable.Rows.Find(key);

            if (rowResult == null)
                return false;

            return true;
        }

        private System.Data.DataRow FindRecordValue(string key)
        {
            System.Data.DataRow rowResult = m_DataTable.Rows.Find(key);
            return rowResult;
        }

        #region Format Quariro界面相关状态显示
        /// <summary>
        /// CEF Model to GUI
        /// </summary>
        /// <param name="str">model string</param>
        /// <returns>gui string</returns>
        private string CEFModelToGUI(string str)
        {
            // Converts the model fraction to percentage text with two decimals in the current
            // culture: "0.15" gives "15.00", the default "1" gives "100.00", and unparsable text
            // gives "0.00".
            Double i = 0.0;
            Double.TryParse(str, out i);
            i *= 100;
            return string.Format("{0:N2}", i);
        }
        /// <summary>
        /// CEF GUI to Model
        /// </summary>
        /// <param name="str">gui string</param>
        /// <returns>model string</returns>
        private string CEFGUIToModel(string str)
        {
            // Converts percentage text back to a fraction: "50" gives "0.5" and unparsable text
            // gives "0". In cefButton_Click, checkCEF rejects unparsable input before this runs.
            Double i = 0.0;
            Double.TryParse(str, out i);
            i *= 0.01;
            return i.ToString();
        }


        /// <summary>
        /// 改变字体大小
        /// </summary>
        /// <param name="size"></param>
        public void ChangeFontSize(float size)
        {
            // size multiplies the current row font size, and the result is clamped to 1..100
            // points: 9 × 1.2 = 10.8, while 9 × 0.05 = 0.45 becomes 1.
            float fsize = this.bandedGridView1.Appearance.Row.Font.Size * size;
            if (fsize < 1f)
            {
                fsize = 1f;
            }
            else if (fsize > 100f)
            {
                fsize = 100f;
            }
            this.bandedGridView1.Appearance.Row.Font = new System.Drawing.Font(this.bandedGridView1.Appearance.Row.Font.FontFamily, fsize);
        }

        /// <summary>
        /// Copies the selected cells, since the view uses cell multi-select, and returns m_bIsCopy
        /// rather than a result of the copy.
        /// </summary>
        public bool Copy()
        {
            this.bandedGridView1.CopyToClipboard();
            return this.m_bIsCopy;
        }

        public bool Cut()
        {
            return this.m_bisCut;
        }

        public void ExchangeMessage(object msg)
        {
        }

        public string GetAboutInfo()
        {
            return this.m_strAboutInfo;
        }

        public string GetClassName()
        {
            return this.GetType().FullName;
        }

        /// <summary>
        /// Builds the persisted format string that InitParam reads back: the serialized property
        /// table followed by the column view state, wrapped in &lt;msg&gt; and cached in
        /// m_strParameter.
        /// </summary>
        public string GetParameter()
        {
            //ColumnsViews
            FormatPropertyTable oFormatPropertyTable = new FormatPropertyTable();
            FormatObject.GetPropertyTable(this.bandedGridView1, oFormatPropertyTable);
            FormatObject.GetPropertyFlash(this.m_FlashColor, oFormatPropertyTable);

            //Table
            string strFormatXml = Brivalin.Common.Format.Table.FormatPropertyTable.Serialize(oFormatPropertyTable);

            strFormatXml += FormatObject.GetGridColumnsViewState(this.bandedGridView1);
            this.m_strParameter = "<msg>" + strFormatXml + "</msg>";

            return this.m_strParameter;
        }

        public string GetUID()
        {
            return this.m_strUID;
        }

        public string GetVersion()
        {
            return this.m_strVersion;
        }

        public int IsEditAble()
        {
            return this.m_intIsEdit;
        }

        public int IsFormatAble()
        {
            return this.m_intIsFormat;
        }

        public bool IsStarted()
        {
            return this.m_bIsStart;
        }

        public void LinkedMessage(string msg)
        {
        }

        public bool Paste()
        {
            return this.m_bIsPaste;
        }

        public void Pause(bool bFlag)
        {
        }

        /// <summary>
        /// Starts an hour in the past so the first RefreshPlugin call always passes the two-second
        /// throttle.
        /// </summary>
        private DateTime lastRefreshPlugin = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));
        public void RefreshPlugin()
        {
            DateTime newRefreshPlugin = DateTime.Now;
            // Calls within two seconds of the last accepted refresh only show refreshTip. Example:
            // after a refresh accepted at t = 10 s, a call at t = 11.5 s is refused and one at t =
            // 12.1 s reloads.
            if ((newRefreshPlugin - lastRefreshPlugin).TotalSeconds > 2)
            {
                 lock (this.m_thisLock)
                 {
                    // The reset runs under m_thisLock so no MQ update writes to the table while it
                    // is replaced; the reload runs on a new GetOtherData thread, which also
                    // fetches setup values and customers again.
                    this.m_bIsRefresh = false;
                    this.InitDateSource();
                    this.InitWebService();
                     lastRefreshPlugin = DateTime.Now;
                 }
                lastRefreshPlugin = newRefreshPlugin;
            }
            else
            {
                MsgBox.InfoMsgBox("Info", refreshTip);
            }
        }

        /// <summary>
        /// 设置格式化
        /// </summary>
        /// <param name="format"></param>
        public void SetFormat(FormateObject format)
        {
            try
            {
                // The FormatObject is recreated when it is null or disposed, and this control is
                // registered again as its listener before the dialog is shown; exceptions are
                // swallowed.
                if (this.m_FormatObject == null || m_FormatObject.IsDisposed)
                {
                    this.m_FormatObject = new FormatObject();
                    this.m_FormatObject.AddFormatListener(this);
                }
                this.m_FormatObject.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 参数
        /// </summary>
        /// <param name="strParameter"></param>
        public void SetParameter(string strParameter)
        {
            this.m_strParameter = strParameter;
        }

        public void Start()
        {
            this.m_bIsStart = true;
        }

        #endregion

        #region 额外的按钮布置
        private void CustomExportButton(BasePlugin bp)
        {
        }
        //导出
        private void exportButton_Click(object sender, EventArgs e)
        {
            // The default file name is the language's export name, an underscore, then the year,
            // two-digit month and two-digit day; the banded main view is a GridView subclass, so
            // the cast succeeds.
            DateTime dt = DateTime.Now;
            //  文件默认名称
            string fileName = string.Format("{0}{1}{2:0000}{3:00}{4:00}", exportFileName[m_language], "_", dt.Year, dt.Month, dt.Day);
            //  导出为Excel文件
            FileUtils.ExportExcel(fileName, this.gridControl1.MainView as GridView);
        }
        //风险敞口因子自定义
        private void CustomCEFControl(BasePlugin bp)
        {
            // Creates the label, percent label, separator and OK button with text chosen by
            // m_language and wires the button; a null bp creates nothing.
            if (bp != null)
            {
                cefLabel = new ToolStripLabel();
                cefLabel.Text = cefLabelText[m_language];

                cefPercentLabel = new ToolStripLabel();
                cefPercentLabel.Text = cefPercentText;

                cefSeparator = new ToolStripSeparator();
                cefTextBox.TextBoxTextAlign = HorizontalAlignment.Right;
                cefButton = new ToolStripButton();
                cefButton.Text = cefButtonText[m_language];

                cefButton.Click += new EventHandler(cefButton_Click);
            }
        }
        //风险敞口因子自定义
        private void cefButton_Click(object sender, EventArgs e)
        {
            // Only a validated value is applied: the fraction replaces m_CEF, the table is reset
            // under the lock, and the full load runs on a background thread using the customer
            // list already held.
            if (this.checkCEF())
            {
                lock (this.m_thisLock)
                {
                    this.m_CEF = CEFGUIToModel(this.cefTextBox.Text);
                    this.m_bIsRefresh = false;
                    this.InitDateSource();
                }
                Thread thread = new Thread(GetAllCreditLimitThread);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 检测风险敞口因子输入是否正确
        /// </summary>
        /// <returns></returns>
        private bool checkCEF()
        {
            // The do/while(false) block lets each check break out after showing its message, so
            // only the first failing check is reported.
            bool bResult = true;
            //先清空错误提示
            dxErrorProvider1.ClearErrors();
            do
            {
                //非空验证
                if (string.IsNullOrEmpty(this.cefTextBox.Text))
                {
                    MsgBox.InfoMsgBox("Info", NotEmptyMsg);
                    bResult = false;
                    break;
                }

                //是否为数字
                double iTemp = 0.0;
                // Parsing uses the current culture's number format.
                bResult = Double.TryParse(this.cefTextBox.Text, out iTemp);
                if (!bResult)
                {
                    MsgBox.InfoMsgBox("Info", NotDoubleMsg);
                    break;
                }

                //大于0 且小等于100
                if (iTemp.CompareTo(0) <= 0 || iTemp.CompareTo(100) > 0)
                {
                    // The accepted range is above 0 and up to 100: "0" and "100.5" are rejected,
                    // while "0.01" and "100" are accepted.
                    MsgBox.InfoMsgBox("Info", NotZeroMsg);
                    bResult = false;
                    break;
                }

            } while (false);
            return bResult;
        }

        public delegate void SetCEFText(string str);
        /// <summary>
        /// Writes to the text box on the UI thread, converting the model fraction to a percentage.
        /// </summary>
        private void setCEFTextBox(string str)
        {
            if (base.InvokeRequired)
            {
                SetCEFText sR = setCEFTextBox;
                base.BeginInvoke(sR, new object[] { str });
            }
            else
            {
                this.cefTextBox.Text = CEFModelToGUI(str);
            }
        }
        #endregion

        #region Plugin方法实现

        /// <summary>
        /// Removes this processor from the topic; errors from MQManager are swallowed inside
        /// StopMQ.
        /// </summary>
        public void Stop()
        {
            this.StopMQ(this.m_strTopic);
            this.m_bIsStart = false;
        }

        public FormatPropertyTable GetFormatTable()
        {
            FormatPropertyTable oFormatPropertyTable = new FormatPropertyTable();
            FormatObject.GetPropertyTable(this.bandedGridView1, oFormatPropertyTable);
            FormatObject.GetPropertyFlash(this.m_FlashColor, oFormatPropertyTable);
            return oFormatPropertyTable;
        }

        public void SetFormatTable(FormatPropertyTable obj)
        {
            FormatObject.SetPropertyTable(this.bandedGridView1, obj);
            FormatObject.SetPropertyFlash(this.m_FlashColor, obj);
        }

        #endregion

        #region MQ

        /// <summary>
        /// Called by the MQ layer on its own thread. The body is string field 3 and is parsed
        /// before the emptiness check; a non-empty body is applied under m_thisLock with
        /// m_bIsRefresh set, so each row it adds or updates flashes.
        /// </summary>
        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            string strXml = msg.MessageBody.getString((short)3);
            ATSFeedMessage atssg = new ATSFeedMessage();
            atssg.FromAniString(strXml);
            try
            {
                if (!string.IsNullOrEmpty(strXml))
                {
                    lock (m_thisLock)
                    {
                        Console.WriteLine("Lock");
                        m_bIsRefresh = true;
                        this.UpdateDataSource(atssg);
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.ToString());
            }
        }

        public void OnEvent(int nCode)
        {
        }

        /// <summary>
        /// Unsubscribes instead of removing the processor as StopMQ does; a null topic is ignored.
        /// </summary>
        public void UnSubscribe(string topic)
        {
            if (topic == null)
            {
                return;
            }
            MQManager.GetInstance().UnsubScribe(topic, this);
        }

        /// <summary>
        /// A null or empty topic is ignored.
        /// </summary>
        public void Subscribe(string topic)
        {
            if (topic == null)
            {
                return;
            }
            if (!"".Equals(topic))
            {
                MQManager.GetInstance().SubScribe(topic, this);
            }
        }

        public void StopMQ(string topic)
        {
            try
            {
                MQManager.GetInstance().RemoveProcessor(topic, this);
            }
            catch
            {
            }
        }

        #endregion

        private void bandedGridView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left double-click on a row opens details; negative row handles are ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                GridHitInfo gridHitInfo = this.bandedGridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (gridHitInfo.InRow)
                {
                    if (gridHitInfo.RowHandle < 0)
                    {
                        return;
                    }
                    DataRow dr = ((ColumnView)this.bandedGridView1).GetDataRow(gridHitInfo.RowHandle);
                    string id = dr["ID"] as string;
                    string cptyName = dr["CounterParty"] as string;
                    if (!string.IsNullOrEmpty(id))
                    {
                        // Requests details for this row's ID; a Code other than "0000" is shown in
                        // an error box and nothing opens.
                        ATSFeedMessage CPaTSFeedMessage = Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit.CollateralLimitMonitorServer.GetCollateralLimitDetail(new string[] { id });
                        string code = CPaTSFeedMessage.GetHeaderField("Code").GetFieldValue();
                        if (!code.Equals("0000"))
                        {
                            MsgBox.ErrorMsgBox(code);
                            return;
                        }

                        try
                        {
                            // The detail list, the ID and the counterparty go to a new
                            // CollateralLimitDetailGUI window; conversion or construction errors
                            // are only written to the console.
                            System.Collections.IList list = DSKHelper.ATSFeedMessageToObject(CPaTSFeedMessage, typeof(CollateralLimitDetail));
                            CollateralLimitDetailGUI clUI = new CollateralLimitDetailGUI(list, new string[] { id, cptyName });
                            clUI.Show();
                        }
                        catch (Exception exp)
                        {
                            Console.WriteLine(exp.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs for each progress-bar cell in UseLimit. The percent sign is appended before the
        /// sender check, so it is shown even when the sender is not a RepositoryItemProgressBar.
        /// The bar is red at m_fMax or more, yellow at m_fWatning or more, and DodgerBlue below;
        /// unparsable values count as 0.
        /// </summary>
        private void RepositoryItemProgressBar_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            RepositoryItemProgressBar repositoryItemProgressBar = sender as RepositoryItemProgressBar;
            e.DisplayText += "%";

            if (repositoryItemProgressBar == null)
            {
                return;
            }

            Double temp = 0.0;
            Double.TryParse(e.Value.ToString(), out temp);
            if (temp >= this.m_fMax)
            {//最大值为红色
                repositoryItemProgressBar.StartColor = this.m_MaxColor;
                repositoryItemProgressBar.EndColor = this.m_MaxColor;
            }
            else if (temp >= this.m_fWatning)
            {//警示值为黄色
                repositoryItemProgressBar.StartColor = this.m_WarningColor;
                repositoryItemProgressBar.EndColor = this.m_WarningColor;
            }
            else
            {
                repositoryItemProgressBar.StartColor = System.Drawing.Color.DodgerBlue;
                repositoryItemProgressBar.EndColor = System.Drawing.Color.DodgerBlue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer layout: eight bands group the columns, gridBand4 has none, and colColorFlag
        /// shows UseLimit through the shared progress-bar repository item whose CustomDisplayText
        /// sets its colour. Captions and sizes come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollateralLimitGUI));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.colID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCounterparty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCtpyType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLimitCoverage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFolder = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAllocation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCollateralMarketValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalCreditAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colProfitLoss = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrincipalAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colImpactAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPreSettlementAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colremainMargin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRemainCreditLimit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHoldLimit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCurrentCreditAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSuperaddition = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colForceStorehouse = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBondGap = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGAPPrecent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colWarnSymbol = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colColorFlag = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.m_repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.colBranch = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repositoryItemProgressBar});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand8,
            this.gridBand1,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand2,
            this.gridBand3,
            this.gridBand7});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colID,
            this.colHoldLimit,
            this.colAllocation,
            this.colCurrency,
            this.colCounterparty,
            this.colCtpyType,
            this.colFolder,
            this.colBranch,
            this.colLimitCoverage,
            this.colColorFlag,
            this.colCollateralMarketValue,
            this.colTotalCreditAmount,
            this.colProfitLoss,
            this.colPrincipalAmount,
            this.colCurrentCreditAmount,
            this.colSuperaddition,
            this.colForceStorehouse,
            this.colPreSettlementAmount,
            this.colWarnSymbol,
            this.colImpactAmount,
            this.colremainMargin,
            this.colRemainCreditLimit,this.colBondGap,this.colGAPPrecent});
            this.bandedGridView1.CustomizationFormBounds = new System.Drawing.Rectangle(834, 249, 225, 219);
            this.bandedGridView1.GridControl = this.gridControl1;
            resources.ApplyResources(this.bandedGridView1, "bandedGridView1");
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;//GridView可多行拷贝
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bandedGridView1_MouseDown);
            this.bandedGridView1.RowStyle += new RowStyleEventHandler(this.bandedGridView1_RowStyle);
            // 
            // colID
            // 
            this.colID.AppearanceCell.Options.UseTextOptions = true;
            this.colID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colID.AppearanceHeader.Options.UseTextOptions = true;
            this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            // 
            // colCounterparty
            // 
            this.colCounterparty.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterparty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterparty.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterparty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterparty, "colCounterparty");
            this.colCounterparty.FieldName = "CounterParty";
            this.colCounterparty.Name = "colCounterparty";
            this.colCounterparty.OptionsColumn.AllowEdit = false;
            // 
            // colCtpyType
            // 
            this.colCtpyType.AppearanceCell.Options.UseTextOptions = true;
            this.colCtpyType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCtpyType.AppearanceHeader.Options.UseTextOptions = true;
            this.colCtpyType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCtpyType, "colCtpyType");
            this.colCtpyType.FieldName = "CptyMode";
            this.colCtpyType.Name = "colCtpyType";
            this.colCtpyType.OptionsColumn.AllowEdit = false;
            // 
            // colLimitCoverage
            // 
            this.colLimitCoverage.AppearanceCell.Options.UseTextOptions = true;
            this.colLimitCoverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLimitCoverage.AppearanceHeader.Options.UseTextOptions = true;
            this.colLimitCoverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLimitCoverage, "colLimitCoverage");
            this.colLimitCoverage.FieldName = "LimitCoverage";
            this.colLimitCoverage.Name = "colLimitCoverage";
            this.colLimitCoverage.OptionsColumn.AllowEdit = false;
            // 
            // colFolder
            // 
            this.colFolder.AppearanceCell.Options.UseTextOptions = true;
            this.colFolder.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFolder.AppearanceHeader.Options.UseTextOptions = true;
            this.colFolder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFolder, "colFolder");
            this.colFolder.FieldName = "Folder";
            this.colFolder.Name = "colFolder";
            this.colFolder.OptionsColumn.AllowEdit = false;
            // 
            // colCurrency
            // 
            this.colCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrency, "colCurrency");
            this.colCurrency.FieldName = "Currency";
            this.colCurrency.Name = "colCurrency";
            this.colCurrency.OptionsColumn.AllowEdit = false;
            // 
            // colAllocation
            // 
            this.colAllocation.AppearanceCell.Options.UseTextOptions = true;
            this.colAllocation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAllocation.AppearanceHeader.Options.UseTextOptions = true;
            this.colAllocation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAllocation, "colAllocation");
            this.colAllocation.FieldName = "CreditAllocation";
            this.colAllocation.Name = "colAllocation";
            this.colAllocation.OptionsColumn.AllowEdit = false;
            // 
            // colCollateralMarketValue
            // 
            this.colCollateralMarketValue.AppearanceCell.Options.UseTextOptions = true;
            this.colCollateralMarketValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCollateralMarketValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colCollateralMarketValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCollateralMarketValue, "colCollateralMarketValue");
            this.colCollateralMarketValue.FieldName = "CollateralMarketValue";
            this.colCollateralMarketValue.Name = "colCollateralMarketValue";
            this.colCollateralMarketValue.OptionsColumn.AllowEdit = false;
            // 
            // colTotalCreditAmount
            // 
            this.colTotalCreditAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalCreditAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colTotalCreditAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalCreditAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colTotalCreditAmount, "colTotalCreditAmount");
            this.colTotalCreditAmount.FieldName = "TotalCreditAmount";
            this.colTotalCreditAmount.Name = "colTotalCreditAmount";
            this.colTotalCreditAmount.OptionsColumn.AllowEdit = false;
            // 
            // colProfitLoss
            // 
            this.colProfitLoss.AppearanceCell.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colProfitLoss.AppearanceHeader.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colProfitLoss, "colProfitLoss");
            this.colProfitLoss.FieldName = "ProfitLoss";
            this.colProfitLoss.Name = "colProfitLoss";
            this.colProfitLoss.OptionsColumn.AllowEdit = false;
            // 
            // colPrincipalAmount
            // 
            this.colPrincipalAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPrincipalAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPrincipalAmount, "colPrincipalAmount");
            this.colPrincipalAmount.FieldName = "PrincipalAmount";
            this.colPrincipalAmount.Name = "colPrincipalAmount";
            this.colPrincipalAmount.OptionsColumn.AllowEdit = false;
            // 
            // colImpactAmount
            // 
            this.colImpactAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colImpactAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colImpactAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colImpactAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colImpactAmount, "colImpactAmount");
            this.colImpactAmount.FieldName = "ImpactAmount";
            this.colImpactAmount.Name = "colImpactAmount";
            this.colImpactAmount.OptionsColumn.AllowEdit = false;
            // 
            // colPreSettlementAmount
            // 
            this.colPreSettlementAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPreSettlementAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPreSettlementAmount, "colPreSettlementAmount");
            this.colPreSettlementAmount.FieldName = "PreSettlementAmount";
            this.colPreSettlementAmount.Name = "colPreSettlementAmount";
            this.colPreSettlementAmount.OptionsColumn.AllowEdit = false;
            // 
            // colremainMargin
            // 
            this.colremainMargin.AppearanceCell.Options.UseTextOptions = true;
            this.colremainMargin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colremainMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colremainMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colremainMargin, "colremainMargin");
            this.colremainMargin.FieldName = "RemainMargin";
            this.colremainMargin.Name = "colremainMargin";
            this.colremainMargin.OptionsColumn.AllowEdit = false;
            // 
            // colRemainCreditLimit
            // 
            this.colRemainCreditLimit.AppearanceCell.Options.UseTextOptions = true;
            this.colRemainCreditLimit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRemainCreditLimit.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemainCreditLimit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRemainCreditLimit, "colRemainCreditLimit");
            this.colRemainCreditLimit.FieldName = "RemainCreditLimit";
            this.colRemainCreditLimit.Name = "colRemainCreditLimit";
            this.colRemainCreditLimit.OptionsColumn.AllowEdit = false;
            // 
            // colHoldLimit
            // 
            this.colHoldLimit.AppearanceCell.Options.UseTextOptions = true;
            this.colHoldLimit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colHoldLimit.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoldLimit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colHoldLimit, "colHoldLimit");
            this.colHoldLimit.FieldName = "HoldLimit";
            this.colHoldLimit.Name = "colHoldLimit";
            this.colHoldLimit.OptionsColumn.AllowEdit = false;
            // 
            // colCurrentCreditAmount
            // 
            this.colCurrentCreditAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrentCreditAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colCurrentCreditAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrentCreditAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrentCreditAmount, "colCurrentCreditAmount");
            this.colCurrentCreditAmount.FieldName = "CurrentCreditAmount";
            this.colCurrentCreditAmount.Name = "colCurrentCreditAmount";
            this.colCurrentCreditAmount.OptionsColumn.AllowEdit = false;
            // 
            // colSuperaddition
            // 
            this.colSuperaddition.AppearanceCell.Options.UseTextOptions = true;
            this.colSuperaddition.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSuperaddition.AppearanceHeader.Options.UseTextOptions = true;
            this.colSuperaddition.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSuperaddition, "colSuperaddition");
            this.colSuperaddition.FieldName = "Superaddition";
            this.colSuperaddition.Name = "colSuperaddition";
            this.colSuperaddition.OptionsColumn.AllowEdit = false;
            // 
            // colForceStorehouse
            // 
            this.colForceStorehouse.AppearanceCell.Options.UseTextOptions = true;
            this.colForceStorehouse.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colForceStorehouse.AppearanceHeader.Options.UseTextOptions = true;
            this.colForceStorehouse.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colForceStorehouse, "colForceStorehouse");
            this.colForceStorehouse.FieldName = "ForceStorehouse";
            this.colForceStorehouse.Name = "colForceStorehouse";
            this.colForceStorehouse.OptionsColumn.AllowEdit = false;

            this.colBondGap.AppearanceCell.Options.UseTextOptions = true;
            this.colBondGap.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBondGap.AppearanceHeader.Options.UseTextOptions = true;
            this.colBondGap.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colBondGap, "colBondGap");
            this.colBondGap.FieldName = "BondGap";
            this.colBondGap.Name = "colBondGap";
            this.colBondGap.OptionsColumn.AllowEdit = false;

            this.colGAPPrecent.AppearanceCell.Options.UseTextOptions = true;
            this.colGAPPrecent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colGAPPrecent.AppearanceHeader.Options.UseTextOptions = true;
            this.colGAPPrecent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colGAPPrecent, "colGAPPrecent");
            this.colGAPPrecent.FieldName = "GAPPercent";
            this.colGAPPrecent.Name = "colGAPPrecent";
            // 
            // colWarnSymbol
            // 
            this.colWarnSymbol.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("colWarnSymbol.AppearanceCell.ForeColor")));
            this.colWarnSymbol.AppearanceCell.Options.UseForeColor = true;
            this.colWarnSymbol.AppearanceCell.Options.UseTextOptions = true;
            this.colWarnSymbol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWarnSymbol.AppearanceHeader.Options.UseTextOptions = true;
            this.colWarnSymbol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colWarnSymbol, "colWarnSymbol");
            this.colWarnSymbol.FieldName = "Warnsymbol";
            this.colWarnSymbol.Name = "colWarnSymbol";
            this.colWarnSymbol.OptionsColumn.AllowEdit = false;
            //颜色栏
            this.colColorFlag.AppearanceCell.Options.UseTextOptions = true;
            this.colColorFlag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colColorFlag.AppearanceHeader.Options.UseTextOptions = true;
            this.colColorFlag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colColorFlag, "colColorFlag");
            this.colColorFlag.ColumnEdit = this.m_repositoryItemProgressBar;
            this.colColorFlag.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colColorFlag.FieldName = "UseLimit";
            this.colColorFlag.Name = "colColorFlag";
            this.colColorFlag.OptionsColumn.AllowEdit = false;
            // 
            // m_repositoryItemProgressBar
            // 
            this.m_repositoryItemProgressBar.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.m_repositoryItemProgressBar.EndColor = System.Drawing.Color.Blue;
            this.m_repositoryItemProgressBar.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.m_repositoryItemProgressBar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_repositoryItemProgressBar.Name = "m_repositoryItemProgressBar";
            resources.ApplyResources(this.m_repositoryItemProgressBar, "m_repositoryItemProgressBar");
            this.m_repositoryItemProgressBar.PercentView = false;
            this.m_repositoryItemProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.m_repositoryItemProgressBar.ReadOnly = true;
            this.m_repositoryItemProgressBar.ShowTitle = true;
            this.m_repositoryItemProgressBar.StartColor = System.Drawing.Color.Blue;
            this.m_repositoryItemProgressBar.Step = 1;
            this.m_repositoryItemProgressBar.UseParentBackground = true;
            this.m_repositoryItemProgressBar.CustomDisplayText += new CustomDisplayTextEventHandler(this.RepositoryItemProgressBar_CustomDisplayText);
            // 
            // colBranch
            // 
            this.colBranch.AppearanceCell.Options.UseTextOptions = true;
            this.colBranch.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBranch.AppearanceHeader.Options.UseTextOptions = true;
            this.colBranch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colBranch, "colBranch");
            this.colBranch.FieldName = "Branch";
            this.colBranch.Name = "colBranch";
            this.colBranch.OptionsColumn.AllowEdit = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("gridBand8.AppearanceHeader.BackColor")));
            this.gridBand8.AppearanceHeader.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridBand8.AppearanceHeader.BackColor2")));
            this.gridBand8.AppearanceHeader.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridBand8.AppearanceHeader.BorderColor")));
            this.gridBand8.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridBand8.AppearanceHeader.GradientMode")));
            this.gridBand8.AppearanceHeader.Options.UseBackColor = true;
            this.gridBand8.AppearanceHeader.Options.UseBorderColor = true;
            this.gridBand8.Columns.Add(this.colID);
            this.gridBand8.Columns.Add(this.colCounterparty);
            this.gridBand8.Columns.Add(this.colCtpyType);
            this.gridBand8.Columns.Add(this.colLimitCoverage);
            this.gridBand8.Columns.Add(this.colFolder);
            this.gridBand8.Columns.Add(this.colBranch);
            resources.ApplyResources(this.gridBand8, "gridBand8");
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colCurrency);
            resources.ApplyResources(this.gridBand1, "gridBand1");
            // 
            // gridBand4
            // 
            resources.ApplyResources(this.gridBand4, "gridBand4");
            // 
            // gridBand5
            // 
            this.gridBand5.Columns.Add(this.colAllocation);
            this.gridBand5.Columns.Add(this.colCollateralMarketValue);
            this.gridBand5.Columns.Add(this.colTotalCreditAmount);
            resources.ApplyResources(this.gridBand5, "gridBand5");
            // 
            // gridBand6
            // 
            this.gridBand6.Columns.Add(this.colProfitLoss);
            this.gridBand6.Columns.Add(this.colPrincipalAmount);
            this.gridBand6.Columns.Add(this.colImpactAmount);
            this.gridBand6.Columns.Add(this.colPreSettlementAmount);
            resources.ApplyResources(this.gridBand6, "gridBand6");
            // 
            // gridBand2
            // 
            this.gridBand2.Columns.Add(this.colremainMargin);
            this.gridBand2.Columns.Add(this.colRemainCreditLimit);
            this.gridBand2.Columns.Add(this.colHoldLimit);
            resources.ApplyResources(this.gridBand2, "gridBand2");
            // 
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.colCurrentCreditAmount);
            this.gridBand3.Columns.Add(this.colSuperaddition);
            this.gridBand3.Columns.Add(this.colForceStorehouse);
            this.gridBand3.Columns.Add(this.colBondGap);
            this.gridBand3.Columns.Add(this.colGAPPrecent);
            resources.ApplyResources(this.gridBand3, "gridBand3");
            // 
            // gridBand7
            // 
            this.gridBand7.Columns.Add(this.colWarnSymbol);
            this.gridBand7.Columns.Add(this.colColorFlag);
            resources.ApplyResources(this.gridBand7, "gridBand7");
            // 
            // CollateralLimitGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridControl1);
            this.Name = "CollateralLimitGUI";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.CreditLimitUI_Load);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Holds the window states that AppFram_Resize records and ActiveMainFrom_Delegate
        /// restores.
        /// </summary>
        public class FormState
        {
            public FormWindowState oldWinState = FormWindowState.Normal;
            public FormWindowState currWinState = FormWindowState.Normal;
        }
    }
}
