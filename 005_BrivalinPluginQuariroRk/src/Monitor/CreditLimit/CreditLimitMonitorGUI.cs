/*
 * Shows a live credit-limit grid that is filled once by a server query and then kept current by MQ
 * push messages. On Load the form builds an empty DataTable keyed on ID and CounterParty, starts a
 * background thread that reads setup thresholds before loading every record, subscribes to the
 * topic and applies saved layout parameters. Full loads and pushes both pass through
 * UpdateDataSource under mthisLock, which adds, updates or removes rows and then rebinds the grid
 * on the UI thread. Rows changed by a push take the flash colour for FlashInterval, tracked in a
 * shared list of row handles, and the UseLimit column is drawn as a progress bar coloured by the
 * warning and maximum thresholds. Calls that touch controls from worker threads are routed through
 * BeginInvoke wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Ats.Foundation.Utils;
using Ats.Message;
using Ats.Pingo;
using Ats.Pingo.DataManager.StaticData.Customer;
using Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit;
using com.adaptiveMQ2.message;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brivalin.Common.Format;
using Brivalin.Common.Format.Table;
using Brivalin.Common.Utils;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using Brivalin.Quariro.Utilities.Administrator.Setup;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Plugin.Imp;
using Brivalin.UI.Loading;
using Brivalin.Common;
using Brivalin.Plugin.Quariro.Rk.Monitor;
using Brivalin.Frame;
using Brivalin.Frame.Handler;
using Brivalin.Frame.Utils;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditLimit
{
    public partial class CreditLimitMonitorGUI : IPluginDevImpl, FormatListener, IMessageProcessor
    {
        #region Variable Define

        /// <summary>
        /// Keeps the main window's previous and current window state, so a minimised main form can
        /// be put back into the state it had before it was minimised.
        /// </summary>
        public class FormState
        {
            public FormWindowState oldWinState = FormWindowState.Normal;
            public FormWindowState currWinState = FormWindowState.Normal;
        }
        public FormState mFormState = new FormState();
        /// <summary>
        /// Overlay shown over the grid while a full load runs; setLoading shows and hides it.
        /// </summary>
        Loading load = new Loading();

        #endregion

        #region Fields

        private string mstrUID = "";                  //功能编号
        private string mstrVersion = "";               //版本信息
        private string mstrParameter = "";             //参数信息
        private string mstrAboutInfo = "";             //说明信息

        private int mintIsEdit = 1100;
        private int mintIsFormat = 1111;

        /// <summary>
        /// These flags are returned as they are by Cut, Copy, IsStarted and Paste; of the four,
        /// only mbIsStart is changed in this class, by Start and Stop.
        /// </summary>
        private bool mbisCut = false;
        private bool mbIsCopy = false;
        private bool mbIsStart = false;
        private bool mbIsPaste = false;
        private ManualResetEvent are= new ManualResetEvent(false);
        /// <summary>
        /// Row handles currently painted in the flash colour, oldest first. DataTableRowChanged
        /// appends to it and ColorChangeThread removes the oldest entry after FlashInterval;
        /// changes to it are locked on its SyncRoot.
        /// </summary>
        private List<int> mrowHandlelist = new List<int>();
        /// <summary>
        /// Bar colours used by RepositoryItemProgressBarCustomDisplayText when usage reaches
        /// mfWatning or mfMax.
        /// </summary>
        private Color mWarningColor =Color.Yellow;
        private Color mMaxColor = Color.Red;
        /// <summary>
        /// Credit exposure factor held as a fraction: the default "1" is shown as "100.00" in the
        /// text box. Every record gets this value in UpdateDataSource.
        /// </summary>
        private string mCEF = "1";
        /// <summary>
        /// Warning and maximum thresholds as percentages, compared with each row's UseLimit value.
        /// Both start at 100, and GetOtherData replaces them with the NEAREXCESS and SMALLEXCESS
        /// values multiplied by 100.
        /// </summary>
        private double mfWatning = 100;
        private double mfMax = 100;
        /// <summary>
        /// When true, a record that arrives with a non-empty Warnsymbol brings the main form to the
        /// front. It is set from ACTIVEMONITOR and forced to false if reading the setup or the
        /// customer data throws.
        /// </summary>
        private bool mActiveDisplay = false;
        /// <summary>
        /// Guards InitTopic so the topic is subscribed at most once per instance.
        /// </summary>
        private bool mIsSubTopic = false;
        private string mstrTopic = "";
        /// <summary>
        /// True only while ProcessMessage applies a pushed message. Because of this, only pushed
        /// changes make rows flash; initial and manual reloads do not.
        /// </summary>
        private bool mbIsRefresh = false;


        private Brivalin.Common.Format.FormatObject mFormatObject = null;
        private FlashColor mFlashColor = null;
        /// <summary>
        /// Recreated by InitDateSource on each reload; RefreshDataSource binds the grid to
        /// whichever instance is current.
        /// </summary>
        private DataTable mDataTable = null;
        private Form mAppFram = null;
        /// <summary>
        /// Serialises rebuilding and updating mDataTable between the MQ thread, the loader threads
        /// and the UI handlers.
        /// </summary>
        private object mthisLock = new object();

        #endregion

        #region ThreadPool

        private List<string> customers = new List<string>();
        /// <summary>
        /// Starts an hour in the past so that the first RefreshPlugin call always passes the
        /// 2-second throttle.
        /// </summary>
        private DateTime lastRefreshPlugin = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));

        #endregion

        #region 取消订阅按钮和输入CEF差点功能定义
        /// <summary>
        /// 0为中文按钮，1为英文按钮文字
        /// </summary>
        private string[] exportButtonText = { "导出", "Export"};
        /// <summary>
        /// Base names for exported files, indexed by mlanguage like the button texts.
        /// </summary>
        private string[] exportFileName = { "信用额度监控", "CreditLimitMonitor" };
        private ToolStripButton exportButton = null;
        private ToolStripSeparator exportSeparator = null;

        /// <summary>
        /// 0 when the current language is Chinese, otherwise 1. It indexes the two-element text
        /// arrays, which hold the Chinese text first. The message arrays further down hold English
        /// first and are passed whole to MsgBox.
        /// </summary>
        private int mlanguage = Brivalin.Frame.Language.LanguageHandler.CurrentLanguage == Brivalin.Frame.Language.LanguageEnum.Chinese ? 0 : 1;

        /// <summary>
        /// 0为中文按钮，1为英文按钮文字
        /// </summary>
        private string[] cefButtonText = {"生效", "OK"};
        private string[] cefLabelText = {"风险敞口因子:","Credit Exposure Factor:" };

        private string cefPercentText = "%";


        private ToolStripLabel cefLabel = null;
        private ToolStripLabel cefPercentLabel = null;
        private ToolStripSeparator cefSeparator = null;
        /// <summary>
        /// Created together with the form, unlike the other CEF items, so setCEFTextBox and
        /// checkCEF always have an instance to read and write.
        /// </summary>
        private ToolStripTextBox cefTextBox = new ToolStripTextBox();
        private ToolStripButton cefButton = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the designer controls, fills the parent and starts tracking the main form's
        /// resizes right away. If GetMainForm returned null, the Resize subscription would throw.
        /// </summary>
        public CreditLimitMonitorGUI()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            this.mAppFram = AppFormHandler.GetMainForm();
            this.mAppFram.Resize += AppFramResize;
        }

        #endregion

        #region 监听主窗体最小化监听

        /// <summary>
        /// Moves the current state into oldWinState before recording the new one. Example:
        /// maximised, then minimised gives old = Maximized and current = Minimized, so a later
        /// restore goes back to maximised. Any resize shifts the states, so two resizes in Normal
        /// leave old = Normal.
        /// </summary>
        private void AppFramResize(object sender, EventArgs e)
        {
            try
            {
                this.mFormState.oldWinState = this.mFormState.currWinState;
                if (this.mAppFram.WindowState == FormWindowState.Maximized)
                {
                    this.mFormState.currWinState = FormWindowState.Maximized;
                }
                else if (this.mAppFram.WindowState == FormWindowState.Minimized)
                {
                    this.mFormState.currWinState = FormWindowState.Minimized;
                }
                else
                {
                    this.mFormState.currWinState = FormWindowState.Normal;
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err);

            }
        }

        /// <summary>
        /// Does nothing unless mActiveDisplay is set. It can be reached from the MQ thread through
        /// AddNewRow and UpdateRow, so it posts the restore to the UI thread when the main form
        /// needs an invoke.
        /// </summary>
        private void ActiveMainForm()
        {
            if (this.mActiveDisplay)
            {
                Form mMainForm = AppFormHandler.GetMainForm();
                if (this.mAppFram.InvokeRequired)
                {
                    DelegateForm callback = ActiveMainFromDelegate;
                    this.BeginInvoke(callback, this.mAppFram);
                }
                else
                {
                    ActiveMainFromDelegate(this.mAppFram);
                }
            }
        }

        /// <summary>
        /// Restores the window only when it is minimised, using the state saved before minimising;
        /// in any other state it just activates the form.
        /// </summary>
        private void ActiveMainFromDelegate(Form mainForm)
        {
            if (mainForm.WindowState == FormWindowState.Minimized)
            {
                mainForm.WindowState = this.mFormState.oldWinState;
            }
            mainForm.Activate();

        }

        #endregion

        #region Form UI Load Event

        /// <summary>
        /// The order matters: mFlashColor must exist before InitParam applies saved flash settings
        /// to it, and mDataTable must exist before the loader thread started by InitWebService
        /// writes into it.
        /// </summary>
        void CreditLimitUILoad(object sender,EventArgs e)
        {
            InitFlashColor();
            InitDateSource();
            InitWebService();
            InitTopic();
            InitParam();

            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Called once directly so the current theme is applied without waiting for a change.
            ThemeAndMainColor_ThemeChanged(null,null);
        }

        /// <summary>
        /// Only the "black" and "white" themes set a row colour; any other theme name leaves it
        /// unchanged. RowStyle also restores this colour on rows that are not flashing.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.bandedGridView1.Appearance.Row.ForeColor = Color.White;
                    break;
                case "white":
                    this.bandedGridView1.Appearance.Row.ForeColor = Color.Black;
                    break;
            }
        }

        #endregion

        #region Init Control

        /// <summary>
        /// Creates the format dialog object and registers this form as its listener. It sets the
        /// flash defaults (red, 3000 ms), which a saved Table parameter can overwrite in
        /// SetTableFormatParam.
        /// </summary>
        private void InitFlashColor()
        {
            this.mFormatObject = new Brivalin.Common.Format.FormatObject();
            this.mFlashColor = new FlashColor();
            this.mFormatObject.AddFormatListener(this);
            this.mFlashColor.Color = Color.Red;
            this.mFlashColor.FlashInterval = 3000;
            this.mFlashColor.UseFlashColor = true;
        }

        /// <summary>
        /// Replaces the table with a fresh, empty one and disposes the previous instance. Columns
        /// added without a type hold strings. The Double columns let the N2 display formats and
        /// numeric sorting work. Any exception here is swallowed.
        /// </summary>
        private void InitDateSource()
        {
            try
            {
                if (this.mDataTable != null)
                {
                    this.mDataTable.Clear();
                    this.mDataTable.Dispose();
                }
                this.mDataTable = new DataTable("CollateralLimit");
                this.mDataTable.Columns.Add("ID"); //key
                this.mDataTable.Columns.Add("BranchName");
                this.mDataTable.Columns.Add("CounterParty");//key
                this.mDataTable.Columns.Add("CptyMode");
                this.mDataTable.Columns.Add("Folder");
                this.mDataTable.Columns.Add("Branch");
                this.mDataTable.Columns.Add("LimitCoverage");
                this.mDataTable.Columns.Add("Currency");
                this.mDataTable.Columns.Add("CreditAllocation", Type.GetType("System.Double"));
                this.mDataTable.Columns.Add("CollateralMarketValue");
                this.mDataTable.Columns.Add("ProfitLoss");
                this.mDataTable.Columns.Add("PrincipalAmount", Type.GetType("System.Double"));
                this.mDataTable.Columns.Add("ImpactAmount", Type.GetType("System.Double"));
                this.mDataTable.Columns.Add("HoldLimit");
                this.mDataTable.Columns.Add("TotalCreditAmount");
                this.mDataTable.Columns.Add("PreSettlementAmount", Type.GetType("System.Double"));
                this.mDataTable.Columns.Add("RemainMargin", Type.GetType("System.Double"));
                this.mDataTable.Columns.Add("RemainCreditLimit");
                this.mDataTable.Columns.Add("CurrentCreditAmount");
                this.mDataTable.Columns.Add("Superaddition");
                this.mDataTable.Columns.Add("ForceStorehouse");
                this.mDataTable.Columns.Add("Warnsymbol");
                this.mDataTable.Columns.Add("UseLimit",Type.GetType("System.Double"));//UseLimit
                this.mDataTable.Columns.Add("BondGap");
                this.mDataTable.Columns.Add("Action");
                this.mDataTable.Columns.Add("GAPPercent");
                // The two-column key lets FindRecord use Rows.Find. Adding a second row with the
                // same (ID, CounterParty) throws, and the catch in AddNewRow handles that.
                this.mDataTable.PrimaryKey =new DataColumn[2]{this.mDataTable.Columns["ID"],this.mDataTable.Columns["CounterParty"]};
                // Rows whose Action is 'D' are hidden from the bound default view.
                this.mDataTable.DefaultView.RowFilter = "Action <> 'D'";
                for (int i = 0; i < this.mDataTable.Columns.Count; i++)
                {
                    this.mDataTable.Columns[0].AllowDBNull = true; //可以为空
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// A flag of true means loading is finished: it enables the reload button and hides the
        /// overlay. A flag of false disables the button and shows the overlay, so a reload cannot
        /// be started twice at once. Calls from worker threads are posted to the UI thread.
        /// </summary>
        private void setLoading(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> callbackE = setLoading;
                this.BeginInvoke(callbackE, flag);
            }
            else
            {
                barButtonItem1.Enabled =flag;
                if (!flag)
                {
                    load.Show(gridControl1);
                }
                else
                {
                    load.Hide();
                }
            }
        }

        /// <summary>
        /// Shows the overlay, then runs GetOtherData on a background thread. That thread queues
        /// GetAllCreditLimitThread, whose finally block hides the overlay again.
        /// </summary>
        private void InitWebService()
        {
            try
            {

                setLoading(false);
                Thread serThread = new Thread(GetOtherData);
                serThread.IsBackground = true;
                serThread.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The topic is built from the local location parameter as
        /// ATS.&lt;location&gt;.RM.COLLATERALLIMIT, and received messages arrive in ProcessMessage.
        /// </summary>
        private void InitTopic()
        {
            string strTopic = "ATS." + Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM + ".RM." + "COLLATERALLIMIT";
            Console.WriteLine( "Credit Limit MQ topic:"+strTopic);
            mstrTopic = strTopic;
            if (!this.mIsSubTopic)
            {
                this.Subscribe(mstrTopic);
                this.mIsSubTopic = true;
            }
        }

        /// <summary>
        /// Expects mstrParameter (set by SetParameter) to have a root element with optional Table
        /// and ColumnsViews children, the shape GetParameter builds inside &lt;msg&gt;. An empty or
        /// invalid string makes LoadXml throw; the catch only logs it, and the designer defaults
        /// stay in place.
        /// </summary>
        private void InitParam()
        {
            try
            {
                XmlDataDocument xmlDataDocument = new XmlDataDocument();
                xmlDataDocument.LoadXml(mstrParameter);
                XmlNode xmlNode = xmlDataDocument.DocumentElement;

                XmlNode nodeTable = xmlNode.SelectSingleNode("Table");
                if (nodeTable != null)
                {
                    SetTableFormatParam(nodeTable.OuterXml);
                }
                XmlNode nodeColumnsViews = xmlNode.SelectSingleNode("ColumnsViews");
                if (nodeColumnsViews != null)
                {
                    SetTableColumsParam(nodeColumnsViews.OuterXml);
                }
            }
            catch (Exception err)
            {
                System.Console.WriteLine("mstrParameter");
                System.Console.WriteLine(err.ToString());
                System.Console.WriteLine("界面格式化参数错误.");
            }
        }

        /// <summary>
        /// For each row being drawn, looks up its handle in the flashing list. On a match the row
        /// gets the flash colour; otherwise it gets the default row colour. When the list is empty
        /// the loop body never runs and the appearance is left as it is.
        /// </summary>
        private void bandedGridView1RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                lock (((ICollection)mrowHandlelist).SyncRoot)
                {
                    foreach (int hand in mrowHandlelist)
                    {
                        if (e.RowHandle == hand)
                        {
                            e.Appearance.ForeColor = mFlashColor.Color;
                            break;
                        }
                        else
                        {
                           e.Appearance.ForeColor = this.bandedGridView1.Appearance.Row.ForeColor;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
        }

        private void DelegateObject(object o)
        {
            if (this.InvokeRequired)
            {
                SetObectValue callback = DelegateObject;
                this.BeginInvoke(callback, o);
            }
            else
            {
                mrepositoryItemProgressBar.StartColor = (Color)o;
                mrepositoryItemProgressBar.EndColor = (Color)o;
            }
        }

        /// <summary>
        /// Deserialises a saved format table and applies it to both the grid and the flash
        /// settings. A null result is ignored and errors are only logged.
        /// </summary>
        private void SetTableFormatParam(string strFormatXml)
        {
            try
            {
                FormatPropertyTable formatPropertyTable = FormatPropertyTable.Deserialize(strFormatXml);
                if (formatPropertyTable != null)
                {
                    FormatObject.SetPropertyTable(this.bandedGridView1, formatPropertyTable);
                    FormatObject.SetPropertyFlash(this.mFlashColor, formatPropertyTable);
                }
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// Applies saved column view state XML to the grid; errors are only logged.
        /// </summary>
        private void SetTableColumsParam(string strColumsXml)
        {
            try
            {
                FormatObject.SetGridColumnsViewState(strColumsXml, this.bandedGridView1);
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }
        }

        #endregion

        #region Task Threads

        /// <summary>
        /// Runs on a background thread. It reads the setup flags and thresholds, then the customer
        /// short names, and finally queues the full limit load. A "0000" header code means success
        /// here, as it does everywhere else in this class.
        /// </summary>
        private void GetOtherData()
        {
            try
            {
                ATSFeedMessage msg = SetupServer.Select();
                string strCode = msg.GetHeaderField("Code").GetFieldValue();
                string msgXML = msg.ToXML();
                if (strCode.Equals("0000"))
                {
                    IField field = null;
                    MessageComponent comp = null;
                    msg.FirstComponent();
                    while ((comp = msg.NextComponent()) != null)
                    {
                        msg.First();
                        while ((field = msg.Next()) != null)
                        {
                            if (field.GetFieldName() == "ACTIVEMONITOR")
                            {
                                if (field.GetFieldValue().Equals("1"))
                                {
                                    this.mActiveDisplay = true;
                                }
                                else
                                {
                                    this.mActiveDisplay = false;
                                }
                            }
                            if (field.GetFieldName().Equals("NEAREXCESS"))
                            {
                                CreditLimitMonitor.Collateralwarning = field.GetFieldValue();
                                // The value arrives as a fraction and is turned into a percentage,
                                // for example "0.8" becomes 80. If it does not parse, TryParse
                                // leaves 0, so every non-negative usage then counts as a warning.
                                double.TryParse(field.GetFieldValue(), out this.mfWatning);
                                this.mfWatning = this.mfWatning * 100;
                            }
                            if (field.GetFieldName().Equals("SMALLEXCESS"))
                            {
                                CreditLimitMonitor.Collateralmaxlimit = field.GetFieldValue();
                                double.TryParse(field.GetFieldValue(), out this.mfMax);
                                // Same conversion as the warning threshold, for example "1"
                                // becomes 100.
                                this.mfMax = this.mfMax * 100;
                            }
                            if (field.GetFieldName().Equals("COLLATERALCEF"))
                            {
                                // Stored as a fraction and shown in the text box as a percentage
                                // through setCEFTextBox, which handles the move to the UI thread.
                                this.mCEF = field.GetFieldValue();
                                setCEFTextBox(this.mCEF);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // A failed setup read turns off automatic activation of the main form.
                Console.WriteLine(err.Message);
                this.mActiveDisplay = false;
            }
            try
            {
                ATSFeedMessage msg = CustomerServer.Select_Cache();
                string strCode = msg.GetHeaderField("Code").GetFieldValue();
                if (strCode.Equals("0000"))
                {
                    IField field = null;
                    MessageComponent comp = null;
                    msg.FirstComponent();
                    while ((comp = msg.NextComponent()) != null)
                    {
                        msg.First();
                        while ((field = msg.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                customers.Add(field.GetFieldValue());
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                this.mActiveDisplay = false;
            }
            // The full load is queued even if both earlier blocks failed; in that case the
            // thresholds keep their defaults.
            ThreadPool.QueueUserWorkItem(new WaitCallback(obj => { GetAllCreditLimitThread(); }));
        }

        /// <summary>
        /// Fetches all limit records and applies them while holding mthisLock. The finally block
        /// calls setLoading(true) even after a failure, so the overlay and the disabled button are
        /// always released.
        /// </summary>
        private void GetAllCreditLimitThread()
        {
            try
            {
                lock (mthisLock)
                {
                    UpdateDataSource(CollateralLimitMonitorServer.GetCollateralLimit());
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
            finally
            {
                setLoading(true);
            }
        }

        #endregion

        #region PlugIn Method

        /// <summary>
        /// On the UI thread it binds the grid to the current table, refreshes it and best-fits
        /// every column. From a worker thread it only posts itself; its finally block still calls
        /// setLoading(true) in both cases.
        /// </summary>
        private void RefreshDataSource()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Refersh callback = RefreshDataSource;
                    this.BeginInvoke(callback, null);
                }
                else
                {
                    this.gridControl1.DataSource = this.mDataTable;
                    this.gridControl1.RefreshDataSource();
                    foreach (BandedGridColumn column in this.bandedGridView1.Columns)
                    {
                        column.BestFit();
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err);
            }
            finally
            {
                setLoading(true);
            }
        }

        /// <summary>
        /// Repaints the grid control, posting to the UI thread when needed.
        /// </summary>
        private void RefershControl()
        {
            if (this.InvokeRequired)
            {
                Refersh callback = RefershControl;
                this.BeginInvoke(callback, null);
            }
            else
            {
                gridControl1.Refresh();
            }
        }

        /// <summary>
        /// Removes the row outright rather than marking it, so the 'D' row filter plays no part in
        /// this path.
        /// </summary>
        private void DRow(DataRow row)
        {
            mDataTable.Rows.Remove(row);
        }

        /// <summary>
        /// Callers hold mthisLock. The method returns silently on any code other than "0000".
        /// Otherwise it converts the message into records, applies each one and rebinds the grid
        /// once at the end.
        /// </summary>
        private void UpdateDataSource(ATSFeedMessage strXml)
        {
            string strErrcode = strXml.GetHeaderField("Code").GetFieldValue();
            if (strXml.GetHeaderField("Code").GetFieldValue() != "0000")
            {
                return;
            }
            IList<CreditLimitMonitor> collectList = DSKHelper.ATSFeedMessageToObject<CreditLimitMonitor>(strXml);

            string xx = strXml.ToXML();
            // Sorting happens only when there are two or more records. It uses the default
            // comparison of CreditLimitMonitor, and the cast works only if the helper returns a
            // List<CreditLimitMonitor>.
            if (collectList != null && collectList.Count > 1)
            {
                ((List<CreditLimitMonitor>)(object)collectList).Sort();
            }
            foreach (CreditLimitMonitor item in collectList)
            {
                // Stamps every record with the current exposure factor before it is stored.
                item.CEF = this.mCEF;
                // A "D" action in any letter case removes the matching row; a delete for a row
                // that does not exist is ignored.
                if (item.Action.Equals("D",StringComparison.CurrentCultureIgnoreCase))
                {
                    if (FindRecord(item.ID,item.CounterParty))
                    {
                        DRow(FindRecordValue(item.ID,item.CounterParty));
                    }
                }
                else
                {
                    UpdateTable(item);
                }
            }
            RefreshDataSource();
        }

        public delegate void ColorChangeDel(int ci);

        /// <summary>
        /// Called on the MQ thread for a row a push has changed. The row's position in the table is
        /// turned into a grid row handle, and a negative handle stops the flash. Otherwise the
        /// handle is queued, the row is redrawn at once so RowStyle paints it in the flash colour,
        /// and a new thread is started to clear it later.
        /// </summary>
        private void DataTableRowChanged(DataRow dr)
        {
            try
            {
                DataTable table = this.mDataTable;
                int index = table.Rows.IndexOf(dr);
                int ci = this.bandedGridView1.GetRowHandle(index);
                if(ci < 0) return;
                lock (((ICollection)mrowHandlelist).SyncRoot)
                {
                    if (!(ci < 0))
                    {
                        mrowHandlelist.Add(ci);
                    }
                }
                if (this.InvokeRequired)
                {
                    ColorChangeDel callback = ColorChange;
                    this.BeginInvoke(callback, ci);
                }
                else
                {
                    ColorChange(ci);
                }
                RefershControl();
                Thread serThread = new Thread(ColorChangeThread);
                serThread.IsBackground = true;
                serThread.Start();
            }
            catch (Exception err)
            {
                Console.WriteLine(err);
            }
        }

        /// <summary>
        /// Each changed row gets its own thread. After FlashInterval milliseconds (3000 by default)
        /// the thread drops the oldest queued handle and redraws that row, so RowStyle falls back
        /// to the normal colour. A row changed twice within the interval is queued twice and keeps
        /// flashing until both entries expire.
        /// </summary>
        private void ColorChangeThread()
        {
            try
            {
                Thread.Sleep((int)mFlashColor.FlashInterval);
                int ci = mrowHandlelist[0];
                lock (((ICollection)mrowHandlelist).SyncRoot)
                {
                    mrowHandlelist.RemoveAt(0);
                }

                if (gridControl1.InvokeRequired)
                {
                    ColorChangeDel callback = ColorChange;
                    gridControl1.BeginInvoke(callback, ci);
                }
                else
                {
                    ColorChange(ci);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err);
            }
        }

        /// <summary>
        /// Redraws one row so RowStyle runs again for it; callers post it to the UI thread.
        /// </summary>
        private void ColorChange(int ci)
        {
            bandedGridView1.RefreshRow(ci);
        }

        /// <summary>
        /// Copies every record field into a new row. The row is added only when CounterParty is
        /// non-empty, because it is part of the key. A record with a warning symbol can bring the
        /// main form forward, and the row flashes only during a push.
        /// </summary>
        private void AddNewRow(CreditLimitMonitor record)
        {
            DataRow newRow = this.mDataTable.NewRow();
            newRow["ID"] = record.ID;
            newRow["CounterParty"] = record.CounterParty;
            newRow["CptyMode"] = record.CptyMode;
            newRow["Folder"] = record.Folder;
            newRow["LimitCoverage"] = record.LimitCoverage;
            newRow["Currency"] = record.Currency;
            newRow["CreditAllocation"] = record.CreditAllocation;
            newRow["CollateralMarketValue"] = record.CollateralMarketValue;
            newRow["ProfitLoss"] = record.ProfitLoss;
            newRow["PrincipalAmount"] = record.PrincipalAmount;
            newRow["ImpactAmount"] = record.ImpactAmount;
            newRow["HoldLimit"] = record.HoldLimit;
            newRow["Action"] = record.Action;
            newRow["BranchName"] = record.BranchName;
            newRow["Branch"] = record.Branch;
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
            if (!string.IsNullOrEmpty(record.Warnsymbol) && this.mActiveDisplay)
            {
                this.ActiveMainForm();
            }
            try
            {
                if (!string.IsNullOrEmpty(record.CounterParty))
                {
                    this.mDataTable.Rows.Add(newRow);
                }
                if (!record.Action.Equals("D") && this.mbIsRefresh)
                {
                    DataTableRowChanged(newRow);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// Overwrites the found row in place with the record's values. ID is not written because it
        /// is part of the key used to find the row. Warning and flash handling are the same as in
        /// AddNewRow.
        /// </summary>
        private void UpdateRow(DataRow newRow, CreditLimitMonitor record)
        {
            try
            {
                newRow["CounterParty"] = record.CounterParty;
                newRow["CptyMode"] = record.CptyMode;
                newRow["Folder"] = record.Folder;
                newRow["LimitCoverage"] = record.LimitCoverage;
                newRow["Currency"] = record.Currency;
                newRow["CreditAllocation"] = record.CreditAllocation;
                newRow["CollateralMarketValue"] = record.CollateralMarketValue;
                newRow["ProfitLoss"] = record.ProfitLoss;
                newRow["PrincipalAmount"] = record.PrincipalAmount;
                newRow["ImpactAmount"] = record.ImpactAmount;
                newRow["HoldLimit"] = record.HoldLimit;
                newRow["Action"] = record.Action;
                newRow["Branch"] = record.Branch;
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

                if (!string.IsNullOrEmpty(record.Warnsymbol) && this.mActiveDisplay)
                {
                    this.ActiveMainForm();
                }
                if (!record.Action.Equals("D") && this.mbIsRefresh)
                {
                    DataTableRowChanged(newRow);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(string.Format("{0}:{1}", "UpdateRow", err.Message));
            }
        }

        /// <summary>
        /// Records with an empty ID are skipped. Otherwise the record updates the row with the same
        /// (ID, CounterParty), or is added as a new row if none exists.
        /// </summary>
        private void UpdateTable(CreditLimitMonitor record)
        {
            if (string.IsNullOrEmpty(record.ID))
            {
                return;
            }
            DataRow findRow = null;
            if (!FindRecord(record.ID, record.CounterParty))
            {
                AddNewRow(record);
            }
            else
            {
                findRow = FindRecordValue(record.ID,record.CounterParty);
                if (findRow != null)
                {
                    UpdateRow(findRow, record);
                }
            }
        }

        /// <summary>
        /// The key array must list ID and CounterParty in the same order as the table's PrimaryKey.
        /// </summary>
        private bool FindRecord(string key, string CounterParty)
        {
            DataRow findTr = this.mDataTable.Rows.Find(new string[] { key, CounterParty });

            if (findTr == null)
            {
                return false; ;
            }
            return true;
        }

        private DataRow FindRecordValue(string key, string CounterParty)
        {
            DataRow findTr = this.mDataTable.Rows.Find(new string[] { key, CounterParty });

            return findTr;
        }

        /// <summary>
        /// Turns a stored fraction into the percentage shown in the text box, for example "0.5"
        /// becomes 50 and is shown as "50.00". Text that does not parse is shown as "0.00".
        /// </summary>
        private string CEFModelToGUI(string str)
        {
            double strValue = 0;
            double.TryParse(str, out strValue);
            strValue = strValue * 100;
            return string.Format("{0:N2}", strValue);
        }

        /// <summary>
        /// Turns the percentage typed by the user back into a fraction, for example "50" becomes
        /// 0.5 and is stored as "0.5". Text that does not parse becomes "0".
        /// </summary>
        private string CEFGUIToModel(string str)
        {
            double strValue = 0;
            double.TryParse(str, out strValue);
            strValue = strValue * 0.01;
            return strValue.ToString();
        }

        #endregion

        #region Interface Implement

        /// <summary>
        /// Set the display font size.
        /// </summary>
        /// <param name="size">1.0:Normal; 1.2:Bigger; 1.5:Big; 1.8:Large; 2.0:Largest; 0.8:Small; 0.5:Smallest.</param>
        public void ChangeFontSize(float size)
        {

            // Scales the current row font size and clamps the result to between 1 and 100.
            // Example: 9 × 1.2 gives 10.8; 9 × 0.05 gives 0.45, which is raised to 1.
            float fontSize = this.bandedGridView1.Appearance.Row.Font.Size * size;

            //检查数据范围
            if (fontSize < 1f)
            {
                fontSize = 1f;
            }
            else if (fontSize > 100f)
            {
                fontSize = 100f;
            }
            this.bandedGridView1.Appearance.Row.Font = new Font(this.bandedGridView1.Appearance.Row.Font.FontFamily, fontSize);
        }

        /// <summary>
        /// Copies the selected cells (the view allows multi-cell selection) to the clipboard. The
        /// return value is mbIsCopy, which nothing in this class changes from false.
        /// </summary>
        public bool Copy()
        {
            this.bandedGridView1.CopyToClipboard();
            return this.mbIsCopy;
        }

        public bool Cut()
        {
            return this.mbisCut;
        }

        public void ExchangeMessage(object msg)
        {

        }

        public string GetAboutInfo()
        {
            return this.mstrAboutInfo;
        }

        public string GetClassName()
        {
            return this.GetType().FullName;

        }

        /// <summary>
        /// Serialises the grid format, the flash settings and the column view state, and wraps them
        /// in a &lt;msg&gt; root so InitParam can read them back. The result is also cached in
        /// mstrParameter.
        /// </summary>
        public string GetParameter()
        {
            FormatPropertyTable formatPropertyTable = new FormatPropertyTable();
            FormatObject.GetPropertyTable(this.bandedGridView1, formatPropertyTable);
            FormatObject.GetPropertyFlash(mFlashColor, formatPropertyTable);
            string strFormat = FormatPropertyTable.Serialize(formatPropertyTable);

            strFormat = strFormat + FormatObject.GetGridColumnsViewState(this.bandedGridView1);

            this.mstrParameter = "<msg>" + strFormat + "</msg>";

            return this.mstrParameter;
        }

        public string GetUID()
        {
            return this.mstrUID;
        }

        public string GetVersion()
        {
            return this.mstrVersion;
        }

        public int IsEditAble()
        {
            return this.mintIsEdit;
        }

        public int IsFormatAble()
        {
            return this.mintIsFormat;
        }

        public bool IsStarted()
        {
            return this.mbIsStart;
        }

        public void LinkedMessage(string msg)
        {

        }

        public bool Paste()
        {
            return this.mbIsPaste;
        }

        public void Pause(bool bFlag)
        {


        }

        /// <summary>
        /// Throttled to one reload every 2 seconds: a call 1.5 s after the last one only shows a
        /// notice, while a call after 3 s rebuilds the table and reloads. mbIsRefresh is cleared so
        /// the reloaded rows do not flash.
        /// </summary>
        public override void RefreshPlugin()
        {
            DateTime curDateTime = DateTime.Now;
            if ((curDateTime - lastRefreshPlugin).TotalSeconds > 2)
            {
                lock (mthisLock)
                {
                    this.mbIsRefresh = false;
                    InitDateSource();
                    InitWebService();
                    lastRefreshPlugin = DateTime.Now;
                }
                lastRefreshPlugin = curDateTime;
            }
            else
            {
                MsgBox.InfoMsgBox("Info", refreshTip);
            }
        }

        private static readonly String[] refreshTip = new String[] { "Refresh rate too fast,Please Wait 2 Seconds", "刷新速度过快，请等候2秒" };

        /// <summary>
        /// Recreates the format dialog if it is missing or disposed, registers this form as its
        /// listener again and shows it.
        /// </summary>
        public void SetFormat(FormateObject format)
        {
            try
            {
                if (mFormatObject == null)
                {
                    mFormatObject = new Brivalin.Common.Format.FormatObject();
                    this.mFormatObject.AddFormatListener(this);
                }
                else if (mFormatObject.IsDisposed)
                {
                    mFormatObject = new Brivalin.Common.Format.FormatObject();
                    this.mFormatObject.AddFormatListener(this);
                }
                this.mFormatObject.ShowDialog();
            }
            catch
            {

            }
        }

        public void SetParameter(string strParameter)
        {
            this.mstrParameter = strParameter;
        }

        /// <summary>
        /// The toolbar belongs to the grandparent control; the export button is added only when
        /// that control is a BasePlugin.
        /// </summary>
        public void Start()
        {
            BasePlugin bplugin = this.Parent.Parent as BasePlugin;
            if (bplugin != null)
            {
                CustomExportButton(bplugin);
            }
            this.mbIsStart = true;
        }
        #endregion

        #region Export Button

        /// <summary>
        /// Adds a separator and a right-anchored export button, with text in the current language,
        /// to the host toolbar.
        /// </summary>
        private void CustomExportButton(BasePlugin bp)
        {
            if (bp != null)
            {
                exportSeparator = new System.Windows.Forms.ToolStripSeparator();
                exportButton = new System.Windows.Forms.ToolStripButton();
                exportButton.Anchor = AnchorStyles.Right;
                exportButton.Text = exportButtonText[mlanguage];
                exportButton.Click += new EventHandler(exportButtonClick);
                bp.ToolStrip.Items.Add(exportSeparator);
                bp.ToolStrip.Items.Add(exportButton);
            }
        }

        /// <summary>
        /// The file name is the language's base name followed by a four-digit year and two-digit
        /// month and day; the empty second argument adds nothing. The banded view derives from
        /// GridView, so the cast gives the grid's view.
        /// </summary>
        private void exportButtonClick(Object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            string dateString = string.Format("{0}{1}{2:0000}{3:00}{4:00}",
                            exportFileName[mlanguage],"", dt.Year, dt.Month, dt.Day);
            FileUtils.ExportExcel(dateString, this.gridControl1.MainView as GridView);
        }
        #endregion

        #region Custom CEF Control

        private void CustomCEFControl(BasePlugin bp)
        {
            if (bp != null)
            {
                cefLabel = new System.Windows.Forms.ToolStripLabel();
                cefLabel.Text = cefLabelText[mlanguage];
                cefPercentLabel = new System.Windows.Forms.ToolStripLabel();
                cefPercentLabel.Text = cefPercentText;
                cefSeparator = new System.Windows.Forms.ToolStripSeparator();
                cefTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                cefButton = new System.Windows.Forms.ToolStripButton();
                cefButton.Text = cefButtonText[mlanguage];
                cefButton.Click += new EventHandler(cefButtonClick);
            }
        }

        /// <summary>
        /// After validation, stores the entered percentage as a fraction, rebuilds the empty table
        /// under the lock and reloads everything on a background thread, so every row gets the new
        /// factor.
        /// </summary>
        private void cefButtonClick(Object sender, EventArgs e)
        {
            if (checkCEF())
            {
                lock (mthisLock)
                {
                    mCEF = CEFGUIToModel(cefTextBox.Text);
                    mbIsRefresh = false;
                    InitDateSource();
                }
                Thread serThread = new Thread(GetAllCreditLimitThread);
                serThread.IsBackground = true;
                serThread.Start();
            }
        }

        /// <summary>
        /// Accepts numbers greater than 0 and up to 100: "0" and "150" are rejected and "100" is
        /// accepted. Each failure shows its own message.
        /// </summary>
        private bool checkCEF()
        {
            bool result = true;
            dxErrorProvider1.ClearErrors();
            if (string.IsNullOrEmpty(cefTextBox.Text))
            {
                MsgBox.InfoMsgBox("Info", NotEmptyMsg);
                result = false;
            }
            else
            {
                double zz = 0;
                result = double.TryParse(cefTextBox.Text, out zz);
                if (result == false)
                {
                    MsgBox.InfoMsgBox("Info", NotDoubleMsg);
                }
                else if (zz.CompareTo(0) <= 0 || zz.CompareTo(100.0) > 0)
                {
                    MsgBox.InfoMsgBox("Info", NotZeroMsg);
                    result = false;
                }
            }
            return result;
        }
        private static readonly String[] NotDoubleMsg = new String[] { "Not String", "不能为字符串" };
        private static readonly String[] NotEmptyMsg = new String[] { "Not Empty", "不能为空" };
        private static readonly String[] NotZeroMsg = new String[] { "Credit Expossure Factor value must be 0.0 to 100.0 ", "风险敞口因子 必须在0.0到100.0之间" };

        public delegate void SetCEFText(string str);
        /// <summary>
        /// Called from the loader thread, so it posts itself to the UI thread before showing the
        /// fraction as a percentage.
        /// </summary>
        private void setCEFTextBox(string str)
        {
            if (this.InvokeRequired)
            {
                SetCEFText callback = setCEFTextBox;
                this.BeginInvoke(callback, str);
            }
            else
            {
                cefTextBox.Text = CEFModelToGUI(str);
            }
        }
        #endregion

        #region StopMQHandle

        /// <summary>
        /// Removes this processor from the MQ manager for the subscribed topic and marks the plugin
        /// as stopped.
        /// </summary>
        public void Stop()
        {
            this.StopMQ(mstrTopic);
            this.mbIsStart = false;
        }
        #endregion
        #region Format Methods
        /// <summary>
        /// Collects the same grid and flash settings as GetParameter, but without serialising them.
        /// </summary>
        public FormatPropertyTable GetFormatTable()
        {
            FormatPropertyTable formatPropertyTable = new FormatPropertyTable();
            FormatObject.GetPropertyTable(this.bandedGridView1, formatPropertyTable);
            FormatObject.GetPropertyFlash(mFlashColor, formatPropertyTable);
            return formatPropertyTable;
        }

        public void SetFormatTable(FormatPropertyTable obj)
        {
            FormatObject.SetPropertyTable(this.bandedGridView1, obj);
            FormatObject.SetPropertyFlash(mFlashColor, obj);
        }
        #endregion

        #region Implement IMessageProcess Interface

        /// <summary>
        /// Runs on the MQ thread. The message text is read from field 3 of the record body, and
        /// messages containing "USER1" are ignored. Holding the lock makes a push wait for any full
        /// reload in progress, and mbIsRefresh is set only for the duration of this update, so only
        /// these changes flash.
        /// </summary>
        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            String str = ((MessageRecord)msg.MessageBody).getString(3);
            if(!str.Contains("USER1")){
                ATSFeedMessage server = new ATSFeedMessage();
                server.FromAniString(str);

                try
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        lock (mthisLock)
                        {
                            Console.WriteLine("Lock");
                            this.mbIsRefresh = true;
                            UpdateDataSource(server);
                            this.mbIsRefresh = false;
                        }

                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.ToString());
                }
            }
        }

        public void OnEvent(int nCode)
        {

        }

        /// <summary>
        /// A null topic is ignored.
        /// </summary>
        public void UnSubscribe(string topic)
        {
            if (topic == null) return;
            MQManager.GetInstance().UnsubScribe(topic, this);
        }

        /// <summary>
        /// A null or empty topic is ignored.
        /// </summary>
        public void Subscribe(string topic)
        {
            if (topic == null)          return;
            else if (!"".Equals(topic)) { MQManager.GetInstance().SubScribe(topic, this);}
        }

        #endregion

        /// <summary>
        /// Any exception from the MQ manager is swallowed, so Stop always goes on to clear
        /// mbIsStart.
        /// </summary>
        public void StopMQ(String topic)
        {
            try
            {
                MQManager.GetInstance().RemoveProcessor(topic, this);
            }
            catch
            {
            }
        }

        public delegate void Refersh();
        public delegate void DelegateControl(Control plugin);
        public delegate void DelegateForm(Form from);
        /// <summary>
        /// 双击显示明细表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1MouseDown(object sender, MouseEventArgs e)
        {
            // Reacts only to a left-button double-click.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                GridHitInfo info = bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
                // Negative handles belong to group and service rows rather than data rows, so
                // those are ignored.
                if (info.InRow && info.RowHandle >= 0)
                {
                    DataRow dr = this.bandedGridView1.GetDataRow(info.RowHandle);
                    string id = dr["ID"] as string;
                    string cpty = dr["CounterParty"] as string;   
                    if (!string.IsNullOrEmpty(id))
                    {
                        // Loads the detail records for the clicked row's (ID, CounterParty). An
                        // error code is shown in a message box and nothing is opened.
                        ATSFeedMessage srvmsg = CollateralLimitMonitorServer.GetCollateralLimitDetailByIdAndCpty(new String[] { id, cpty });
                        string xml = srvmsg.ToXML();
                        string strErrcode = srvmsg.GetHeaderField("Code").GetFieldValue();
                        if (!strErrcode.Equals("0000"))
                        {
                            MsgBox.ErrorMsgBox(strErrcode);
                            return;
                        }

                        try
                        {
                            IList dataSource = DSKHelper.ATSFeedMessageToObject(srvmsg, typeof(CreditLimitMonitorDetail));
                            // Opens a separate detail window with the converted records and the
                            // row's key.
                            CreditLimitMonitorDetailGUI ucCollectionDetailMonitor = new CreditLimitMonitorDetailGUI(dataSource, new string[] { id, cpty });
                            ucCollectionDetailMonitor.Show();
                        }
                        catch (Exception err)
                        {
                            Console.WriteLine(err.Message);
                        }
                    }
                }
            }
        }

        private delegate void SetObectValue(object o);

        IList CreateData()
        {
            IList ret = new ArrayList();
            Random rd = new Random();
            for (int i = 0; i < 5; i++)
            {
                CreditLimitMonitorDetail s = new CreditLimitMonitorDetail();
                if (i % 2 == 0)
                {
                    s.CounterParty = "中国银行 中国建行";//CounterParty
                }
                else
                {
                    s.CounterParty = "中国银行 中国工商";
                }
                s.CurrencyPair = "CNY/USD";
                int count = rd.Next(365);
                s.MaturityDate = DateTime.Now.AddDays(count).ToShortDateString();
                s.RemainingDays = count.ToString();
                s.IsMarginFree = "否";
                s.DealId = rd.Next().ToString();
                s.Amount1 = rd.Next().ToString();
                s.Amount2 = rd.Next().ToString();

                ret.Add(s);
            }

            return ret;
        }

        /// <summary>
        /// Formats the UseLimit value as a percentage and colours the progress-bar item passed as
        /// sender.
        /// </summary>
        private void RepositoryItemProgressBarCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            RepositoryItemBaseProgressBar item = sender as RepositoryItemBaseProgressBar;
            // The "%" is added before the sender check, so the text keeps a percent sign even when
            // the sender is not a progress-bar item.
            e.DisplayText = e.DisplayText + "%";
            if (item == null)
                return;
            double percent = 0;
            // A value that is not a number, or is negative, is shown as "U/S". Its percentage is
            // set to 200 so it always gets the maximum colour.
            if (!double.TryParse(e.Value.ToString(), out percent))
            {
                percent = 200;
                e.DisplayText = "U/S";
            }
            else
            {
                if (percent < 0)
                {
                    percent = 200;
                    e.DisplayText = "U/S";
                }
                else if (percent.Equals(0))
                {
                    e.DisplayText = "0%";
                }
                else
                {
                    e.DisplayText = string.Format("{0:N2}", percent) + "%";
                }
            }

            // Example: with mfWatning 80 and mfMax 100, a usage of 95 is yellow, 100 or more is
            // red and 50 is blue.
            if (percent >= mfMax)
            {
                item.StartColor = mMaxColor;
                item.EndColor = mMaxColor;
            }
            else if (percent >= mfWatning)
            {
                item.StartColor = mWarningColor;
                item.EndColor = mWarningColor;
            }
            else
            {
                item.StartColor = Color.Blue;
                item.EndColor = Color.Blue;
            }
        }

        /// <summary>
        /// Reloads the table and all data with no throttle. The button is disabled through
        /// setLoading(false) until the load finishes, which prevents overlapping reloads.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            lock (mthisLock)
            {
                InitDateSource();
                InitWebService();
            }
        }

        /// <summary>
        /// For the five amount columns, a row whose ID is "-1" shows blank cells, and an exact "0"
        /// value is shown as "0" instead of the N2 form "0.00". The view row handle is mapped to a
        /// data-source index and checked against the table's row count before the row is read.
        /// Errors are logged rather than thrown, so drawing carries on.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

            try
            {
                if (e.Column.Equals(this.colAllocation) ||
                e.Column.Equals(this.colPrincipalAmount) ||
                e.Column.Equals(this.colImpactAmount) ||
                e.Column.Equals(this.colPreSettlementAmount) ||
                e.Column.Equals(this.colremainMargin))
                {
                    if (e.CellValue != null)
                    {
                        int dsIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
                        if (this.mDataTable != null && dsIndex >= 0 && dsIndex < this.mDataTable.Rows.Count)
                        {
                            if ("-1".Equals(this.mDataTable.Rows[dsIndex]["ID"].ToString()))
                            {
                                e.DisplayText = "";
                            }
                            else if (e.CellValue.ToString().Equals("0"))
                            {
                                e.DisplayText = "0";
                            }
                        }
                    }
                }
            }
            catch(Exception err)
            {
                LogHelper.Error("bandedGridView1_CustomDrawCell Error:" + err.Message);
            }
        }
    }
}
