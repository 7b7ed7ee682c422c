/*
 * Shows a live table of credit and collateral limits in a banded grid. The table is filled first
 * by a bulk server query and then kept current by MQ messages on a topic built from the local
 * location parameter. On Load the control builds its DataTable and starts a background thread that
 * reads setup values (warning and maximum thresholds, the active-display flag, the exposure
 * factor) and customer short names, then queues the bulk load. Both the bulk load and incoming
 * messages go through UpdateDataSource while holding mthisLock, which adds, updates or removes
 * rows keyed by ID and CounterParty and then rebinds the grid on the UI thread. Rows changed by
 * messages are briefly recolored through mrowHandlelist and a timer thread. The remaining public
 * methods answer the plugin host's calls for start, stop, parameters and formatting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Collections;
using System.Collections.Concurrent;
using System.Drawing;

using Brivalin.Common.Format;

using Brivalin.Common;
using Brivalin.Frame.Utils;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.Loading;
using Brivalin.MQ;
using Brivalin.MQ.Imp;

using Ats.Message;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid;

using com.adaptiveMQ2.message;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditControl
{
    public partial class CreditControlGUI : IPluginDevImpl, FormatListener, IMessageProcessor
    {
        private string mstrUID = "";
        private string mstrVersion = "";
        private string mstrParameter = "";
        private string mstrAboutInfo = "";
        private int mintIsEdit = 1100;
        private int mintIsFormat = 1111;

        private bool mbisCut = false;
        private bool mbIsCopy = false;
        private bool mbIsStart = false;
        private bool mbIsPaste = false;

        private ManualResetEvent are = new ManualResetEvent(false);

        /// <summary>
        /// Grid row handles that are currently highlighted. DataTableRowChanged appends to the end
        /// and each ColorChangeThread removes from the front, so entries are cleared in arrival
        /// order. Every access except one read takes the list's SyncRoot.
        /// </summary>
        private List<int> mrowHandlelist = new List<int>();

        /// <summary>
        /// Bar colors that RepositoryItemProgressBarCustomDisplayText applies when a UseLimit value
        /// reaches mfWatning (yellow) or mfMax (red); values below both stay blue.
        /// </summary>
        private Color mWarningColor = Color.Yellow;
        private Color mMaxColor = Color.Red;

        //风险敞口因子
        private string mCEF = "1";
        /// <summary>
        /// Both thresholds are percentages. The setup service supplies fractions and GetOtherData
        /// multiplies them by 100, so a setup value of "0.9" becomes 90. If parsing fails, TryParse
        /// leaves 0, and after scaling the threshold is 0, so every parsable non-negative value
        /// reaches it.
        /// </summary>
        private double mfWatning = 100;
        private double mfMax = 100;
        /// <summary>
        /// When true, any added or updated row with a non-empty Warnsymbol brings the main window
        /// to the front. It is set from the ACTIVEMONITOR setup field (only "1" turns it on) and is
        /// forced to false whenever either setup query throws.
        /// </summary>
        private bool mActiveDisplay = false;
        /// <summary>
        /// Makes InitTopic subscribe only once, even if it runs again.
        /// </summary>
        private bool mIsSubTopic = false;

        //数据来源
        private string mstrTopic = "";
        /// <summary>
        /// True only while ProcessMessage is applying an MQ update. This means only live changes
        /// get a flash highlight. Bulk reloads from RefreshPlugin and the CEF button set it to
        /// false.
        /// </summary>
        private bool mbIsRefresh = false;
        private FormatObject mFormatObject = null;
        private Brivalin.Common.Format.Table.FlashColor mFlashColor = null;

        /// <summary>
        /// The table bound to the grid. InitDateSource replaces it, and background loaders and MQ
        /// threads write to it while holding mthisLock.
        /// </summary>
        private DataTable mDataTable = null;
        private Form mAppFram = null;

        /// <summary>
        /// Serializes table resets, bulk loads and MQ updates, so a message cannot be applied to a
        /// table that is halfway through being rebuilt or loaded.
        /// </summary>
        private object mthisLock = new object();

        /// <summary>
        /// Tracks the main window's previous and current state, so that ActiveMainFromDelegate can
        /// restore a minimized window to whatever state it had before minimizing.
        /// </summary>
        public FormState mFormState = new FormState();

        private Loading load = new Loading();
        private List<string> customers = new List<string>();

        /// <summary>
        /// Starts one hour in the past, so the first RefreshPlugin call always passes the
        /// two-second throttle.
        /// </summary>
        private DateTime lastRefreshPlugin = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));

        #region 风险敞口因子
        //风险敞口因子按钮的语言
        int mlanguage = Brivalin.Frame.Language.LanguageHandler.CurrentLanguage == Brivalin.Frame.Language.LanguageEnum.Chinese ? 0 : 1;//中文(0) or 默认, 英文(1)
        /// <summary>
        /// Each of these two-element arrays is indexed by mlanguage: element 0 is shown for
        /// Chinese, element 1 for any other language.
        /// </summary>
        private string[] exportButtonText = { "导出", "Export" };
        private string[] exportFileName = { "信用额度监控", "CreditLimitMonitor" };
        ToolStripButton exportButton = null;
        ToolStripSeparator exportSeparator = null;

        private string[] cefButtonText = { "生效", "OK" };
        private string[] cefLabelText = { "风险敞口因子:", "Credit Exposure Factor:" };
        private string cefPercentText = "%";

        ToolStripLabel cefLabel = null;
        ToolStripLabel cefPercentLabel = null;
        ToolStripSeparator cefSeparator = null;
        /// <summary>
        /// Created at construction, unlike the other tool strip items, so setCEFTextBox can assign
        /// its text from the setup loader even if the rest of the CEF controls were never built.
        /// </summary>
        ToolStripTextBox cefTextBox = new ToolStripTextBox();
        ToolStripButton cefButton = null;

        #endregion
        /// <summary>
        /// Builds the designer controls, fills the parent, and listens to the main form's Resize so
        /// window state is tracked before any warning needs to reactivate the form.
        /// </summary>
        public CreditControlGUI()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            mAppFram = Brivalin.Frame.Handler.AppFormHandler.GetMainForm();
            mAppFram.Resize += AppFramResize;

        }
        /// <summary>
        /// Moves the current state into oldWinState before recording the new one. For example,
        /// minimizing from Maximized leaves oldWinState as Maximized and currWinState as Minimized.
        /// Any exception is only printed.
        /// </summary>
        private void AppFramResize(object sender, EventArgs e)
        {
            try
            {
                mFormState.oldWinState = mFormState.currWinState;
                if (mAppFram.WindowState == FormWindowState.Maximized)
                {
                    mFormState.currWinState = FormWindowState.Maximized;
                }
                else if (mAppFram.WindowState == FormWindowState.Minimized)
                {
                    mFormState.currWinState = FormWindowState.Minimized;
                }
                else
                {
                    mFormState.currWinState = FormWindowState.Normal;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reached from AddNewRow and UpdateRow, which run on MQ or pool threads. When the main
        /// form needs invoking, the work is posted with this control's BeginInvoke instead of
        /// touching the form directly. It does nothing unless mActiveDisplay is set.
        /// </summary>
        private void ActiveMainForm()
        {
            if (mActiveDisplay)
            {
                var mainForm = Brivalin.Frame.Handler.AppFormHandler.GetMainForm();
                if (mAppFram.InvokeRequired)
                {
                    this.BeginInvoke(
                        new DelegateForm(ActiveMainFromDelegate),
                                        new object[] { mAppFram }
                    );
                }
                else
                {
                    ActiveMainFromDelegate(mAppFram);
                }
            }
        }

        /// <summary>
        /// Restores a minimized main form to the state it had before minimizing (for example Normal
        /// or Maximized), then activates it. A window that is not minimized is only activated.
        /// </summary>
        private void ActiveMainFromDelegate(Form mainForm)
        {
            if (mainForm.WindowState == FormWindowState.Minimized)
            {
                mainForm.WindowState = mFormState.oldWinState;
            }
            mainForm.Activate();
        }

        /// <summary>
        /// The order matters. Flash defaults are set first because InitParam may overwrite them
        /// from saved format XML. The table exists before the background loader starts filling it.
        /// The topic is subscribed next, and the saved layout is applied last. The theme handler is
        /// then called once directly so the current theme takes effect without waiting for a change
        /// event.
        /// </summary>
        private void CreditLimitUILoad(object sender, EventArgs e)
        {
            //加载基类数据
            InitFlashColor();
            InitDateSource();
            InitWebService();
            InitTopic();
            InitParam();

            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);

        }

        /// <summary>
        /// Only "black" and "white" themes, compared without case, change the row text color. Any
        /// other theme leaves the current color as it is.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            string theme = ThemeAndMainColor.Theme;
            switch (theme.ToLower())
            {
                case "black":
                    this.bandedGridView1.Appearance.Row.ForeColor = System.Drawing.Color.White;
                    break;
                case "white":
                    this.bandedGridView1.Appearance.Row.ForeColor = Color.Black;
                    break;
            }

        }

        /// <summary>
        /// 初始化变色属性
        /// </summary>
        private void InitFlashColor()
        {
            // Red, 3000 ms defaults. FlashInterval is how long ColorChangeThread waits before
            // clearing a highlight, and SetTableFormatParam may replace both values from the saved
            // parameter.
            mFormatObject = new FormatObject();
            mFlashColor = new Common.Format.Table.FlashColor();

            mFormatObject.AddFormatListener(this);

            mFlashColor.Color = System.Drawing.Color.Red;
            mFlashColor.FlashInterval = 3000;
            mFlashColor.UseFlashColor = true;

        }

        /// <summary>
        /// Throws away the old table and builds an empty one with the same schema. The grid keeps
        /// showing its previous DataSource until RefreshDataSource assigns the new table. Any
        /// exception here is swallowed.
        /// </summary>
        private void InitDateSource()
        {
            try
            {
                if (mDataTable != null)
                {
                    mDataTable.Clear();
                    mDataTable.Dispose();
                }
                mDataTable = new DataTable("CollateralLimit");

                mDataTable.Columns.Add("ID");
                mDataTable.Columns.Add("User");
                mDataTable.Columns.Add("BranchName");

                mDataTable.Columns.Add("CounterParty");
                mDataTable.Columns.Add("CptyMode");
                mDataTable.Columns.Add("Folder");
                mDataTable.Columns.Add("LimitCoverage");
                mDataTable.Columns.Add("Currency");
                // Only the columns created as Double hold numbers. These feed the N2 display
                // formats, the progress-bar column (UseLimit) and CustomDrawCell; every other
                // column stores strings.
                mDataTable.Columns.Add("CreditAllocation", System.Type.GetType("System.Double"));
                mDataTable.Columns.Add("CollateralMarketValue");
                mDataTable.Columns.Add("ProfitLoss");
                mDataTable.Columns.Add("PrincipalAmount", System.Type.GetType("System.Double"));
                mDataTable.Columns.Add("ImpactAmount", System.Type.GetType("System.Double"));
                mDataTable.Columns.Add("HoldLimit");
                mDataTable.Columns.Add("TotalCreditAmount");
                mDataTable.Columns.Add("PreSettlementAmount", System.Type.GetType("System.Double"));
                mDataTable.Columns.Add("RemainMargin", System.Type.GetType("System.Double"));
                mDataTable.Columns.Add("RemainCreditLimit");
                mDataTable.Columns.Add("CurrentCreditAmount");
                mDataTable.Columns.Add("Superaddition");
                mDataTable.Columns.Add("ForceStorehouse");
                mDataTable.Columns.Add("Warnsymbol");
                mDataTable.Columns.Add("UseLimit", System.Type.GetType("System.Double"));
                mDataTable.Columns.Add("BondGap");
                mDataTable.Columns.Add("Action");
                mDataTable.Columns.Add("GAPPercent");

                // The composite key, in the order ID then CounterParty, is what FindRecord and
                // FindRecordValue pass to Rows.Find. The key also makes the table reject a second
                // row with the same pair of values.
                DataColumn[] columns = new DataColumn[2];
                columns[0] = mDataTable.Columns["ID"];
                columns[1] = mDataTable.Columns["CounterParty"];

                mDataTable.PrimaryKey = columns;
                // Rows whose Action is 'D' stay in the table but are filtered out of the default
                // view, which is what the grid shows when bound to the table.
                mDataTable.DefaultView.RowFilter = "Action <> 'D'";
                for (int i = 0; i < mDataTable.Columns.Count; i++)
                {
                    mDataTable.Columns[0].AllowDBNull = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// false disables the refresh button and shows the loading overlay over the grid; true
        /// hides the overlay and re-enables the button. Calls from other threads are posted with
        /// BeginInvoke, so a caller holding mthisLock does not block on the UI thread.
        /// </summary>
        private void setLoading(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> setLodingData = setLoading;
                // BeginInvoke queues the change on the UI thread, so a caller holding a lock does
                // not wait for it.
                this.BeginInvoke(setLodingData, new object[] { flag });
            }
            else
            {
                barButtonItem1.Enabled = flag;
                if (!flag)
                {
                    load.Show(this.gridControl1);
                }
                else
                {
                    load.Hide();
                }
            }
        }

        /// <summary>
        /// Shows the overlay, then runs GetOtherData on a background thread. The overlay is cleared
        /// later by the finally blocks in GetAllCreditLimitThread and RefreshDataSource.
        /// </summary>
        private void InitWebService()
        {
            try
            {
                setLoading(false);
                Thread thread = new Thread(new ThreadStart(GetOtherData));
                thread.IsBackground = true;
                thread.Start();
            }

            catch { }

        }

        //初始化MQ订阅主题
        private void InitTopic()
        {
            // The topic has the form "ATS.<location>.RM.COLLATERALLIMIT", built from the local
            // location parameter.
            string localParam = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            string topic = "ATS." + localParam + ".RM.COLLATERALLIMIT";
            Console.WriteLine("Credit Limit MQ topic:" + topic);

            mstrTopic = topic;
            if (!mIsSubTopic)
            {
                Subscribe(mstrTopic);
                mIsSubTopic = true;
            }
        }

        /// <summary>
        /// Expects mstrParameter to be XML whose root holds optional Table and ColumnsViews
        /// elements, the same shape GetParameter writes inside a &lt;msg&gt; root. An empty or
        /// malformed parameter makes LoadXml throw; the error is printed and the designer layout is
        /// kept.
        /// </summary>
        private void InitParam()
        {
            try
            {
                XmlDataDocument doc = new XmlDataDocument();
                doc.LoadXml(mstrParameter);
                XmlNode root = doc.DocumentElement;
                XmlNode node1 = root.SelectSingleNode("Table");
                if (node1 != null) { SetTableFormatParam(node1.OuterXml); }
                XmlNode node2 = root.SelectSingleNode("ColumnsViews");
                if (node2 != null) { SetTableColumsParam(node2.OuterXml); }

            }
            catch (Exception userCancel)
            {
                Console.WriteLine("mstrParameter");
                Console.WriteLine(userCancel.ToString());
                Console.WriteLine("界面格式化参数错误.");
            }
        }

        /// <summary>
        /// Runs during painting and reads mrowHandlelist under the same SyncRoot the writers use.
        /// It sets the row's text color to the flash color or to the view's normal row color by
        /// comparing e.RowHandle with the listed handles. An empty list leaves the appearance
        /// untouched.
        /// </summary>
        private void bandedGridView1RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {


                lock (((ICollection)mrowHandlelist).SyncRoot)
                {
                    foreach (int r in mrowHandlelist)
                    {
                        if (e.RowHandle == r)
                        {
                            e.Appearance.ForeColor = mFlashColor.Color;
                        }
                        else
                        {
                            e.Appearance.ForeColor = bandedGridView1.Appearance.Row.ForeColor;
                        }

                    }
                }

            }
            catch (Exception userCancel)
            {
                Console.WriteLine(userCancel.Message);
            }
        }
        private void DelegateObject(object o)
        {
            if (this.InvokeRequired)
            {
                SetObectValue setObjectValue = DelegateObject;

                this.BeginInvoke(setObjectValue, new object[] { o });
            }
            else
            {
                mrepositoryItemProgressBar.StartColor = (Color)o;
                mrepositoryItemProgressBar.EndColor = (Color)o;
            }
        }

        private delegate void SetObectValue(object o);

        /// <summary>
        /// Deserializes saved format XML and applies it both to the grid view and to mFlashColor. A
        /// null result changes nothing, and exceptions are only printed.
        /// </summary>
        private void SetTableFormatParam(string strFormatXml)
        {
            try
            {
                Brivalin.Common.Format.Table.FormatPropertyTable objFormatPropertyTable = Brivalin.Common.Format.Table.FormatPropertyTable.Deserialize(strFormatXml);
                if (objFormatPropertyTable != null)
                {
                    FormatObject.SetPropertyTable(this.bandedGridView1, objFormatPropertyTable);
                    FormatObject.SetPropertyFlash(mFlashColor, objFormatPropertyTable);
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// Restores saved column visibility and order from the ColumnsViews XML. A failure is
        /// printed and the designer columns stay as they are.
        /// </summary>
        private void SetTableColumsParam(string strColumsXml)
        {
            try
            {
               FormatObject.SetGridColumnsViewState(strColumsXml, this.bandedGridView1);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <summary>
        /// Runs on a background thread. It walks every field of every component in the setup
        /// response, and a response is used only when its header Code is "0000". After both
        /// queries, the bulk load is queued whether or not they succeeded.
        /// </summary>
        private void GetOtherData()
        {
            try
            {
                ATSFeedMessage returnInfo1 = Brivalin.Quariro.Utilities.Administrator.Setup.SetupServer.Select();
                string code = returnInfo1.GetHeaderField("Code").GetFieldValue();
                string xml = returnInfo1.ToXML();

                // The same field names may appear in several components; the last occurrence read
                // wins.
                if (code.Equals("0000"))
                {
                    IField pField = null;
                    MessageComponent pComp = null;
                    returnInfo1.FirstComponent();
                    while ((pComp = returnInfo1.NextComponent()) != null)
                    {
                        returnInfo1.First();
                        while ((pField = returnInfo1.Next()) != null)
                        {
                            if (pField.GetFieldName()=="ACTIVEMONITOR")
                            {
                                if (pField.GetFieldValue().Equals("1"))
                                {
                                    mActiveDisplay = true;
                                }
                                else
                                {
                                    mActiveDisplay = false;
                                }
                            }
                            // The raw warning value is also stored in the static
                            // CreditLimitMonitor.Collateralwarning, while mfWatning gets the
                            // scaled percentage, for example "0.8" becomes 80.
                            if(pField.GetFieldName().Equals("NEAREXCESS"))
                            {
                                CreditLimitMonitor.Collateralwarning = pField.GetFieldValue();
                                double.TryParse(pField.GetFieldValue(), out mfWatning);
                                mfWatning *= 100;
                            }
                            if (pField.GetFieldName().Equals("SMALLEXCESS"))
                            {
                                CreditLimitMonitor.Collateralmaxlimit = pField.GetFieldValue();
                                double.TryParse(pField.GetFieldValue(), out mfMax);
                                mfMax *= 100;
                            }
                            // mCEF keeps the fraction form that records are stamped with. The text
                            // box shows it as a percentage through setCEFTextBox, which marshals
                            // to the UI thread.
                            if (pField.GetFieldName().Equals("COLLATERALCEF"))
                            {
                                mCEF = pField.GetFieldValue();
                                setCEFTextBox(mCEF);
                            }
                        }
                    }
                }
            }
            catch (Exception eString)
            {
                // On a setup failure the previously parsed thresholds stay as they were, but
                // active display is turned off.
                Console.WriteLine(eString.Message);
                mActiveDisplay = false;
            }

            //GetCustomerList
            try
            {
                // Appends each SHORTNAME value from the cached customer query to customers, again
                // only when the Code is "0000".
                ATSFeedMessage returnInfo1 = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.Select_Cache();
                string code = returnInfo1.GetHeaderField("Code").GetFieldValue();

                if (code.Equals("0000"))
                {
                    IField pField = null;
                    MessageComponent pComp = null;

                    returnInfo1.FirstComponent();
                    while ((pComp = returnInfo1.NextComponent()) != null)
                    {
                        returnInfo1.First();
                        while ((pField = returnInfo1.Next()) != null)
                        {
                            if (pField.GetFieldName()=="SHORTNAME")
                            {
                                customers.Add(pField.GetFieldValue());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                mActiveDisplay = false;
            }

            // Queued after both queries finish, so the thresholds and mCEF are already set when
            // the bulk rows are stamped and displayed.
            ThreadPool.QueueUserWorkItem(o => GetAllCreditLimitThread());
        }
        /// <summary>
        /// Fetches every limit row and applies it while holding mthisLock, so MQ messages that
        /// arrive during the load wait and are applied afterwards. The finally block clears the
        /// overlay even when the fetch throws.
        /// </summary>
        private void GetAllCreditLimitThread()
        {
            try
            {

                //在初始化的过程中接收到MQ过来的更新
                lock (mthisLock)
                {
                    UpdateDataSource(Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit.CollateralLimitMonitorServer.GetCollateralLimit());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                setLoading(true);
            }
        }
        /// <summary>
        /// Reassigns the DataSource each time because InitDateSource may have replaced mDataTable.
        /// It then refreshes the grid and best-fits every column. Calls from background threads are
        /// posted to the UI thread; the finally block runs on both the posting call and the later
        /// UI call.
        /// </summary>
        private void RefreshDataSource()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Refersh setRefershDataSource = RefreshDataSource;

                    this.BeginInvoke(setRefershDataSource, null);
                }
                else
                {
                    gridControl1.DataSource = mDataTable;
                    gridControl1.RefreshDataSource();
                    foreach (BandedGridColumn column in bandedGridView1.Columns)
                    {
                        column.BestFit();
                    }

                }
            }
            catch (Exception userCancel)
            {
                Console.WriteLine(userCancel);
            }
            finally
            {
                setLoading(true);
            }
        }

        /// <summary>
        /// Repaints the grid, posting to the UI thread when called from a worker.
        /// </summary>
        private void RefershControl()
        {
            if (this.InvokeRequired)
            {
                Refersh setRefershControl = RefershControl;

                this.BeginInvoke(setRefershControl, null);
            }
            else
            {
                this.gridControl1.Refresh();
            }
        }

        private void DRow(DataRow row)
        {
            mDataTable.Rows.Remove(row);
        }

        /// <summary>
        /// Callers hold mthisLock. A header Code other than "0000" returns at once, leaving the
        /// table and the grid binding untouched. Otherwise the message is converted to records,
        /// each record is applied in order, and the grid is rebound once at the end.
        /// </summary>
        private void UpdateDataSource(ATSFeedMessage strXml)
        {
            string code = strXml.GetHeaderField("Code").GetFieldValue();

            if (strXml.GetHeaderField("Code").GetFieldValue() != "0000")
            {
                return;
            }
            IList<CreditLimitMonitor> ialInformarion = DSKHelper.ATSFeedMessageToObject<CreditLimitMonitor>(strXml);
            string xml = strXml.ToXML();
            //进行排序
            if (ialInformarion != null && ialInformarion.Count > 1)
            {
                ((System.Collections.Generic.List<CreditLimitMonitor>)ialInformarion).Sort();
            }
            //对数据进行更新
            foreach (var data in ialInformarion)
            {
                // Stamps the factor in force at apply time onto every record, whether it came from
                // a bulk load or from a message.
                data.CEF = mCEF;
                // Action "D", compared without case, removes the keyed row if it exists. A delete
                // for an unknown key is ignored and is never added.
                if (Convert.ToString(data.Action).Equals("D", StringComparison.CurrentCultureIgnoreCase))
                {
                    // 如果数据集合中已经包含要删除的对象则执行删除;     
                    if (FindRecord(data.ID, data.CounterParty))
                    {
                        DRow(FindRecordValue(data.ID, data.CounterParty));
                    }
                }
                else
                {
                    UpdateTable(data);
                }
            }//end for
            RefreshDataSource();
        }

        /// <summary>
        /// 对变化的行进行变色提示
        /// </summary>
        /// <param name="dr"></param>
        private void DataTableRowChanged(DataRow dr)
        {
            // Converts the row's position in mDataTable into a grid row handle. A negative handle
            // means the row is not shown, and then nothing is highlighted. Otherwise the handle is
            // queued, the row is redrawn, and a timer thread is started to clear the highlight
            // after FlashInterval.
            try
            {
                #region 变色方案

                DataTable dt = mDataTable;
                int ri = dt.Rows.IndexOf(dr);


                int index = bandedGridView1.GetRowHandle(ri);
                if (index < 0) return;
                lock (((ICollection)mrowHandlelist).SyncRoot)
                {
                    if (index >= 0)
                    {
                        mrowHandlelist.Add(index);
                    }
                }
                if (this.InvokeRequired)
                {
                    ColorChangeDel colorChange = ColorChange;

                    this.BeginInvoke(colorChange, new object[] { index });
                }
                else
                {
                    ColorChange(index);
                }

                this.RefershControl();

                Thread th = new Thread(new ThreadStart(ColorChangeThread));
                th.IsBackground = true;
                th.Start();

                #endregion
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// 进行颜色改变-抽出来的方法,采用了线程,所以说需要try-catch捕获
        /// </summary>
        private void ColorChangeThread()
        {
            try
            {
                // Each thread removes exactly one entry, the oldest, matching the one entry added
                // per change. With the 3000 ms default, changes at t=0 s and t=1 s are cleared at
                // about 3 s and 4 s.
                Thread.Sleep((int)mFlashColor.FlashInterval);
                int ci = mrowHandlelist[0];
                lock (((ICollection)mrowHandlelist).SyncRoot)
                {
                    mrowHandlelist.RemoveAt(0);
                }

                if (gridControl1.InvokeRequired)
                {
                    ColorChangeDel colorChange = ColorChange;

                    gridControl1.BeginInvoke(colorChange, new object[] { ci });
                }
                else
                {
                    ColorChange(ci);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// 修改前背景改为原色
        /// </summary>
        /// <param name="ci">行号</param>
        private void ColorChange(int ci)
        {
            // RefreshRow repaints one row, which makes RowStyle run again for it against the
            // current contents of mrowHandlelist.
            bandedGridView1.RefreshRow(ci);
        }

        /// <summary>
        /// Copies a record into a new row. The record's User1 goes to "User" and UserMode goes to
        /// "CptyMode"; every other column maps to the property of the same name.
        /// </summary>
        private void AddNewRow(CreditLimitMonitor record)
        {
            DataRow dr = mDataTable.NewRow();
            dr["ID"] = record.ID;
            dr["User"] = record.User1;

            dr["CounterParty"] = record.CounterParty;
            dr["CptyMode"] = record.UserMode;
            dr["Folder"] = record.Folder;
            dr["LimitCoverage"] = record.LimitCoverage;
            dr["Currency"] = record.Currency;
            dr["CreditAllocation"] = record.CreditAllocation;
            dr["CollateralMarketValue"] = record.CollateralMarketValue;

            dr["ProfitLoss"] = record.ProfitLoss;
            dr["PrincipalAmount"] = record.PrincipalAmount;
            dr["ImpactAmount"] = record.ImpactAmount;
            dr["HoldLimit"] = record.HoldLimit;
            dr["Action"] = record.Action;
            dr["BranchName"] = record.BranchName;

            dr["TotalCreditAmount"] = record.TotalCreditAmount;
            dr["PreSettlementAmount"] = record.PreSettlementAmount;
            dr["RemainMargin"] = record.RemainMargin;
            dr["RemainCreditLimit"] = record.RemainCreditLimit;
            dr["CurrentCreditAmount"] = record.CurrentCreditAmount;
            dr["Superaddition"] = record.Superaddition;
            dr["ForceStorehouse"] = record.ForceStorehouse;
            dr["Warnsymbol"] = record.Warnsymbol;

            dr["UseLimit"] = record.UseLimit;
            dr["BondGap"] = record.BondGap;
            dr["GAPPercent"] = record.GAPPercent;

            // A non-empty Warnsymbol brings the main window forward only when active display is
            // enabled. The same check runs in UpdateRow, so both new and updated rows can trigger
            // it.
            if (!string.IsNullOrEmpty(record.Warnsymbol) && mActiveDisplay)
            {
                ActiveMainForm();
            }
            try
            {
                if (string.IsNullOrEmpty(record.CounterParty))
                {
                    mDataTable.Rows.Add(dr);
                }
                // Only rows changed during an MQ update, and not marked "D", are highlighted.
                if (!record.Action.Equals("D"))
                {
                    if (mbIsRefresh)
                    {
                        DataTableRowChanged(dr);
                    }
                }

            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }

        }

        /// <summary>
        /// Overwrites every column except ID and BranchName in the existing row. CounterParty is
        /// written with the same value the row was found by, so the key does not change.
        /// </summary>
        private void UpdateRow(DataRow newRow, CreditLimitMonitor record)
        {
            try
            {
                newRow["User"] = record.User1;
                newRow["CounterParty"] = record.CounterParty;
                newRow["CptyMode"] = record.UserMode;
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

                // Same rule as in AddNewRow.
                if (!string.IsNullOrEmpty(record.Warnsymbol) && mActiveDisplay)
                {
                    ActiveMainForm();
                }

                // Convert.ToString turns a null Action into an empty string, so a null Action
                // counts as not deleted and the row can still be highlighted.
                if (!Convert.ToString(record.Action).Equals("D"))
                {
                    if (mbIsRefresh)
                    {
                        DataTableRowChanged(newRow);
                    }
                }

            }

            catch (Exception err)
            {
                Console.WriteLine(string.Format("{0}:{1}", "UpdateRow", err.Message));
            }
        }

        /// <summary>
        /// 判断datatable(更新缓存)中是否已经存在这条数据, 不存在则新增, 存在则更新
        /// </summary>
        /// <param name="record">实体类</param>
        private void UpdateTable(CreditLimitMonitor record)
        {
            // Records without an ID are skipped for both insert and update.
            if (string.IsNullOrEmpty(record.ID))
            {
                return;
            }

            DataRow newRow = null;

            if (!FindRecord(record.ID, record.CounterParty))
            {
                AddNewRow(record);
            }
            else
            {
                newRow = FindRecordValue(record.ID, record.CounterParty);
                if (newRow != null)
                {
                    UpdateRow(newRow, record);
                }

            }
        }
        /// <summary>
        /// 判断是否存在相同的记录--通过主键中的两个主键进行判断
        /// </summary>
        /// <param name="key">ID</param>
        /// <param name="CounterParty">CounterParty</param>
        /// <returns></returns>
        private bool FindRecord(string key, string CounterParty)
        {
            // The key values must follow the primary key's column order, ID then CounterParty, as
            // InitDateSource defines it.
            DataRow dr = mDataTable.Rows.Find(new object[] { key, CounterParty });
            if (dr == null) { return false; }
            return true;
        }
        /// <summary>
        /// 查找RecordValue--通过主键中的两个主键进行判断
        /// </summary>
        /// <param name="key">ID</param>
        /// <param name="CounterParty">CounterParty</param>
        /// <returns></returns>
        private DataRow FindRecordValue(string key, string CounterParty)
        {
            DataRow dr = mDataTable.Rows.Find(new object[] { key, CounterParty });
            return dr;
        }

        //model-gui
        private string CEFModelToGUI(string str)
        {
            // Turns a stored fraction into the percentage shown in the text box, with two
            // decimals: "0.85" becomes "85.00". An unparsable string gives "0.00".
            double result = 0;
            double.TryParse(str, out result);
            result *= 100;
            return string.Format("{0:N2}", result);
        }

        //gui-model
        private string CEFGUIToModel(string str)
        {
            // The inverse of CEFModelToGUI: "85" becomes about 0.85, formatted with
            // double.ToString in the current culture. An unparsable string gives "0".
            double result = 0;
            double.TryParse(str, out result);
            result *= 0.01;
            return result.ToString();
        }

        /// <summary>
        /// 改变字体大小
        /// </summary>
        /// <param name="size"></param>

        public void ChangeFontSize(float size)
        {
            // size is a multiplier, and the result is clamped to 1 to 100 points. For example, 10
            // × 1.2 gives 12, while 90 × 2 is capped at 100. The new Font keeps only the family
            // and the size.
            float newFontSize = bandedGridView1.Appearance.Row.Font.Size * size;
            //防止字体太大或太小
            if (newFontSize < 1f)
            {
                newFontSize = 1f;
            }
            else if (newFontSize > 100f)
            {
                newFontSize = 100f;
            }
            bandedGridView1.Appearance.Row.Font = new Font(bandedGridView1.Appearance.Row.Font.FontFamily, newFontSize);
        }

        /// <summary>
        /// 加载模块复制信息
        /// <returns>复制信息</returns>
        /// </summary>
        public bool Copy()
        {
            // Copies the selected cells to the clipboard; the view is set up for multi-cell
            // selection. The returned flag is never set to true in this class.
            this.bandedGridView1.CopyToClipboard();
            return mbIsCopy;
        }

        /// <summary>
        /// 加载模块剪切信息
        /// <returns>剪切信息</returns>
        /// </summary>
        public bool Cut()
        {
            return mbisCut;
        }

        /// <summary>
        /// 接受其他模块发送的消息
        /// <param name="msg">消息</param>
        /// </summary>
        public void ExchangeMessage(Object msg)
        {

        }

        /// <summary>
        /// 返回加载模块关于信息
        /// <returns>自定义信息</returns>
        /// </summary>
        public string GetAboutInfo()
        {
            return mstrAboutInfo;
        }

        /// <summary>
        /// 返回加载模块类的全名
        /// <returns>类的全名.</returns>
        /// </summary>
        public string GetClassName()
        {
            return this.GetType().FullName;
        }

        /// <summary>
        /// 返回加载模块参数
        /// <returns>格式化信息</returns>
        /// </summary>
        public string GetParameter()
        {
            // Serializes the view's format and flash settings, then the column layout, and wraps
            // both in a <msg> root so InitParam can later find the Table and ColumnsViews
            // elements. The result is also cached in mstrParameter.
            Brivalin.Common.Format.Table.FormatPropertyTable objFormatPropertyTable = new Brivalin.Common.Format.Table.FormatPropertyTable();
            FormatObject.GetPropertyTable(this.bandedGridView1, objFormatPropertyTable);
            FormatObject.GetPropertyFlash(mFlashColor, objFormatPropertyTable);

            string strFormatXml = Brivalin.Common.Format.Table.FormatPropertyTable.Serialize(objFormatPropertyTable);
            strFormatXml += FormatObject.GetGridColumnsViewState(this.bandedGridView1);

            mstrParameter = "<msg>" + strFormatXml + "</msg>";
            return mstrParameter;
        }

        /// <summary>
        /// 返回加载模块标识属
        /// <returns>属性标识</returns>
        /// </summary>
        public string GetUID()
        {
            return mstrUID;
        }

        /// <summary>
        /// 返回加载模块版本号
        /// <returns>模块版本号的字符串表示</returns>
        /// </summary>
        public string GetVersion()
        {
            return mstrVersion;
        }

        /// <summary>
        /// 判断模块的是否可编辑
        /// 返回对应菜单状态的值,值的个数为2的几次幂,数值为二的几次幂的和
        /// 1 剪切 2 复制 3 粘贴 4 撤消 5 实时状态 6 映射状态 7 图表状态 O 退出运行
        /// 7个状态依次对应二进制的低到高位,例如返回 1111 则是所有菜单项都有效
        /// <returns>对应菜单状态的值</returns>
        /// </summary>
        public int IsEditAble()
        {
            return mintIsEdit;
        }

        /// <summary>
        /// 判断模块的对应格式状态，值的个数为2的几次幂,数值为二的几次幂的和
        ///6个见下面的解释。返回值由二个0与1组成的二进制的组成。
        //第一位为对字体格式操作是否可用，1 可用， 0不可用。
        //第二位为对字体颜色操作是否可用，1 可用， 0不可用。
        //第三位为对字体大小操作是否可用，1 可用， 0不可用。
        //第四位为是否支持变色操作，1 可用， 0不可用。	
        //第五位为是否支持打印操作，1 可用， 0不可用。
        //第六位为是否支持表头操作，1 可用， 0不可用。
        /// <returns>对应格式状态的值</returns>
        /// </summary>
        public int IsFormatAble()
        {
            return mintIsFormat;
        }

        /// <summary>
        /// 判断模块是否已经启动。如果启动返回 true， 不启动则返回false
        /// <returns>启动状态 是启动 true 没有启动 false</returns>
        /// </summary>
        public bool IsStarted()
        {
            return mbIsStart;
        }

        /// <summary>
        /// 处理插件间联动
        /// </summary>
        /// <param name="msg">联动信息</param>
        public void LinkedMessage(string msg)
        {


        }

        public bool Paste()
        {
            return mbIsPaste;
        }

        /// <summary>
        /// 实时状态下延迟显示功能
        /// 载入模块调用此方法停止显示数据
        /// </summary>
        /// <param name="bFlag">显示状态。
        ///	true：暂停，false：继续.</param>
        public void Pause(bool bFlag)
        {

        }

        /// <summary>
        /// 插件刷新功能
        /// </summary>
        public override void RefreshPlugin()
        {
            // Reloads are throttled to one every two seconds; faster calls only show a notice. The
            // lock is held only while the table is reset and the loader thread is started. The
            // load itself runs later on that thread, and highlighting stays off for it.
            DateTime currTime = DateTime.Now;
            if ((currTime - lastRefreshPlugin).TotalSeconds > 2)
            {
                lock (mthisLock)
                {
                    mbIsRefresh = false;
                    InitDateSource();
                    InitWebService();
                    lastRefreshPlugin = DateTime.Now;
                }
                lastRefreshPlugin = currTime;
            }
            else
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", refreshTip);
            }
        }

        /// <summary>
        /// 加载模块格式化
        /// </summary>
        public void SetFormat(FormateObject format)
        {
            try
            {
                // Recreates the format dialog if it was disposed, re-registering this control as
                // its listener, then shows it modally. Any exception is swallowed.
                if (mFormatObject == null || mFormatObject.IsDisposed)
                {
                    mFormatObject = new FormatObject();
                    mFormatObject.AddFormatListener(this);
                }
                mFormatObject.ShowDialog();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 设置模块参数
        /// <param name="strParameter">参数信息</param>
        /// </summary>
        public void SetParameter(string strParameter)
        {
            mstrParameter = strParameter;
        }

        /// <summary>
        /// 启动加载模块
        /// </summary>
        public void Start()
        {
            // The export button is added only when the grandparent control is a BasePlugin host.
            // Otherwise the plugin is marked started without adding it.
            BasePlugin bp = this.Parent.Parent as BasePlugin;
            if (bp != null)
            {
                CustomExportButton(bp);
            }
            mbIsStart = true;
        }
        private void CustomExportButton(BasePlugin bp)
        {
            if (bp != null)
            {

                // The separator is added before the button so the button sits apart from the
                // host's existing tool strip items.
                exportSeparator = new ToolStripSeparator();
                exportButton = new ToolStripButton();
                exportButton.Anchor = (AnchorStyles.Right);
                exportButton.Text = exportButtonText[mlanguage];

                //添加事件
                exportButton.Click += new EventHandler(exportButtonClick);
                bp.ToolStrip.Items.Add(exportSeparator);
                bp.ToolStrip.Items.Add(exportButton);
            }
        }

        /// <summary>
        /// The file name is the localized base name followed by a four-digit year, two-digit month
        /// and two-digit day. The empty string in the format adds nothing.
        /// </summary>
        private void exportButtonClick(object sender, EventArgs e)
        {

            //获取年月日
            DateTime currTime = DateTime.Now;
            //“文件名(当前日期YYYYMMDD)”
            string fileName = string.Format("{0}{1}{2:0000}{3:00}{4:00}", exportFileName[mlanguage], "", currTime.Year, currTime.Month, currTime.Day);

            FileUtils.ExportExcel(fileName, gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView);

        }

        private void CustomCEFControl(BasePlugin bp)
        {
            if (bp != null)
            {
                cefLabel = new ToolStripLabel();
                cefLabel.Text = cefLabelText[mlanguage];
                cefPercentLabel = new ToolStripLabel();
                cefPercentLabel.Text = cefPercentText;
                cefSeparator = new ToolStripSeparator();

                cefTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                cefButton = new ToolStripButton();
                cefButton.Text = cefButtonText[mlanguage];

                //添加事件
                cefButton.Click += new EventHandler(cefButtonClick);
            }
        }

        /// <summary>
        /// Applies a new exposure factor. The entered percentage is converted to a fraction and the
        /// table is reset while holding the lock. A fresh bulk load then restamps every record with
        /// the new mCEF. Nothing happens if checkCEF rejects the input.
        /// </summary>
        private void cefButtonClick(object sender, EventArgs e)
        {
            if (checkCEF())
            {
                lock (mthisLock)
                {
                    mCEF = CEFGUIToModel(cefTextBox.Text);

                    mbIsRefresh = false;
                    InitDateSource();
                }
                Thread thread = new Thread(new ThreadStart(GetAllCreditLimitThread));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 检查风险敞口检查
        /// </summary>
        /// <returns></returns>
        private bool checkCEF()
        {
            // Rejects an empty value, a non-number, and anything outside the range greater than 0
            // and up to 100. For example, "0" and "100.5" fail, while "100" passes. Each rejection
            // shows its own message.
            bool flag = true;
            dxErrorProvider1.ClearErrors();
            if (string.IsNullOrEmpty(cefTextBox.Text))
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", NotEmptyMsg);
                flag = false;
            }
            else
            {
                double num = 0;
                flag = double.TryParse(cefTextBox.Text, out num);
                if (!flag)
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", NotDoubleMsg);
                }
                else if (num.CompareTo(0.0) <= 0 || num.CompareTo(100.0) > 0)
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", NotZeroMsg);
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Marshals to the UI thread when needed, because GetOtherData calls it from a background
        /// thread.
        /// </summary>
        private void setCEFTextBox(string str)
        {
            if (this.InvokeRequired)
            {
                SetCEFText setText = setCEFTextBox;

                this.BeginInvoke(setText, new object[] { str });
            }
            else
            {
                this.cefTextBox.Text = CEFModelToGUI(str);
            }
        }
        public delegate void SetCEFText(string str);

        /// <summary>
        /// 停止加载模块
        /// </summary>
        public void Stop()
        {
            // Removes this processor from the topic. mIsSubTopic is not reset.
            StopMQ(mstrTopic);
            mbIsStart = false;
        }

        /// <summary>
        /// 取得格式化属性表
        /// </summary>
        /// <returns></returns>
        public Common.Format.Table.FormatPropertyTable GetFormatTable()
        {
            // Captures the same view and flash settings that GetParameter serializes, returned as
            // an object instead of XML.
            Common.Format.Table.FormatPropertyTable obj = new Common.Format.Table.FormatPropertyTable();
            FormatObject.GetPropertyTable(this.bandedGridView1, obj);
            FormatObject.GetPropertyFlash(mFlashColor, obj);
            return obj;
        }

        /// <summary>
        /// 设置格式化属性表
        /// </summary>
        /// <param name="obj"></param>
        public void SetFormatTable(Common.Format.Table.FormatPropertyTable obj)
        {
            FormatObject.SetPropertyTable(this.bandedGridView1, obj);
            FormatObject.SetPropertyFlash(mFlashColor, obj);
        }

        public void ProcessMessage( com.adaptiveMQ2.message.Message msg )
        {
            // Only message bodies whose field 3 contains "USER1" are parsed. Each one is applied
            // under mthisLock with mbIsRefresh briefly true, so only these changes trigger row
            // highlighting.
            String strCopy = msg.MessageBody.getString(3);
            if (strCopy.Contains("USER1"))
            {
                ATSFeedMessage msgObject = new ATSFeedMessage();
                msgObject.FromAniString(strCopy);
                try
                {
                    if (!String.IsNullOrEmpty(strCopy))
                    {

                        lock (mthisLock)
                        {
                            Console.WriteLine("Lock");
                            mbIsRefresh = true;
                            UpdateDataSource(msgObject);
                            mbIsRefresh = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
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
            if (topic == null)
            {
            }
            else
            {
                MQManager.GetInstance().UnsubScribe(topic, this);
            }
        }

        /// <summary>
        /// A null or empty topic is ignored, so InitTopic with an unset location still returns
        /// without subscribing.
        /// </summary>
        public void Subscribe(string topic)
        {
            if (topic == null)
            {
            }
            else if ("" != topic)
            {
                MQManager.GetInstance().SubScribe(topic, this);
            }
        }

        public void StopMQ(string topic)
        {
            try
            {
                // Exceptions from the MQ manager are swallowed, so Stop always marks the plugin as
                // stopped.
                MQManager.GetInstance().RemoveProcessor(topic, this);
            }
            catch { }
        }

        private void bandedGridView1MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left double-click on a data row opens details; negative handles such as group
            // rows are skipped. The "USER" lookup finds the "User" column because DataTable column
            // names match without case.
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 2))
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
                if ((hit.InRow) && (hit.RowHandle >= 0))
                {
                    DataRow row = bandedGridView1.GetDataRow(hit.RowHandle);
                    string id = row["ID"] as string;
                    string user = row["USER"] as string;
                    string counterParty = row["CounterParty"] as string;
                    if (!String.IsNullOrEmpty(id))
                    {
                        ATSFeedMessage returnInfo1 = Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit.CollateralLimitMonitorServer.GetCollateralLimitDetailByIdAndCpty1(new string[] { id, user});
                        string xml = returnInfo1.ToXML();
                        string code = returnInfo1.GetHeaderField("Code").GetFieldValue();
                        
                        // A non-"0000" reply shows the code in an error box and opens no window.
                        if (!code.Equals("0000"))
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(code);
                            return;
                        }
                        try
                        {
                            IList ialInformarion = DSKHelper.ATSFeedMessageToObject(returnInfo1, typeof(CreditLimitMonitorDetail));
                            CreditLimitMonitorDetailGUI detail = new CreditLimitMonitorDetailGUI(ialInformarion, new String[]{ id,user});
                            detail.Show();
                        }
                        catch(Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 创建对象数据
        /// </summary>
        /// <returns></returns>
        private IList CreateData()
        {
            //对象列表
            IList list = new ArrayList();
            Random rd = new Random();
            for (int i = 0; i < 5; i++)
            {
                CreditLimitMonitorDetail ialInfor = new CreditLimitMonitorDetail();
                if (i % 2 == 0)
                {
                    ialInfor.CounterParty = "示例银行 示例甲行";
                }
                else
                {
                    ialInfor.CounterParty = "示例银行 示例乙行";
                }
                ialInfor.CurrencyPair = "CNY/USD";
                int day = rd.Next(365);
                ialInfor.MaturityDate = DateTime.Now.AddDays(day).ToShortDateString();
                ialInfor.RemainingDays = day.ToString();
                ialInfor.IsMarginFree = "否";
                ialInfor.DealId = rd.Next().ToString();
                ialInfor.Amount1 = rd.Next().ToString();
                ialInfor.Amount2 = rd.Next().ToString();
                list.Add(ialInfor);
            }
            return list;
        }

        /// <summary>
        /// Builds the text and color for the UseLimit progress bar. An unparsable or negative value
        /// shows "#DIV/0" and is treated as 200, so it reaches mfMax whenever mfMax is at most 200.
        /// Zero shows "0%", and 85.5 shows "85.50%". The "%" appended first remains only when the
        /// sender is not a progress bar.
        /// </summary>
        private void RepositoryItemProgressBarCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            RepositoryItemBaseProgressBar progress = sender as RepositoryItemBaseProgressBar;
            e.DisplayText += "%";
            if (progress == null) return;

            double result = 0;
            bool flag = double.TryParse(e.Value.ToString(), out result);
            if (!flag)
            {
                result = 200;
                e.DisplayText = "#DIV/0";
            }
            else
            {
                if (result < 0)
                {
                    result = 200;
                    e.DisplayText = "#DIV/0";
                }
                else if (result.Equals(0))
                {
                    e.DisplayText = "0%";
                }
                else
                {
                    e.DisplayText = string.Format("{0:N2}", result) + "%";
                }
            }

            // The maximum check comes first, so a value that reaches both thresholds is red. For
            // example, with mfWatning 80 and mfMax 100, a value of 85 is yellow and 120 is red.
            if (result >= mfMax)
            {
                progress.StartColor = mMaxColor;
                progress.EndColor = mMaxColor;
            }
            else if (result >= mfWatning)
            {
                progress.StartColor = mWarningColor;
                progress.EndColor = mWarningColor;
            }
            else
            {
                progress.StartColor = System.Drawing.Color.Blue;
                progress.EndColor = System.Drawing.Color.Blue;
            }
        }

        //刷新事件
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same reload as RefreshPlugin, but with no two-second throttle and no change to
            // mbIsRefresh.
            lock (mthisLock)
            {
                InitDateSource();
                InitWebService();
            }
        }

        /// <summary>
        /// ID为-1的行, 金额列显示为空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Applies only to the five Double amount columns. A row whose ID is "-1" shows these
            // cells blank, and a zero value shows "0" instead of N2's "0.00". The display index is
            // checked against the table bounds before the row is read.
            if (e.Column.Equals(colAllocation) || e.Column.Equals(colPrincipalAmount) || e.Column.Equals(colImpactAmount) || e.Column.Equals(colPreSettlementAmount) || e.Column.Equals(colremainMargin))
            {
                if (e.CellValue != null)
                {
                    int dsIdx = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
                    if (mDataTable != null && dsIdx >= 0 && dsIdx < mDataTable.Rows.Count)
                    {
                        if ("-1".Equals(mDataTable.Rows[dsIdx]["ID"].ToString()))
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

        /// <summary>
        /// Each pair of texts for InfoMsgBox, with English first and Chinese second.
        /// </summary>
        private static readonly string[] refreshTip = { "Refresh rate too fast,Please Wait 2 Seconds", "刷新速度过快，请等候2秒" };
        private static readonly string[] NotDoubleMsg = { "Not String", "不能为字符串" };
        private static readonly string[] NotEmptyMsg = { "Not Empty", "不能为空" };
        private static readonly string[] NotZeroMsg = { "Credit Expossure Factor value must be 0.0 to 100.0 ", "风险敞口因子 必须在0.0到100.0之间" };

        /// <summary>
        /// Previous and current main window state, both starting as Normal until the first resize.
        /// </summary>
        public class FormState
        {
            public FormWindowState oldWinState = FormWindowState.Normal;
            public FormWindowState currWinState = FormWindowState.Normal;
        }

        /// <summary>
        /// Delegate types passed to BeginInvoke so worker-thread calls run on the UI thread.
        /// </summary>
        public delegate void ColorChangeDel(int ci);
        public delegate void DelegateControl(Control plugin);
        public delegate void DelegateForm(Form from);
        public delegate void Refersh();
         
    }
}
