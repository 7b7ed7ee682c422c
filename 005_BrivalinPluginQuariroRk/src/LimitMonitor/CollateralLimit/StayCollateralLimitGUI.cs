/*
 * Shows a live table of collateral-limit records per counterparty and a detail panel for the
 * records flagged with a warning. On load it builds the keyed DataTable and loads setup values:
 * the auto-popup flag, the warning, max and attention thresholds, and the credit exposure factor
 * (CEF). It then loads the tradable customer short names and an initial snapshot, and subscribes
 * to a message-queue topic built from the local site parameter. Each pushed message goes through
 * ProcessMessage and UpdateDataSource under m_thisLock. That step deletes or upserts rows by ID,
 * then requeries the details for every remaining ID to rebuild the panel. Live row changes are
 * redrawn at once and again after the flash interval by a short background thread.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.Common;
using Brivalin.Common.Format;
using Brivalin.Common.Format.Table;
using Brivalin.Frame.Language;
using Brivalin.Quariro.Utils;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    /// <summary>
    /// Hosted plugin control: the host drives it through the plugin interface (start, stop,
    /// refresh, format), the format dialog calls back through FormatListener, and the message-queue
    /// manager delivers pushed updates through IMessageProcessor.ProcessMessage.
    /// </summary>
    public class StayCollateralLimitGUI : IPluginDevImpl, FormatListener, IMessageProcessor
    {
        #region 话术定义
        /// <summary>
        /// These message arrays list English first and Chinese second, and the whole array is
        /// passed to InfoMsgBox. The toolbar text arrays further down are the other way round and
        /// are indexed by m_language.
        /// </summary>
        private static string[] refreshTip = new String[]{
                                                "Refresh rate too fast,Please Wait 2 Seconds",
                                                "刷新速度过快，请等候2秒"
                                                };
        /// <summary>
        /// Shown by checkCEF when the CEF text box holds something double.TryParse cannot read.
        /// </summary>
        private static string[] NotDoubleMsg = new String[] 
                                                {
                                                    "Not String",
                                                    "不能为字符串"
                                                };
        /// <summary>
        /// Shown by checkCEF when the CEF text box is null or empty.
        /// </summary>
        private static string[] NotEmptyMsg = new String[]
                                                {
                                                    "Not Empty",
                                                    "不能为空"
                                                };
        /// <summary>
        /// Shown by checkCEF when the parsed value is zero or less, or greater than 100.
        /// </summary>
        private static string[] NotZeroMsg = new String[]
                                                {                                    
                                                    "Credit Expossure Factor value must be 0.0 to 100.0 ",
                                                    "风险敞口因子 必须在0.0到100.0之间"
                                                };
        #endregion

        #region 指定插件的基本参数
        private string m_strUID = "";
        private string m_strVersion = "";
        private string m_strParameter = "";
        private string m_strAboutInfo = "";
        /// <summary>
        /// Returned as-is by IsEditAble; m_intIsFormat is likewise returned as-is by IsFormatAble,
        /// and nothing in this class changes either one.
        /// </summary>
        private int m_intIsEdit = 1100;
        private int m_intIsFormat = 1111;
        /// <summary>
        /// Returned by Cut, Copy and Paste. Nothing here sets them, so those methods report false
        /// even though Copy still copies the grid selection.
        /// </summary>
        private bool m_bisCut = false;
        private bool m_bIsCopy = false;
        /// <summary>
        /// Set by Start and cleared by Stop; reported through IsStarted.
        /// </summary>
        private bool m_bIsStart = false;
        private bool m_bIsPaste = false;
        private ManualResetEvent are = new ManualResetEvent(false);
        #endregion

        #region 插件自身扩展参数
        /// <summary>
        /// Grid row handles waiting for their second redraw, in FIFO order. DataTableRowChanged
        /// appends one handle for each thread it starts, and each ColorChangeThread removes the
        /// head, so appends and removals pair one for one.
        /// </summary>
        private List<int> m_rowHandlelist = new List<int>();
        private System.Drawing.Color m_WarningColor = System.Drawing.Color.Yellow;
        private System.Drawing.Color m_MaxColor = System.Drawing.Color.Red;
        /// <summary>
        /// CEF in model form, a fraction held as a string, for example "0.5" for 50 %. The setup
        /// field COLLATERALCEF or the CEF button replaces it, and UpdateDataSource stamps it onto
        /// every incoming record.
        /// </summary>
        private string m_CEF = "1";
        private double m_fWatning = 100.0;
        private double m_fMax = 100.0;
        /// <summary>
        /// Becomes true only when the setup field ACTIVEMONITOR equals "0". Either setup query
        /// failing resets it to false. While true, any record with a non-empty Warnsymbol brings
        /// the main window forward.
        /// </summary>
        private bool m_ActiveDisplay = false;
        /// <summary>
        /// Ensures InitTopic subscribes only once, even when it runs again. Stop does not clear it.
        /// </summary>
        private bool m_IsSubTopic = false;
        /// <summary>
        /// Topic string built by InitTopic; Stop uses it to detach the processor.
        /// </summary>
        private string m_strTopic = "";
        /// <summary>
        /// True while pushed messages are being applied and false during full reloads
        /// (RefreshPlugin, CEF button). AddNewRow and UpdateRow start the row-flash cycle only when
        /// it is true, so a bulk reload does not flash every row.
        /// </summary>
        private bool m_bIsRefresh = false;
        #endregion

        #region 定义公共类型对象
        /// <summary>
        /// Window states of the main form, tracked by AppFram_Resize so that a minimized window can
        /// be restored to its previous state.
        /// </summary>
        public FormState m_FormState = new FormState();
        private FormatObject m_FormatObject = null;       //格式化对象
        private FlashColor m_FlashColor = null;           //界面闪烁 
        /// <summary>
        /// Rows hold plain string columns keyed by ID. InitDateSource replaces the whole table on
        /// every full reload.
        /// </summary>
        private System.Data.DataTable m_DataTable = null;  //原表格数据存储
        private Form m_AppFram = null;
        /// <summary>
        /// Short names of tradable customers from SelectCustomer. UpdateDataSource drops any record
        /// whose counterparty is not listed. Each reload appends again without clearing, but only
        /// Contains is ever used, so repeated names change nothing.
        /// </summary>
        private List<string> customers = new List<string>();
        /// <summary>
        /// Detail records with WarnSymbol "***" gathered by InitDataSourceToTable. The list is
        /// cleared at the start of each rebuild that finds at least one ID.
        /// </summary>
        private List<CollateralLimitDetail> ltAll = new List<CollateralLimitDetail>();
        /// <summary>
        /// Serializes all writes to m_DataTable from pushed messages, the CEF button and
        /// RefreshPlugin. Monitor locks are re-entrant, so the nested lock in
        /// GetAllCreditLimitThread on the same thread does not block.
        /// </summary>
        private object m_thisLock = new object();
        #endregion


        #region 外部导出Excel、文件格式化按键

        /// <summary>
        /// Index 0 holds the Chinese text, matching m_language, which is 0 for Chinese.
        /// </summary>
        private string[] exportButtonText = new string[] { "导出", "Export" };
        private string[] exportFileName = new string[] { "保证金额度监控", "CollaterlLimitMonitor" };
        private ToolStripButton exportButton = null;

        /// <summary>
        /// 0 when the current language is CHS, otherwise 1. Used to index the Chinese-first text
        /// arrays.
        /// </summary>
        private int m_language = Frame.Language.LanguageHandler.CurrentLanguage == LanguageEnum.CHS ? 0 : 1;
        private ToolStripSeparator exportSeparator = null;
        #endregion
        #region 外部CEF设置按键

        private string[] cefButtonText = new string[] { "生效", "OK" };
        private string[] cefLabelText = new string[] { "风险敞口因子:", "Credit Exposure Factor:" };
        private string cefPercentText = "%";

        private ToolStripLabel cefLabel = null;
        /// <summary>
        /// Created at field initialisation, unlike the other CEF controls, so setCEFTextBox can
        /// write to it even when CustomCEFControl never ran.
        /// </summary>
        private ToolStripTextBox cefTextBox = new ToolStripTextBox();
        private ToolStripButton cefButton = null;
        private ToolStripLabel cefPercentLabel = null;

        private ToolStripSeparator cefSeparator = null;
        #endregion

        #region 外部界面刷新上上次时间记录
        /// <summary>
        /// Starts one hour in the past so that the first RefreshPlugin call always passes the
        /// 2-second throttle.
        /// </summary>
        DateTime lastRefreshPlugin = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));
        #endregion
        
        #region 构造函数以及UI加载下的方法
        /// <summary>
        /// Besides designer setup, hooks the main form's Resize event so window-state history
        /// exists before any popup needs it.
        /// </summary>
        public StayCollateralLimitGUI()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            m_AppFram = Frame.Handler.AppFormHandler.GetMainForm();
            m_AppFram.Resize += new EventHandler(AppFram_Resize);
        }

        /// <summary>
        /// Shifts the current state into oldWinState before recording the new one. Example:
        /// maximized, then minimized gives old = Maximized and current = Minimized, so a later
        /// restore returns the window to Maximized rather than Normal.
        /// </summary>
        private void AppFram_Resize(object sender, EventArgs e)
        {
            try
            {
                m_FormState.oldWinState = m_FormState.currWinState;
                
                if (m_AppFram.WindowState == FormWindowState.Maximized)
                {
                    m_FormState.currWinState = FormWindowState.Maximized ;
                }
                else if (m_AppFram.WindowState == FormWindowState.Minimized)
                {
                    m_FormState.currWinState = FormWindowState.Minimized;
                }
                else
                {
                    m_FormState.currWinState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Does nothing unless m_ActiveDisplay is set. Callers can be on the message-queue thread,
        /// so the window change is marshalled whenever the main form's thread differs.
        /// </summary>
        private void ActiveMainForm()
        {
            if (m_ActiveDisplay)
            {
                Form form = Frame.Handler.AppFormHandler.GetMainForm();
                // BeginInvoke queues the restore and activation on the UI thread without waiting.
                if (m_AppFram.InvokeRequired)
                {
                    DelegateForm @delegate = new DelegateForm(ActiveMainFrom_Delegate);
                    this.BeginInvoke(@delegate, new object[] { m_AppFram });
                }
                else
                {
                    ActiveMainFrom_Delegate(m_AppFram);
                }
            }
        }

        /// <summary>
        /// Restores a minimized main form to the state it had before minimizing, then activates it.
        /// A window that is not minimized is only activated.
        /// </summary>
        private void ActiveMainFrom_Delegate(Form mainForm)
        {
            if (mainForm.WindowState == FormWindowState.Minimized)
            {
                mainForm.WindowState = m_FormState.oldWinState;
            }
            mainForm.Activate ();
        }

        /// <summary>
        /// Order matters. InitFlashColor must create m_FlashColor before InitParam applies saved
        /// flash settings to it. InitDateSource must create the keyed table before InitWebService
        /// upserts the initial snapshot into it.
        /// </summary>
        private void CreditLimitUI_Load(object sender, EventArgs e)
        {
            InitFlashColor();
            InitDateSource();
            InitWebService();
            InitTopic();
            InitParam();

        }

        /// <summary>
        /// Registers this control as a listener on the format dialog and sets the default flash:
        /// red, 3000 ms. Saved settings applied later by SetTableFormatParam can override these
        /// values.
        /// </summary>
        private void InitFlashColor()
        {
            m_FormatObject = new FormatObject();
            m_FlashColor = new FlashColor();
            //增加格式化监听
            m_FormatObject.AddFormatListener(this);

            //初始参数
            m_FlashColor.Color = Color.Red;
            // ColorChangeThread sleeps for this many milliseconds before redrawing a changed row a
            // second time.
            m_FlashColor.FlashInterval = 3000;
            m_FlashColor.UseFlashColor = true;
        }

        /// <summary>
        /// Disposes any previous table and builds a fresh, empty one, so a full reload starts from
        /// nothing. Any exception here is swallowed, leaving m_DataTable as it was at that point.
        /// </summary>
        private void InitDateSource()
        {
            try
            {
                if (m_DataTable != null)
                {
                    m_DataTable.Clear();
                    m_DataTable.Dispose();
                }
                m_DataTable = new DataTable("CollateralLimit");
                m_DataTable.Columns.Add("ID");
                m_DataTable.Columns.Add("CounterParty");
                m_DataTable.Columns.Add("CptyMode");
                m_DataTable.Columns.Add("Folder");
                m_DataTable.Columns.Add("LimitCoverage");
                m_DataTable.Columns.Add("Currency");
                m_DataTable.Columns.Add("CreditAllocation");
                m_DataTable.Columns.Add("CollateralMarketValue");
                m_DataTable.Columns.Add("ProfitLoss");
                m_DataTable.Columns.Add("PrincipalAmount");
                m_DataTable.Columns.Add("ImpactAmount");
                m_DataTable.Columns.Add("HoldLimit");
                m_DataTable.Columns.Add("TotalCreditAmount");
                m_DataTable.Columns.Add("PreSettlementAmount");
                m_DataTable.Columns.Add("RemainMargin");
                m_DataTable.Columns.Add("RemainCreditLimit");
                m_DataTable.Columns.Add("CurrentCreditAmount");
                m_DataTable.Columns.Add("Superaddition");
                m_DataTable.Columns.Add("ForceStorehouse");
                m_DataTable.Columns.Add("Warnsymbol");
                m_DataTable.Columns.Add("UseLimit");
                m_DataTable.Columns.Add("BondGap");
                m_DataTable.Columns.Add("Action");
                m_DataTable.Columns.Add("GAPPercent");


                // The ID primary key is what makes Rows.Find work in FindRecord and
                // FindRecordValue. Adding a second row with the same ID throws a constraint
                // exception, which AddNewRow catches.
                m_DataTable.PrimaryKey = new DataColumn[] { m_DataTable.Columns["ID"] };
                // The default view hides rows whose Action is 'D'. UpdateDataSource also removes
                // such rows outright.
                m_DataTable.DefaultView.RowFilter = "Action <> 'D'";

               
                for (int i = 0; i < m_DataTable.Columns.Count; i++)
                {
                    m_DataTable.Columns[0].AllowDBNull = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs the full setup, customer and snapshot load. Any exception escaping GetOtherData is
        /// swallowed, so a failed load leaves the table partly filled or empty.
        /// </summary>
        private void InitWebService()
        {
            try
            {
                GetOtherData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The topic has the form ATS.&lt;site&gt;.RM.COLLATERALLIMIT, where &lt;site&gt; is the
        /// local location parameter. It is stored for Stop to use.
        /// </summary>
        private void InitTopic()
        {
            string strSite = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            string topic = "ATS." + strSite + ".RM.COLLATERALLIMIT";
            Console.WriteLine("Credit Limit MQ topic:" + topic);
            this.m_strTopic = topic;

            if (m_IsSubTopic == false)
            {
                Subscribe(this.m_strTopic);
                m_IsSubTopic = true;
            }
        }
        /// <summary>
        /// Expects m_strParameter to be XML shaped like GetParameter's output: a root element with
        /// optional Table and ColumnsViews children. Each child that is present is applied to the
        /// grid. An empty or malformed string makes LoadXml throw; the error is logged and default
        /// formatting stays.
        /// </summary>
        private void InitParam()
        {
            try
            {
                System.Xml.XmlDataDocument doc = new System.Xml.XmlDataDocument();
                doc.LoadXml(m_strParameter);
                System.Xml.XmlNode node = doc.DocumentElement;
                System.Xml.XmlNode TableNode = node.SelectSingleNode("Table");

                if (TableNode != null)
                {
                    //解析表格参数
                    SetTableFormatParam(TableNode.OuterXml);
                }

                System.Xml.XmlNode ColumnsViewsNode = node.SelectSingleNode("ColumnsViews");
                if (ColumnsViewsNode != null)
                {
                    //解析表格列参数
                    SetTableColumsParam(ColumnsViewsNode.OuterXml);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("m_strParameter");
                Console.WriteLine(ex.ToString());
                Console.WriteLine("界面格式化参数错误.");
            }
        }

        #endregion

        #region 界面中的委托方法
        private void bandedGridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        #endregion

        #region 插件重要设置方法
        /// <summary>
        /// Sets both ends of the UseLimit progress-bar gradient to the given Color, re-posting
        /// itself to the UI thread when needed. The argument must be a boxed Color, or the cast
        /// throws.
        /// </summary>
        private void DelegateObject(Object o)
        {
            if (this.InvokeRequired == true)
            {
                SetObectValue obj = new SetObectValue(DelegateObject);
                this.BeginInvoke(obj, o);
            }
            else
            {
                this.m_repositoryItemProgressBar.StartColor = (Color)o; //获取第一个
                this.m_repositoryItemProgressBar.EndColor = (Color)o;
            }
        }

        /// <summary>
        /// Deserializes a saved format table and applies it to the grid view and the flash
        /// settings. A null result or an exception leaves the current formatting unchanged.
        /// </summary>
        private void SetTableFormatParam(string strFormatXml)
        {
            try
            {
                FormatPropertyTable fpt = FormatPropertyTable.Deserialize(strFormatXml);

                if (fpt != null)
                {
                    FormatObject.SetPropertyTable(bandedGridView1, fpt);
                    FormatObject.SetPropertyFlash(m_FlashColor, fpt);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }


        /// <summary>
        /// Restores saved column layout and visibility onto the banded grid view; failures are only
        /// written to the console.
        /// </summary>
        private void SetTableColumsParam(string strColumsXml)
        {
            try
            {
                FormatObject.SetGridColumnsViewState(strColumsXml, bandedGridView1);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        //获取初始新增权限数据
        private void GetOtherData()
        {
            #region 风险预警÷颜色值设置
            // First block reads global setup fields into static thresholds and local settings.
            // Without the success code "0000" nothing is changed, and values from any earlier load
            // remain.
            try
            {

                Ats.Message.ATSFeedMessage message = Brivalin.Quariro.Utilities.Administrator.Setup.SetupServer.Select();
                //获取protocolcode判断是否成功
                string protocolcode = message.GetHeaderField("Code").GetFieldValue();
                string xmlResult = message.ToXML();

                if (protocolcode.Equals("0000"))
                {
                    Ats.Message.IField temlfield = null;
                    Ats.Message.MessageComponent component = null;
                    // Walks every component and every field within it. message.First resets the
                    // field cursor for each component, so a field repeated in a later component
                    // overwrites the earlier value.
                    message.FirstComponent();
                    while ((component = message.NextComponent()) != null)
                    {
                        message.First();
                        while ((temlfield = message.Next()) != null)
                        {
                            // Reset for each field. A value TryParse cannot read leaves 0, so an
                            // unparseable threshold becomes 0.0 in the detail statics.
                            double number = 0;

                            if (temlfield.GetFieldName() == "ACTIVEMONITOR")
                            {
                                // Any value other than "0", including empty, turns the popup off.
                                if (temlfield.GetFieldValue().Equals("0"))
                                {
                                    m_ActiveDisplay = true;
                                }
                                else
                                {
                                    m_ActiveDisplay = false;
                                }
                            }

                            if (temlfield.GetFieldName().Equals("COLLATERALWARNING"))
                            {
                                // Each threshold is kept twice: the raw string on
                                // CollateralLimit's statics and the parsed double on
                                // CollateralLimitDetail's statics.
                                Rk.LimitMonitor.CollateralLimit.CollateralLimit.Collateralwarning = temlfield.GetFieldValue();
                                double.TryParse(temlfield.GetFieldValue(), out number);
                                CollateralLimitDetail.Collateralwarning = number;

                            }
                            if (temlfield.GetFieldName().Equals("COLLATERALMAXLIMIT"))
                            {
                                Rk.LimitMonitor.CollateralLimit.CollateralLimit.Collateral_maxlimit = temlfield.GetFieldValue();
                                double.TryParse(temlfield.GetFieldValue(), out number);
                                CollateralLimitDetail.Collateral_maxlimit = number;
                            }
                            if (temlfield.GetFieldName().Equals("COLLATERALCEF"))
                            {
                                // Stored in model form, and the text box shows the percent form:
                                // for example "0.5" is stored and "50.00" is displayed.
                                m_CEF = temlfield.GetFieldValue();
                                setCEFTextBox(m_CEF);
                                double.TryParse(temlfield.GetFieldValue(), out number);
                                CollateralLimitDetail.CEF = number;
                            }
                            if (temlfield.GetFieldName().Equals("COLLATERALATTENTION"))
                            {
                                Rk.LimitMonitor.CollateralLimit.CollateralLimit.Collateral_Attention = temlfield.GetFieldValue();
                                double.TryParse(temlfield.GetFieldValue(), out number);
                                CollateralLimitDetail.Collateral_Attention = number;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // A failed setup query also turns off the auto-popup, whatever ACTIVEMONITOR said
                // before.
                m_ActiveDisplay = false;
            }
            #endregion  
            #region 获取所有可交易的客户
            // Second block collects every SHORTNAME field as a tradable customer. Only the success
            // code "0000" adds names.
            try 
            {
                Ats.Message.ATSFeedMessage message;
                message = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectCustomer();
                //获取protocolcode判断是否成功
                string protocolcode = message.GetHeaderField("Code").GetFieldValue();
                if (protocolcode.Equals("0000"))
                {
                    Ats.Message.IField temlfield = null;
                    Ats.Message.MessageComponent component = null;
                    message.FirstComponent();
                    while ((component = message.NextComponent()) != null)
                    {
                        message.First();
                        while ((temlfield = message.Next()) != null)
                        {
                            if (temlfield.GetFieldName() == "SHORTNAME")
                            {
                                customers.Add( temlfield.GetFieldValue());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // A failed customer query also disables the auto-popup.
                m_ActiveDisplay = false;
            }
            #endregion

            // Runs after the customer list is filled because UpdateDataSource removes rows whose
            // counterparty is not in it. An empty list removes every row.
            GetAllCreditLimitThread();
        }


        /// <summary>
        /// Despite the name, this runs synchronously on the caller's thread. It fetches the full
        /// snapshot and applies it under m_thisLock; errors are logged.
        /// </summary>
        private void GetAllCreditLimitThread()
        {
            try
            {
                lock (m_thisLock)
                {
                    UpdateDataSource(Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit.CollateralLimitMonitorServer.GetCollateralLimit());
                }               
                
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds the grid to m_DataTable and best-fits each column, re-posting itself to the UI
        /// thread when called from another thread.
        /// </summary>
        private void RefreshDataSource()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Refersh @delegate = new Refersh(RefreshDataSource);
                    this.BeginInvoke(@delegate,null);
                }
                else
                {
                    gridControl1.DataSource = m_DataTable;
                    gridControl1.RefreshDataSource();

                    foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column in bandedGridView1.Columns)
                    {
                        column.BestFit();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }    
        }

        /// <summary>
        /// Requests the detail records for every ID in the table, one call per ID and in row order.
        /// It keeps details whose WarnSymbol is "***" and replaces the detail panel with a new
        /// StayDetailFrom built from them. With no IDs the panel is rebuilt from a null list.
        /// Nothing happens when the table is null.
        /// </summary>
        private void InitDataSourceToTable()
        {
            if (m_DataTable != null)
            {
                //以下提取所有出账总量
                List<string> listall = new List<string>();
                List<string> list = new List<string>();
                for (int index = 0; index < m_DataTable.Rows.Count; index++)
                {
                    listall.Add(m_DataTable.Rows[index][0].ToString());
                    // listall receives exactly one entry per row, so listall[index] is the current
                    // row's ID. A row whose ID is the literal text "ID" is skipped.
                    if (listall[index] != "ID")
                    {
                        list.Add(listall[index]);
                    }
                }
                string Result = "";
                if (list.Count > 0)
                {
                    //以下循环提取数据更新数据集并且赋值给DGV
                    ltAll.Clear();
                    foreach (var i in list)
                    {
                        string[] strWhereValues = new String[]{
                            i
                            };
                        Ats.Message.ATSFeedMessage message = Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit.CollateralLimitMonitorServer.GetCollateralLimitDetail(strWhereValues);
                        //获取protocolcode判断是否成功
                        string protocolcode = message.GetHeaderField("Code").GetFieldValue();
                        // The first failing detail query shows its code in an error box and stops.
                        // The panel is not replaced, and ltAll keeps only the details gathered so
                        // far.
                        if (!protocolcode.Equals("0000"))
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(protocolcode);
                            return;
                        }
                        IList ilist = DSKHelper.ATSFeedMessageToObject(message, (typeof(CollateralLimitDetail)));
                        if (ilist.Count > 0)
                        {
                            foreach (CollateralLimitDetail item in ilist)
                            {
                                if (item.WarnSymbol == "***")
                                    ltAll.Add(item);
                            }
                        }
                    }
                    #region 存放所有数据
                    try
                    {
                        // A copy is handed to the UI callback, which may run later through
                        // BeginInvoke. That way a following update that clears ltAll cannot change
                        // what the panel receives.
                        List<CollateralLimitDetail> details = new List<CollateralLimitDetail>(ltAll);
                        RunOnUI(delegate
                        {
                            try
                            {
                                // StayDetailFrom gets the filtered details and a fixed two-element
                                // string array. It fills the panel, and any older detail control
                                // is disposed first.
                                StayDetailFrom creditLimitDetailUI = new StayDetailFrom(details, new string[]{
                                    "2015-04-08",
                                    "16:16:03.002"
                                });
                                creditLimitDetailUI.Dock = DockStyle.Fill;

                                ClearDetailPanel();
                                tableLayoutPanel1.Controls.Add(creditLimitDetailUI);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error(ex.Message);
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                    #endregion
                }
                else
                {
                    // No IDs at all: the detail view is still rebuilt, so the panel empties
                    // instead of showing stale details.
                    IList ilist = null;
                    RunOnUI(delegate
                    {
                        try
                        {
                            StayDetailFrom creditLimitDetailUI = new StayDetailFrom(ilist, new String[]{
                                    "2015-04-08",
                                    "16:16:03.002"
                                });
                            creditLimitDetailUI.Dock = DockStyle.Fill;

                            ClearDetailPanel();
                            tableLayoutPanel1.Controls.Add(creditLimitDetailUI);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex.Message);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Runs the action directly on the UI thread, or queues it there without waiting when
        /// called from another thread.
        /// </summary>
        private void RunOnUI(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Takes a snapshot of the children before clearing, because disposing them while
        /// enumerating Controls would change the collection. Every child, gridControl1 included, is
        /// removed from the panel; all except gridControl1 are disposed.
        /// </summary>
        private void ClearDetailPanel()
        {
            List<Control> old = new List<Control>();
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                old.Add(c);
            }
            tableLayoutPanel1.Controls.Clear();
            foreach (Control c in old)
            {
                if (c != gridControl1)
                {
                    c.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Adds a control to the panel. Unlike the other marshalling helpers it uses Invoke, so a
        /// background caller waits until the control has been added.
        /// </summary>
        public void add(Control control)
        {
            if (this.InvokeRequired)
            {
                DelegateForm @delegate = new DelegateForm(add);
                this.Invoke(@delegate, new object[] { control });
            }
            else
            {
                tableLayoutPanel1.Controls.Add(control);
            }
        }

        /// <summary>
        /// Repaints the grid control, queuing the call on the UI thread when needed.
        /// </summary>
        private void RefershControl()
        {
            if (this.InvokeRequired)
            {
                Refersh @delegate = new Refersh(RefershControl);
                this.BeginInvoke(@delegate,null);
            }
            else
            {
                gridControl1.Refresh ();
            }
        }

        /// <summary>
        /// Removes the row from the collection entirely instead of marking it deleted, so it no
        /// longer takes part in Find or in the detail requests.
        /// </summary>
        private void DRow(DataRow row)
        {
            m_DataTable.Rows.Remove(row);
        }
        /// <summary>
        /// Applies one message of records. Records with Action "D" (any case) or with a
        /// counterparty outside the customer list are removed by ID, and all others are upserted.
        /// Example: ID "A1" with Action "d" removes row A1 if present; an unknown counterparty
        /// removes it too. Afterwards, every remaining ID's details are requeried.
        /// </summary>
        private void UpdateDataSource(Ats.Message.ATSFeedMessage strXml)
        {
            String protocolCode = strXml.GetHeaderField("Code").GetFieldValue();
            // A message without the success code is ignored completely: no rows change and the
            // detail panel is not rebuilt.
            if (strXml.GetHeaderField("Code").GetFieldValue () != "0000")
                return;
            IList objList = DSKHelper.ATSFeedMessageToObject(strXml, (typeof(CollateralLimit)));
            String ss = strXml.ToXML();
            foreach (CollateralLimit record in objList)
            {
                // Stamped before filtering, so every record carries the CEF that is current when
                // the message is applied.
                record.CEF = m_CEF;
                if (record.Action.Equals("D", StringComparison.CurrentCultureIgnoreCase)||(!customers.Contains(record.CounterParty)))
                {
                    if (FindRecord(record.ID))
                    {
                        //是“D”的时候取得记录
                        DataRow row = FindRecordValue(record.ID);
                        DRow(row);
                    }
                    continue;
                }
                UpdateTable(record);
            }

            InitDataSourceToTable();
        }

        /// <summary>
        /// 记录行更新时，颜色变化
        /// </summary>
        /// <param name="dr"></param>
        private void DataTableRowChanged(DataRow dr)
        {
            try
            {
                DataTable table = m_DataTable;
                // Converts the row's position in the DataTable into the grid's row handle. A
                // negative handle means the grid has no such row, and the flash is skipped.
                int index = table.Rows.IndexOf(dr);
                int rowHandle = this.bandedGridView1.GetRowHandle(index);

                if (rowHandle < 0)
                    return;
                // Locked on the list's SyncRoot because ColorChangeThread removes entries from
                // another thread.
                lock (((ICollection)m_rowHandlelist).SyncRoot)
                {
                    if (rowHandle >= 0)
                    {
                        m_rowHandlelist.Add(rowHandle);
                    }
                }
                // The row is redrawn immediately, and ColorChangeThread redraws it again after the
                // flash interval, which gives the two redraws of one flash.
                if (this.InvokeRequired)
                {
                    ColorChangeDel cc = new ColorChangeDel(ColorChange);
                    this.BeginInvoke(cc, rowHandle);
                }
                else
                {
                    ColorChange(rowHandle);                  
                }
                RefershControl();
                Thread th;
                // One background thread per change, so process exit is not held up by pending
                // restores.
                th = new Thread(new ThreadStart(ColorChangeThread));
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        /// <summary>
        /// 颜色恢复线程
        /// </summary>
        private void ColorChangeThread()
        {
            try
            {
                // FlashInterval is in milliseconds; the default 3000 gives a 3-second pause before
                // the second redraw.
                Thread.Sleep((int)m_FlashColor.FlashInterval);
                int rownum = m_rowHandlelist[0];
                lock (((ICollection)m_rowHandlelist).SyncRoot)
                {
                    m_rowHandlelist.RemoveAt(0);
                }
                // The redraw is queued on the grid's UI thread because this method runs on its own
                // worker thread.
                if (this.gridControl1.InvokeRequired)
                {
                    ColorChangeDel cc = new ColorChangeDel(ColorChange);
                    this.gridControl1.BeginInvoke(cc, rownum);
                }
                else
                {
                    ColorChange(rownum);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        /// <summary>
        /// Redraws a single grid row by its handle; used for both the immediate and the delayed
        /// redraw.
        /// </summary>
        private void ColorChange(int ci)
        {
            this.bandedGridView1.RefreshRow(ci);
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="record"></param>
        private void AddNewRow(CollateralLimit record)
        {
            // Copies every record field into a new row. A non-empty Warnsymbol with auto-popup on
            // brings the main window forward before the row is even inserted.
            DataRow newRow = m_DataTable.NewRow();
            newRow["ID"] = record.ID;
            newRow["CounterParty"] = record.CounterParty;
            newRow["CptyMode"] = record.Cpty_Mode;
            newRow["Folder"] = record.Folder;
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
            if (!String.IsNullOrEmpty(record.Warnsymbol)&&m_ActiveDisplay)
            {
                ActiveMainForm();
            }
            try
            {
                // A duplicate ID makes Add throw; the exception is logged and the record is
                // dropped.
                m_DataTable.Rows.Add(newRow);

                //加载完一次行更新触发的颜色设置
                if ((!record.Action.Equals("D")) && m_bIsRefresh == true)
                {
                    DataTableRowChanged(newRow);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// 更新记录
        /// </summary>
        private void UpdateRow(DataRow newRow, CollateralLimit record)
        {
            // Overwrites every column except ID, which is the primary key the row was found by.
            // The same popup and flash rules as AddNewRow apply.
            try
            {
                newRow["CounterParty"] = record.CounterParty;
                newRow["CptyMode"] = record.Cpty_Mode;
                newRow["Folder"] = record.Folder;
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
                newRow["CurrentCreditAmount"] =  record.CurrentCreditAmount;
                newRow["Superaddition"] = record.Superaddition;
                newRow["ForceStorehouse"] = record.ForceStorehouse;
                newRow["Warnsymbol"] = record.Warnsymbol;
                newRow["UseLimit"] = record.UseLimit;
                newRow["BondGap"] = record.BondGap;
                newRow["GAPPercent"] = record.GAPPercent;
                //如果超过报警额度则自动弹出界面
                if (!String.IsNullOrEmpty(record.Warnsymbol)&&m_ActiveDisplay)
                {
                    ActiveMainForm();
                }
                //加载完一次行更新触发的颜色设置
                if ((!record.Action.Equals("D")) && m_bIsRefresh == true)
                {
                    DataTableRowChanged(newRow);
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(string.Format("{0}:{1}","UpdateRow", ex.Message));
            }

        }

        /// <summary>
        /// 更新/添加 算法
        /// </summary>
        /// <param name="record"></param>
        private void UpdateTable(CollateralLimit record)
        {
            // Records with a null or empty ID are ignored. Otherwise a missing ID is inserted and
            // an existing one updated in place.
            if (string.IsNullOrEmpty(record.ID))
                return;

            DataRow row = null;

            if (!FindRecord(record.ID))
            {
                AddNewRow(record);
            }
            else
            {
                row = FindRecordValue(record.ID);

                if (row != null)
                {
                    UpdateRow(row, record);
                }
            }
        }


        /// <summary>
        /// Returns whether a row with this primary-key value exists. Rows.Find needs the primary
        /// key set in InitDateSource.
        /// </summary>
        private bool FindRecord(string key)
        {
            DataRow keyRow = m_DataTable.Rows.Find(key);

            if (keyRow == null)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Returns the row with this ID, or null when there is none.
        /// </summary>
        private System.Data.DataRow FindRecordValue(string key)
        {
            DataRow keyRow = m_DataTable.Rows.Find(key);
            return keyRow;
        }

        /// <summary>
        /// 转换风险敞口因子显示
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string CEFModelToGUI(string str)
        {
            // Turns the stored fraction into a percent string with two decimals. Example: "0.5"
            // becomes 50 and then "50.00"; unreadable text becomes "0.00". N2 adds the current
            // culture's group separators for large values.
            double number = 0;
            double.TryParse(str, out number);
            number *= 100;
            return String.Format("{0:N2}", number);
        }
        /// <summary>
        /// 转换风险敞口因子存储
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string CEFGUIToModel(string  str)
        {
            // Reverses CEFModelToGUI: "50" becomes 0.5 and is stored as "0.5". Unreadable text
            // becomes "0".
            double number = 0;
            double.TryParse(str, out number);
            number *= 0.01;
            return number.ToString();
        }

        #endregion

    

        #region 写界面中放大字体大小
        //放大字体 
        public void ChangeFontSize(float size)
        {
            // Scales the current row font by the factor and clamps the result to 1–100 points.
            // Example: 10 pt × 1.2 = 12 pt; 10 pt × 0.05 = 0.5, which is raised to 1.
            float fsize = this.bandedGridView1.Appearance.Row.Font.Size * size;
            if (fsize < 1.0f)
            {
                fsize = 1.0f;
            }
            else if (fsize > 100.0f)
            {
                fsize = 100.0f;
            }
            this.bandedGridView1.Appearance.Row.Font = new System.Drawing.Font(this.bandedGridView1.Appearance.Row.Font.FontFamily, fsize);
        }

        #endregion        

        #region 复制调用方法
        //复制
        public bool Copy()
        {
            // Copies the selected cells to the clipboard, yet still returns m_bIsCopy.
            this.bandedGridView1.CopyToClipboard();

            return m_bIsCopy;
        }
        //剪切
        public bool Cut()
        {
            return m_bisCut;
        }
        #endregion

        #region 格式化插件方法
        public void ExchangeMessage(object msg)
        {
        }

        public string GetAboutInfo()
        {
            return m_strAboutInfo;
        }

        public string GetClassName()
        {
            return this.GetType().FullName;
        }

        /// <summary>
        /// Serializes the grid and flash formatting, appends the column view state and wraps both
        /// in a &lt;msg&gt; root. The result is kept in m_strParameter in the shape InitParam reads
        /// back.
        /// </summary>
        public string GetParameter()
        {
            FormatPropertyTable fpt = new FormatPropertyTable();
            FormatObject.GetPropertyTable(bandedGridView1, fpt);
            FormatObject.GetPropertyFlash(m_FlashColor, fpt);

            string XmlReslut = FormatPropertyTable.Serialize(fpt);
            XmlReslut += FormatObject.GetGridColumnsViewState(bandedGridView1);
            m_strParameter = "<msg>" + XmlReslut + "</msg>";
            return m_strParameter;
        }

        public string GetUID()
        {
            return m_strUID;
        }

        public string GetVersion()
        {
            return m_strVersion;
        }

        public int IsEditAble()
        {
            return m_intIsEdit;
        }

        public int IsFormatAble()
        {
            return m_intIsFormat;
        }

        public bool IsStarted()
        {
            return m_bIsStart;
        }

        public void LinkedMessage(string msg)
        {
        }

        //粘帖
        public bool Paste()
        {
            return m_bIsPaste;
        }

        public void Pause(bool bFlag)
        {
        }


        //刷新版面
        public void RefreshPlugin()
        {
            // Throttles reloads to one every 2 seconds. Example: a call 1.5 s after the last
            // reload shows refreshTip; one 2.5 s after reloads. A reload clears the table and
            // refetches setup, customers and snapshot under the lock, with flashing turned off.
            DateTime curTime = DateTime.Now;
            if ((curTime - lastRefreshPlugin).TotalSeconds > 2)
            {
                lock (m_thisLock)
                {
                    m_bIsRefresh = false;
                    InitDateSource();
                   InitWebService();

                    lastRefreshPlugin = DateTime.Now;
                }
                lastRefreshPlugin = curTime;
            }
            else
            {
                // Too soon after the previous reload: only the wait message is shown, and nothing
                // is reloaded.
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", refreshTip);
            }
        }

        //弹出格式化框格式化界面
        public void SetFormat(FormateObject format)
        {
            // Recreates the format dialog if it was closed and disposed, re-registering this
            // control as its listener, then shows it modally. Errors are swallowed.
            try
            {
                if (m_FormatObject == null || m_FormatObject.IsDisposed == true)
                {
                    m_FormatObject = new FormatObject();
                    m_FormatObject.AddFormatListener(this);
                }
                m_FormatObject.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only stores the XML. It takes effect when InitParam runs on Load.
        /// </summary>
        public void SetParameter(string strParameter)
        {
            m_strParameter = strParameter;
        }

        /// <summary>
        /// Only sets the started flag; loading and subscribing happen in the Load handler.
        /// </summary>
        public void Start()
        {
            m_bIsStart = true;
        }

        private void CustomExportButton(BasePlugin bp)
        {
        }

        /// <summary>
        /// 将界面转成excel
        /// </summary>
        private void exportButton_Click(object sender, System.EventArgs e)
        {
            // File name is the localized base name, "_" and the date as four-digit year, two-digit
            // month and two-digit day. Example: month 3 is written as "03".
            DateTime now = DateTime.Now;
            string fileName = String.Format("{0}{1}{2:0000}{3:00}{4:00}", exportFileName[m_language], "_", now.Year, now.Month, now.Day);
            Brivalin.Quariro.Utils.Public.FileUtils.ExportExcel(fileName, gridControl1.MainView as GridView);
        }


        /// <summary>
        /// 客制化CEF按键;
        /// </summary>
        private void CustomCEFControl(BasePlugin bp)
        {
            // Builds the CEF label, percent label, separator and OK button with localized text,
            // and only when a plugin host is given. The button's click runs cefButton_Click.
            if (bp != null)
            {
                cefLabel = new ToolStripLabel();
                cefLabel.Text = cefLabelText[m_language];

                cefPercentLabel = new ToolStripLabel();
                cefPercentLabel.Text = cefPercentText;

                cefSeparator = new ToolStripSeparator();
                
                cefTextBox.TextBoxTextAlign = HorizontalAlignment.Right ;

                cefButton = new ToolStripButton();
                cefButton.Text = cefButtonText[m_language];
                cefButton.Click += new System.EventHandler(cefButton_Click);
            }
        }

        /// <summary>
        /// cef按键事件，当设置完cef值获取今日数据，auto status开启时，自动执行重载功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cefButton_Click(object sender, System.EventArgs e)
        {
            // After validation, converts the percent entry to a fraction, empties the table and
            // reloads only the snapshot, with flashing off. Setup and customers are not refetched,
            // so the existing customer list still filters the records.
            if (checkCEF())
            {
                lock (m_thisLock)
                {
                    //GUI转换保存
                    m_CEF = CEFGUIToModel(cefTextBox.Text);
                    m_bIsRefresh = false;
                    InitDateSource();
                    GetAllCreditLimitThread();
                }
            }
            
        }
        /// <summary>
        /// 检查输入CEF是否符合规范
        /// </summary>
        /// <returns></returns>
        private bool checkCEF()
        {
            // Rejects an empty entry, non-numeric text, and values not in the range above 0 up to
            // 100. Example: "0" and "100.5" are rejected, while "0.1" and "100" pass. Each
            // rejection shows its message box.
            bool result = true;
            dxErrorProvider1.ClearErrors();

            if (String.IsNullOrEmpty(cefTextBox.Text))
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", NotEmptyMsg);
                result = false;
            }
            else
            {
                double number = 0;
                result = double.TryParse(cefTextBox.Text, out number);
                if (!(result))
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", NotDoubleMsg);
                }
                else if (number.CompareTo(0) <= 0 || number.CompareTo(100) > 0)
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", NotZeroMsg);
                    result = false;
                }
            }

            return result;
        }
        /// <summary>
        /// 设置单元格内容
        /// </summary>
        /// <param name="str"></param>
        private void setCEFTextBox(string str)
        {
            // Setup can load off the UI thread, so the write is re-posted there when needed.
            if (this.InvokeRequired)
            {
                SetCEFText method = new SetCEFText(setCEFTextBox);
                BeginInvoke(method, new object[] { str });
            }
            else
            {
                cefTextBox.Text = CEFModelToGUI(str);
            }
        }



        /// <summary>
        /// Detaches this processor from the topic and clears the started flag. m_IsSubTopic stays
        /// true, so a later InitTopic does not subscribe again.
        /// </summary>
        public void Stop()
        {
            StopMQ(m_strTopic);
            m_bIsStart = false;
        }

        /// <summary>
        /// Returns the current grid and flash formatting as a new property table.
        /// </summary>
        public Brivalin.Common.Format.Table.FormatPropertyTable GetFormatTable()
        {
            FormatPropertyTable fpt = new FormatPropertyTable();
            FormatObject.GetPropertyTable(bandedGridView1, fpt);
            FormatObject.GetPropertyFlash(m_FlashColor, fpt);
            return fpt;
        }

        /// <summary>
        /// Applies a property table to the grid view and to the flash settings.
        /// </summary>
        public void SetFormatTable(Brivalin.Common.Format.Table.FormatPropertyTable obj)
        {
            FormatObject.SetPropertyTable(bandedGridView1, obj);
            FormatObject.SetPropertyFlash(m_FlashColor, obj);
        }

        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            // The message text is read from field index 3 of the record body and parsed into a
            // feed message.
            string strXml = ((com.adaptiveMQ2.message.MessageRecord)msg.MessageBody).getString(3);
            Ats.Message.ATSFeedMessage message = new Ats.Message.ATSFeedMessage();
            message.FromAniString(strXml);

            try
            {
                if (!string.IsNullOrEmpty(strXml))
                {
                    
                    // Pushed updates set m_bIsRefresh so changed rows flash. This runs on the
                    // queue's delivery thread, and the grid redraws are marshalled separately.
                    lock (m_thisLock)
                    {
                        Console.WriteLine("Lock");
                        m_bIsRefresh = true;
                        UpdateDataSource(message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        public void OnEvent(int nCode)
        {
        }
        #endregion

        #region 订阅mq中方法
        /// <summary>
        /// A null topic is ignored; otherwise this processor is detached through the shared MQ
        /// manager.
        /// </summary>
        public void UnSubscribe(String topic)
        {
            if (topic == null)
            {
                return;
            }

            MQManager.GetInstance().UnsubScribe(topic, this);
        }

        /// <summary>
        /// Null or empty topics are ignored; otherwise this instance is registered as the topic's
        /// processor.
        /// </summary>
        public void Subscribe(String topic)
        {
            if (null == topic)
            {
                return;
            }

            else if (!("".Equals(topic)))
            {
                MQManager.GetInstance().SubScribe(topic, this);
            }


        }

        /// <summary>
        /// Any error while removing the processor is swallowed, so Stop always goes on to clear the
        /// started flag.
        /// </summary>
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


        #region 展现测试方法
        /// <summary>
        /// Builds five sample detail records that alternate between two counterparties, with a
        /// random maturity within 365 days and random deal and amount values.
        /// </summary>
        private IList CreateData()
        {
            IList list = new ArrayList();
            Random rnd = new Random();
            for (int i = 0; i < 5; i++)
            {
                CollateralLimitDetail dataEntity = new CollateralLimitDetail();
                if (i % 2 == 0)
                {
                    dataEntity.CounterParty = "Northfield Eastgate";
                }
                else
                {
                    dataEntity.CounterParty = "Northfield Westbrook";
                }
                dataEntity.Currency_Pair = "CNY/USD";
                int n = rnd.Next(365);
                dataEntity.Maturity_Date = DateTime.Now.AddDays((double)n).ToShortDateString();
                dataEntity.Remaining_Days = n.ToString();
                dataEntity.Is_Margin_Free = "否";
                dataEntity.Deal_Id = rnd.Next().ToString();
                dataEntity.Amount1 = rnd.Next().ToString();
                dataEntity.Amount2 = rnd.Next().ToString();
                list.Add(dataEntity);
            }

            return list;
        }
        #endregion
        #region BarItem事件方法

        #region 重载
        /// <summary>
        /// Reloads setup, customers and snapshot without clearing the table and without changing
        /// m_bIsRefresh. Rows that were deleted stay gone, and changes flash if the last pushed
        /// message left the flag true.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InitWebService();
        }
        #endregion

        #endregion

        #region 自动生成方法

        private void RepositoryItemProgressBar_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {

        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
        #endregion

        #region 此类中声明的参数
        /// <summary>
        /// Previous and current window state of the main form, updated by AppFram_Resize.
        /// </summary>
        public class FormState
        {
            public FormWindowState oldWinState = FormWindowState.Normal;
            public FormWindowState currWinState = FormWindowState.Normal;
        }
        //声明委托实现多线程调用方法
        public delegate void ColorChangeDel(int ci);
        /// <summary>
        /// Marshalling delegates used with Invoke and BeginInvoke to run the matching methods on
        /// the UI thread.
        /// </summary>
        public delegate void DelegateControl(Control plugin);
        public delegate void DelegateForm(Form from);
        public delegate void Refersh();
        private delegate void SetObectValue(object o);
        public delegate void SetCEFText(string str);
        #endregion

        #region 用户自动生成的控件声明
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnew;

        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnReload;
        private DevExpress.XtraBars.BarButtonItem btnLoadFromMarket;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem btSave;
        private DevExpress.XtraBars.BarButtonItem BtReset;
        private DevExpress.XtraBars.BarButtonItem btExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem btImport;
        private DevExpress.XtraBars.BarEditItem Manualchecked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCounterparty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCtpyType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLimitCoverage;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFolder;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAllocation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCollateralMarketValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalCreditAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProfitLoss;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrincipalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colImpactAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPreSettlementAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colremainMargin;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemainCreditLimit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoldLimit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrentCreditAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSuperaddition;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colForceStorehouse;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBondGap;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGAPPrecent;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWarnSymbol;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorFlag;

        /// <summary>
        /// Read-only progress-bar editor for the UseLimit column; DelegateObject can recolor its
        /// gradient.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar m_repositoryItemProgressBar;

        private DevExpress.XtraBars.BarButtonItem barButtonItem5;

        #endregion
        /// <summary>
        /// Container owning the designer components such as the bar manager and the error provider;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // control release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 用户自动生成的代码
        #region 插件自动生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StayCollateralLimitGUI));
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnew = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnReload = new DevExpress.XtraBars.BarButtonItem();
            this.btnLoadFromMarket = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.btSave = new DevExpress.XtraBars.BarButtonItem();
            this.BtReset = new DevExpress.XtraBars.BarButtonItem();
            this.btExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.btImport = new DevExpress.XtraBars.BarButtonItem();
            this.Manualchecked = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCounterparty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCtpyType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLimitCoverage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFolder = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAllocation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCollateralMarketValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalCreditAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProfitLoss = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrincipalAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colImpactAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPreSettlementAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colremainMargin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRemainCreditLimit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHoldLimit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCurrentCreditAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSuperaddition = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colForceStorehouse = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBondGap = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGAPPrecent = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colWarnSymbol = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colColorFlag = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.m_repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemProgressBar)).BeginInit();
            this.SuspendLayout();
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnew
            // 
            resources.ApplyResources(this.btnew, "btnew");
            this.btnew.Id = 13;
            this.btnew.ImageIndex = 0;
            this.btnew.Name = "btnew";
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnReload,
            this.btnLoadFromMarket,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.btSave,
            this.BtReset,
            this.btExport,
            this.barButtonItem7,
            this.barButtonItem8,
            this.btImport,
            this.barButtonItem1,
            this.Manualchecked,
            this.barButtonItem5});
            this.barManager1.MainMenu = this.bar3;
            this.barManager1.MaxItemId = 17;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            // 
            // bar3
            // 
            this.bar3.BarName = "Main menu";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.FloatLocation = new System.Drawing.Point(45, 227);
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5)});
            this.bar3.OptionsBar.MultiLine = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 13;
            this.barButtonItem1.ImageIndex = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Id = 0;
            this.btnSave.ImageIndex = 1;
            this.btnSave.Name = "btnSave";
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Id = 1;
            this.btnReload.ImageIndex = 0;
            this.btnReload.Name = "btnReload";
            // 
            // btnLoadFromMarket
            // 
            resources.ApplyResources(this.btnLoadFromMarket, "btnLoadFromMarket");
            this.btnLoadFromMarket.Id = 2;
            this.btnLoadFromMarket.ImageIndex = 2;
            this.btnLoadFromMarket.Name = "btnLoadFromMarket";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 3;
            this.barButtonItem2.ImageIndex = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 4;
            this.barButtonItem3.ImageIndex = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 5;
            this.barButtonItem4.ImageIndex = 2;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // btSave
            // 
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Id = 6;
            this.btSave.ImageIndex = 1;
            this.btSave.Name = "btSave";
            // 
            // BtReset
            // 
            resources.ApplyResources(this.BtReset, "BtReset");
            this.BtReset.Id = 7;
            this.BtReset.ImageIndex = 3;
            this.BtReset.Name = "BtReset";
            // 
            // btExport
            // 
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.Id = 8;
            this.btExport.ImageIndex = 4;
            this.btExport.Name = "btExport";
            // 
            // barButtonItem7
            // 
            resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
            this.barButtonItem7.Id = 9;
            this.barButtonItem7.ImageIndex = 5;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem8
            // 
            resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
            this.barButtonItem8.Id = 10;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // btImport
            // 
            resources.ApplyResources(this.btImport, "btImport");
            this.btImport.Id = 11;
            this.btImport.ImageIndex = 5;
            this.btImport.Name = "btImport";
            // 
            // Manualchecked
            // 
            this.Manualchecked.Edit = this.repositoryItemCheckEdit1;
            this.Manualchecked.Id = 14;
            this.Manualchecked.Name = "Manualchecked";
            this.Manualchecked.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            resources.ApplyResources(this.Manualchecked, "Manualchecked");
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            this.colRemainCreditLimit,
            this.colBondGap,
            this.colGAPPrecent});
            this.bandedGridView1.CustomizationFormBounds = new System.Drawing.Rectangle(834, 249, 225, 219);
            this.bandedGridView1.GridControl = this.gridControl1;
            resources.ApplyResources(this.bandedGridView1, "bandedGridView1");
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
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
            resources.ApplyResources(this.gridBand8, "gridBand8");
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
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colCurrency);
            resources.ApplyResources(this.gridBand1, "gridBand1");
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
            // gridBand6
            // 
            this.gridBand6.Columns.Add(this.colProfitLoss);
            this.gridBand6.Columns.Add(this.colPrincipalAmount);
            this.gridBand6.Columns.Add(this.colImpactAmount);
            this.gridBand6.Columns.Add(this.colPreSettlementAmount);
            resources.ApplyResources(this.gridBand6, "gridBand6");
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
            // gridBand2
            // 
            this.gridBand2.Columns.Add(this.colremainMargin);
            this.gridBand2.Columns.Add(this.colRemainCreditLimit);
            this.gridBand2.Columns.Add(this.colHoldLimit);
            resources.ApplyResources(this.gridBand2, "gridBand2");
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
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.colCurrentCreditAmount);
            this.gridBand3.Columns.Add(this.colSuperaddition);
            this.gridBand3.Columns.Add(this.colForceStorehouse);
            this.gridBand3.Columns.Add(this.colBondGap);
            this.gridBand3.Columns.Add(this.colGAPPrecent);
            resources.ApplyResources(this.gridBand3, "gridBand3");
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
            // 
            // colBondGap
            // 
            this.colBondGap.AppearanceCell.Options.UseTextOptions = true;
            this.colBondGap.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBondGap.AppearanceHeader.Options.UseTextOptions = true;
            this.colBondGap.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colBondGap, "colBondGap");
            this.colBondGap.FieldName = "BondGap";
            this.colBondGap.Name = "colBondGap";
            this.colBondGap.OptionsColumn.AllowEdit = false;
            // 
            // colGAPPrecent
            // 
            this.colGAPPrecent.AppearanceCell.Options.UseTextOptions = true;
            this.colGAPPrecent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colGAPPrecent.AppearanceHeader.Options.UseTextOptions = true;
            this.colGAPPrecent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colGAPPrecent, "colGAPPrecent");
            this.colGAPPrecent.FieldName = "GAPPercent";
            this.colGAPPrecent.Name = "colGAPPrecent";
            // 
            // gridBand7
            // 
            this.gridBand7.Columns.Add(this.colWarnSymbol);
            this.gridBand7.Columns.Add(this.colColorFlag);
            resources.ApplyResources(this.gridBand7, "gridBand7");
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
            // 
            // colColorFlag
            // 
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
            // 
            // barButtonItem5
            // 
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 16;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // StayCollateralLimitGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StayCollateralLimitGUI";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.CreditLimitUI_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemProgressBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }

}
