/*
 * Shows settlement limit records in a DevExpress grid and keeps them current from the message
 * queue. Load runs initData, which sets up flash settings, builds a DataTable keyed on ID plus
 * CounterParty, and subscribes to a topic built from the location parameter. It also starts a
 * background thread that reads the warning and maximum thresholds and the customer list, and then
 * fetches every limit. The initial fetch and each queued message both go through UpdateDataSource
 * under m_thisLock, which deletes, adds or updates rows by that key. Changed rows are painted in
 * the flash colour for one interval, and the UsedLimit progress bar is coloured against the
 * thresholds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Format;
using Brivalin.Common.Format.Table;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using Brivalin.Quariro.Utilities.Administrator.Setup;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit.Objects;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Ats.Message;
using Ats.Pingo.DataManager.StaticData.Customer;
using Ats.Pingo.RiskManager.LimitMonitor.SettlementLimit;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brivalin.Frame.Language;
using Brivalin.Frame.Module;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors.Repository;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit
{
    /// <summary>
    /// Plugin control for the settlement limit view. It takes format settings through
    /// FormatListener and receives messages from the subscribed topic through IMessageProcessor.
    /// </summary>
    public class SettlementLimitGUI : IPluginDevImpl, FormatListener, IMessageProcessor
    {
        /// <summary>
        /// Grid row handles still being painted in the flash colour. DataTable_RowChanged adds to
        /// the end, and ColorChangeThread removes from the front, one per interval. A handle queued
        /// twice stays highlighted until both entries are removed.
        /// </summary>
        private List<int> m_rowHandlelist = new List<int>();
        private string m_strTopic = ""; //MQ的TopicName
        /// <summary>
        /// Serialises UpdateDataSource between the initial-load thread and the message callback, so
        /// the two never edit m_DataTable at the same time.
        /// </summary>
        private readonly object m_thisLock = new object();
        /// <summary>
        /// Set after the first subscription, so a later InitTopic call does not subscribe again.
        /// </summary>
        private bool m_IsSubTopic = false;

        private FormatObject m_FormatObject = null;
        /// <summary>
        /// Its Color is the fore colour for flashing rows, and its FlashInterval is the delay in
        /// milliseconds before ColorChangeThread repaints a row. SetFormatTable can change both.
        /// </summary>
        private FlashColor m_FlashColor = null;
        /// <summary>
        /// Rebuilt by InitDataSource on load and on every refresh. The grid is bound to whichever
        /// instance is current.
        /// </summary>
        private System.Data.DataTable m_DataTable = null;
        /// <summary>
        /// Warning and maximum thresholds in percent. They are compared with the UsedLimit value,
        /// and GetSetUp overwrites them from server setup fractions.
        /// </summary>
        private int m_fWatning = 80;
        private int m_fMax = 100;
        /// <summary>
        /// Bar colours used at or above m_fWatning and at or above m_fMax. Values below both get
        /// DodgerBlue.
        /// </summary>
        private Color m_WarningColor = Color.Yellow;
        private Color m_MaxColor = Color.Red;
        private IList<LimitRecord> ltDataSource = new List<LimitRecord>();
        private List<String> customers = new List<string>();

        /// <summary>
        /// Export file name used by SaveAs when no module is registered for this instance.
        /// </summary>
        private LanguageObject loSaveAs = new LanguageObject("SettlementLimit", "清算额度监控");

        /// <summary>
        /// Only lays out the control here. Loading data and subscribing wait until the Load event.
        /// </summary>
        public SettlementLimitGUI()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;

            Load += SettlementLimitGUI_Load;
        }

        void SettlementLimitGUI_Load(object sender, EventArgs e)
        {
            initData();
        }

        //初始化
        private void initData()
        {
            InitFlashColor();
            InitDataSource();
            InitWebService();
            InitTopic();
        }

        //初始化Datasource
        private void InitDataSource()
        {
            // On refresh the previous table is cleared and disposed before a replacement is built.
            // Because the old instance is gone, its event handlers no longer fire.
            if (m_DataTable != null)
            {
                m_DataTable.Clear();
                m_DataTable.Dispose();
                m_DataTable = null;
            }

            m_DataTable = new System.Data.DataTable("SettlementLimit");
            //添加columns
            m_DataTable.Columns.Add("ID");
            m_DataTable.Columns.Add("CounterParty");
            m_DataTable.Columns.Add("CounterPartyMode");
            m_DataTable.Columns.Add("Folder");
            m_DataTable.Columns.Add("LimitCoverage");
            m_DataTable.Columns.Add("Currency");
            m_DataTable.Columns.Add("AllocatedAmount");
            m_DataTable.Columns.Add("UsedAmount");
            m_DataTable.Columns.Add("RemainingMargin");
            m_DataTable.Columns.Add("UsedLimit");

            // The composite key makes Rows.Find take the values as { ID, CounterParty } in that
            // order. The same ID may therefore appear once for each counterparty, and adding a
            // duplicate pair throws.
            System.Data.DataColumn[] PKColumns = new System.Data.DataColumn[2];
            PKColumns[0] = m_DataTable.Columns["ID"];
            PKColumns[1] = m_DataTable.Columns["CounterParty"];
            m_DataTable.PrimaryKey = PKColumns;

            // Binds the grid by column name. The grid columns' FieldName values in
            // InitializeComponent must match these names.
            gridControl1.DataSource = m_DataTable;

            gridControl1.RefreshDataSource();

            // Handlers are attached after binding, so building the empty table does not trigger
            // any flashing.
            m_DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(DataTable_RowChanged);

            m_DataTable.TableNewRow += new System.Data.DataTableNewRowEventHandler(DataTable_TableNewRow);

        }

        private void InitTopic()
        {
            //订阅主题名称
            string strTopic = "ATS." + LocalParams.LOCATION_PARAM + ".SETTLEMENTLIMIT.CHANGED";

            Console.WriteLine("Settlement Limit MQ topic:" + strTopic);
            m_strTopic = strTopic;

            // Guarded so that repeated initialisation keeps a single subscription.
            if (false == m_IsSubTopic)
            {
                Subscribe(m_strTopic);
                m_IsSubTopic = true;
            }
        }

        private void InitFlashColor()
        {
            m_FormatObject = new FormatObject();
            m_FlashColor = new FlashColor();

            m_FormatObject.AddFormatListener(this);

            // The defaults are a red flash held for 1000 ms. Format settings can replace them
            // later through SetFormatTable.
            m_FlashColor.Color = Color.Red;
            m_FlashColor.FlashInterval = 1000; //刷新时间的间隔
            m_FlashColor.UseFlashColor = true;
        }

        //初始化WebServoce
        private void InitWebService()
        {
            //创建线程对象,运行得到的结果
            Thread t = new Thread(GetSetUp);
            t.IsBackground = true;

            t.Start();
        }


        /// <summary>
        /// Runs on the background thread. It reads thresholds, then customers, then starts the full
        /// limit load. The settings are read first so the progress bar colours them correctly when
        /// rows arrive.
        /// </summary>
        private void GetSetUp()
        {
            try
            {
                ATSFeedMessage er = SetupServer.Select();
                String statusCode = er.GetHeaderField("Code").GetFieldValue();
                // "0000" is the only header code this method treats as success. Any other code
                // keeps the current thresholds.
                if (statusCode.Equals("0000"))
                {
                    while (er.NextComponent() != null)
                    {
                        IField field = null;
                        while ((field = er.Next()) != null)
                        {
                            if (field.GetFieldName().Equals("NEAREXCESS"))
                            {
                                try
                                {
                                    // Setup values are fractions scaled to percent and truncated.
                                    // For example, "0.8" becomes 80 and "1.2" becomes 120. A value
                                    // that fails to parse falls back to that field's default.
                                    m_fWatning = (int)(float.Parse(field.GetFieldValue()) * 100);
                                }
                                catch (Exception)
                                {
                                    m_fWatning = 80;
                                }
                            }
                            else if (field.GetFieldName().Equals("SMALLEXCESS"))
                            {
                                try
                                {
                                    m_fMax = (int)(float.Parse(field.GetFieldValue()) * 100);
                                }
                                catch (Exception)
                                {
                                    m_fMax = 100;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                m_fWatning = 80;
                m_fMax = 100;
            }
            //获取客户列表
            try
            {
                ATSFeedMessage amsg = CustomerServer.Select_Cache();
                String statusCode = amsg.GetHeaderField("Code").GetFieldValue();
                if (statusCode.Equals("0000"))
                {
                    IField field = null;
                    MessageComponent lmc = null;
                    // The cursor is reset before each loop, and First() restarts the field scan
                    // for every component, so all SHORTNAME fields are collected.
                    amsg.FirstComponent();
                    while ((lmc = amsg.NextComponent()) != null)
                    {
                        amsg.First();
                        while ((field = amsg.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                customers.Add(field.GetFieldValue());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            //创建线程对象,运行得到的结果
            Thread t = new Thread(GetAllSettlementLimitThread);
            t.IsBackground = true;

            t.Start();
        }

        private void GetAllSettlementLimitThread()
        {
            try
            {
                // Passing null requests every settlement limit. The table update runs under
                // m_thisLock because a queued message may arrive at the same time.
                ATSFeedMessage amsg = SettlementLimitMonitorServer.GetAllSettlementLimit(null);
                lock (m_thisLock)
                {
                    UpdateDataSource(amsg);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        //database-->DataTable
        private void UpdateDataSource(ATSFeedMessage strXml)
        {
            String code = strXml.GetHeaderField("Code").GetFieldValue();

            // A message with a non-success code changes nothing.
            if (strXml.GetHeaderField("Code").GetFieldValue() != "0000")
            {
                return;
            }

            //根据过滤条件进行数据过滤
            String source = strXml.GetHeaderSource();
            String action = "";
            if (source == "MQ")
            {
                action = strXml.GetHeaderField("Action").GetFieldValue();
                //权限过滤
                AuthorisedConstants sourceConstants = AuthorisedConstants.Instance();
                String tableParam = LocalParams.PLUGINS_PARAM.ToXML();
                String filterSAA = sourceConstants.PerCondition("SLMonitor", "SLMonitor.Filter");
                AuthorisedFilterHandler afh = AuthorisedFilterHandler.Instance();
                // Queued messages the user is not authorised for under the SLMonitor filter are
                // dropped before any row is touched.
                if (!afh.IsAuthorised(strXml.ToXML(), filterSAA, "//" + "SETTLEMENTLIMIT "))
                {
                    return;
                }
            }

            // A DELETE removes only rows whose { Id, CustomerShortnameCoverage } pair already
            // exists, and unknown pairs are ignored. No grid refresh or best fit follows a delete.
            if (action.Equals("DELETE", StringComparison.CurrentCultureIgnoreCase))
            {
                IList<LimitRecord> slms = DSKHelper.ATSFeedMessageToObject<LimitRecord>(strXml);
                if (slms != null && slms.Count > 0)
                {
                    foreach (LimitRecord slm in slms)
                    {
                        if (FindRecord(slm.Id, slm.CustomerShortnameCoverage))
                        {
                            DeleteRow(FindRecordValue(slm.Id, slm.CustomerShortnameCoverage));
                        }
                    }
                }
            }
            else
            {
                IList<LimitRecord> records = null;
                records = DSKHelper.ATSFeedMessageToObject<LimitRecord>(strXml);
                if (records == null || records.Count == 0)
                {
                    return;
                }

                // Sorting uses LimitRecord's own comparison, so new rows are appended in that
                // order.
                if (records.Count > 1)
                {
                    ((List<LimitRecord>)records).Sort();
                }

                foreach (LimitRecord slm in records)
                {
                    UpdateTable(slm);
                }

                // Both calls marshal to the UI thread if needed. RefreshDataSource posts without
                // waiting, while gridviewBestFit waits for the resize to finish.
                RefreshDataSource();

                gridviewBestFit();

            }

        }
        //根据ID判断添加行or修改当前行
        private void UpdateTable(LimitRecord settlementLimit)
        {
            System.Data.DataRow dataRow = null;

            if (!String.IsNullOrEmpty(settlementLimit.Id))
            {
                if (!FindRecord(settlementLimit.Id, settlementLimit.CustomerShortnameCoverage))
                {
                    AddNewRow(settlementLimit);
                }
                else
                {
                    dataRow = FindRecordValue(settlementLimit.Id, settlementLimit.CustomerShortnameCoverage);
                    if (dataRow != null)
                    {
                        UpdateRow(dataRow, settlementLimit);
                    }
                }
            }

        }

        //添加新行数据
        private void AddNewRow(LimitRecord record)
        {

            System.Data.DataRow row1 = this.m_DataTable.NewRow();

            row1["ID"] = record.Id;
            row1["CounterParty"] = record.CustomerShortnameCoverage;
            row1["CounterPartyMode"] = record.RefmodeCustomer;
            row1["Folder"] = record.FolderShortnameCoverage;
            row1["LimitCoverage"] = record.SettlementlimitcoverageSn;
            row1["Currency"] = record.CurrencyShortname;
            row1["AllocatedAmount"] = record.Allocatedamount;
            row1["UsedAmount"] = record.Usedamount;
            row1["RemainingMargin"] = record.RemainingMargin;
            row1["UsedLimit"] = record.UsedLimit;

            try
            {
                // A key already present makes Rows.Add throw. The error is written to the console
                // and the row is not added.
                m_DataTable.Rows.Add(row1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        //在已有行更新数据
        private void UpdateRow(System.Data.DataRow row, LimitRecord record)
        {
            // Skipping identical records means no RowChanged event is raised, so unchanged rows do
            // not flash.
            if (!ISEquals(row, record))
            {
                row["ID"] = record.Id;
                row["CounterParty"] = record.CustomerShortnameCoverage;
                row["CounterPartyMode"] = record.RefmodeCustomer;
                row["Folder"] = record.FolderShortnameCoverage;
                row["LimitCoverage"] = record.SettlementlimitcoverageSn;
                row["Currency"] = record.CurrencyShortname;
                row["AllocatedAmount"] = record.Allocatedamount;
                row["UsedAmount"] = record.Usedamount;
                row["RemainingMargin"] = record.RemainingMargin;
                row["UsedLimit"] = record.UsedLimit;
            }
        }

        /// <summary>
        /// Returns true only when all nine columns other than the key match the record. ID and
        /// CounterParty are not compared because the row was found by them.
        /// </summary>
        private bool ISEquals(System.Data.DataRow row, LimitRecord record)
        {
            if (
                record.CustomerShortnameCoverage.Equals(row["CounterParty"]) &&
                record.RefmodeCustomer.Equals(row["CounterPartyMode"]) &&
                record.FolderShortnameCoverage.Equals(row["Folder"]) &&
                record.SettlementlimitcoverageSn.Equals(row["LimitCoverage"]) &&
                record.CurrencyShortname.Equals(row["Currency"]) &&
                record.Allocatedamount.Equals(row["AllocatedAmount"]) &&
                record.Usedamount.Equals(row["UsedAmount"])
                && record.RemainingMargin.Equals(row["RemainingMargin"])
                && record.UsedLimit.Equals(row["UsedLimit"])
                )
            {
                return true;
            }
            return false;
        }

        //通过ID判断是否存在行
        private System.Data.DataRow FindRecordValue(String keys, String CounterParty)
        {
            // Returns null when no row has this { ID, CounterParty } pair.
            return m_DataTable.Rows.Find(new object[] { keys, CounterParty });
        }

        //通过ID判断是否存在行
        private bool FindRecord(String key, String CounterParty)
        {
            System.Data.DataRow findRow = m_DataTable.Rows.Find(new object[] { key, CounterParty });
            if (findRow == null)
            {
                return false;
            }
            return true;
        }

        //删除数据
        private void DeleteRow(System.Data.DataRow row)
        {
            m_DataTable.Rows.Remove(row);
        }

        //刷新界面数据
        private void RefreshDataSource()
        {
            // Called from background threads, so it reposts itself onto the UI thread with
            // BeginInvoke and returns without waiting.
            if (InvokeRequired)
            {
                Simple del = RefreshDataSource;
                BeginInvoke(del);
            }
            else
            {
                gridControl1.RefreshDataSource();
            }
        }

        //刷新界面数据
        private void RefershControl()
        {
            if (InvokeRequired)
            {
                Simple del = RefershControl;
                BeginInvoke(del);
            }
            else
            {
                gridControl1.Refresh();
            }
        }

        //订阅MQ
        public void Subscribe(String topic)
        {
            if (topic == null)
            {
                return;
            }

            // A null or empty topic is ignored, so nothing is registered with MQManager.
            if (!"".Equals(topic))
            {
                MQManager.GetInstance().SubScribe(topic, this);
            }
        }

        /// <summary>
        /// RowChanged事件, 有新数据时改变颜色
        /// </summary>
        private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            try
            {
                // Maps the table row to a grid handle by position. A negative handle means the row
                // has no visible grid row, so nothing flashes.
                System.Data.DataTable table = sender as System.Data.DataTable;
                int index = table.Rows.IndexOf(e.Row);
                int rowHandle = gridView1.GetRowHandle(index);
                if (rowHandle < 0) return;
                //get the datasource's rowhandle value
                lock (((System.Collections.ICollection)m_rowHandlelist).SyncRoot)
                {
                    m_rowHandlelist.Add(rowHandle);
                }
                if (InvokeRequired)
                {
                    ColorChangeDel del = ColorChange;
                    BeginInvoke(del, rowHandle);
                }
                else
                {
                    ColorChange(rowHandle);
                }

                //刷新Control
                RefershControl();

                //创建线程对象,运行得到的结果
                Thread t = new Thread(ColorChangeThread);
                t.IsBackground = true;

                t.Start();
            }
            catch (Exception)
            {

            }
        }

        //线程颜色切换
        private void ColorChangeThread()
        {
            try
            {
                // Waits one flash interval, 1000 ms by default, before taking the oldest queued
                // handle.
                Thread.Sleep((int)m_FlashColor.FlashInterval);

                // Takes the handle at the front, which is the earliest change still flashing. Any
                // exception, such as an empty list, is swallowed.
                int rowHandle = m_rowHandlelist[0];
                lock (((System.Collections.ICollection)m_rowHandlelist).SyncRoot)
                {
                    m_rowHandlelist.RemoveAt(0);
                }

                if (InvokeRequired)
                {
                    ColorChangeDel del = ColorChange;
                    BeginInvoke(del, rowHandle);
                }
                else
                {
                    ColorChange(rowHandle);
                }
            }
            catch (Exception)
            {

            }

        }

        //颜色切换
        public delegate void ColorChangeDel(int ci);
        /// <summary>
        /// Repainting the row makes the grid raise RowStyle again, which re-checks whether the
        /// handle is still queued.
        /// </summary>
        private void ColorChange(int ci)
        {
            gridView1.RefreshRow(ci);
        }


        private void DataTable_TableNewRow(object sender, System.Data.DataTableNewRowEventArgs e)
        {

        }


        #region format listener methods

        /// <seealso cref="FormatListener.SetFormatTable(FormatPropertyTable)"/>
        FormatPropertyTable FormatListener.GetFormatTable()
        {
            // Collects the grid's layout and the flash settings into a single property table for
            // the format framework.
            FormatPropertyTable pat = new FormatPropertyTable();

            FormatObject.GetPropertyTable(gridView1, pat);
            FormatObject.GetPropertyFlash(m_FlashColor, pat);

            return pat;
        }

        /// <seealso cref="FormatListener.SetFormatTable(FormatPropertyTable)"/>
        void FormatListener.SetFormatTable(FormatPropertyTable obj)
        {
            // Applies saved grid and flash settings. A new FlashInterval affects timer threads
            // started afterwards.
            FormatObject.SetPropertyTable(gridView1, obj);
            FormatObject.SetPropertyFlash(m_FlashColor, obj);
        }

        #endregion

        #region event handler

        void IMessageProcessor.OnEvent(int nCode)
        {

        }
        void IMessageProcessor.ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            // The feed text is field 3 of the message record. It is parsed into an ATSFeedMessage
            // before the empty check.
            string content = ((com.adaptiveMQ2.message.MessageRecord)msg.MessageBody).getString(3);

            ATSFeedMessage receiveMsg = new ATSFeedMessage();
            receiveMsg.FromAniString(content);
            try
            {
                if (!String.IsNullOrEmpty(content))
                {
                    // Takes the same lock as the initial load, so a queued update waits until a
                    // full load has finished applying.
                    lock (m_thisLock)
                    {
                        Console.WriteLine("Lock");
                        UpdateDataSource(receiveMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        #endregion

        #region 刷新

        /// <summary>
        /// 该方法用于Grid的自适应宽度
        /// </summary>
        private void gridviewBestFit()
        {
            // Uses Invoke rather than BeginInvoke, so the calling thread, which still holds
            // m_thisLock, waits until every column is resized.
            if (InvokeRequired)
            {
                Simple del = gridviewBestFit;
                Invoke(del);
            }
            else
            {
                foreach (GridColumn gc in gridView1.Columns)
                {
                    gc.BestFit();
                }
            }
        }

        #endregion

        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                // Overrides the fore colour only while some handle is queued. When the list is
                // empty, the row keeps whatever appearance the grid gives it.
                lock (((System.Collections.ICollection)m_rowHandlelist).SyncRoot)
                {
                    if (m_rowHandlelist.Count > 0)
                    {
                        if (m_rowHandlelist.Contains(e.RowHandle))
                        {
                            e.Appearance.ForeColor = m_FlashColor.Color;
                        }
                        else
                        {
                            e.Appearance.ForeColor = gridView1.Appearance.Row.ForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Colours the UsedLimit bar from its text. With the default thresholds of 80 and 100, "85"
        /// turns yellow, "120" turns red, and "40" turns DodgerBlue.
        /// </summary>
        private void repositoryItemProgressBar1_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            RepositoryItemBaseProgressBar item = sender as RepositoryItemBaseProgressBar;
            //add "%"
            e.DisplayText += "%";
            if (item == null)
            {
                return;
            }
            string str = e.Value as string;
            double val = 0;
            if (!string.IsNullOrEmpty(str))
            {
                // An empty value keeps val at 0, so the bar is blue.
                if (str.Equals("0"))
                {
                    val = 0;
                }
                else if (!double.TryParse(e.Value as string, out val))
                {
                    // An unparsable value is treated as 200, which is at or above the default
                    // maximum, so the bar shows red with the "#DIV/0" text.
                    val = 200;
                    e.DisplayText = "#DIV/0";
                }
            }
            if (val >= m_fMax)
            {
                item.StartColor = m_MaxColor;
                item.EndColor = m_MaxColor;
            }
            else if (val >= m_fWatning)
            {
                item.StartColor = m_WarningColor;
                item.EndColor = m_WarningColor;
            }
            else
            {
                item.StartColor = Color.DodgerBlue;
                item.EndColor = Color.DodgerBlue;
            }

        }

        /// <summary>
        /// Parameterless delegate used to repost refresh and best-fit calls onto the UI thread.
        /// </summary>
        public delegate void Simple();

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left double-click on a data row opens the detail view. Group rows and other
            // negative handles are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 2)
            {
                GridHitInfo downhit = gridView1.CalcHitInfo(new Point(e.X, e.Y));
                if (downhit.InRow && downhit.RowHandle >= 0)
                {
                    System.Data.DataRow row = (gridView1).GetDataRow(downhit.RowHandle);
                    String id = row["ID"] as String;
                    String counterParty = row["CounterParty"] as String;
                    if (!String.IsNullOrEmpty(id))
                    {
                        // This server call runs on the UI thread and blocks it until the usage
                        // data arrives.
                        ATSFeedMessage amsg = SettlementLimitMonitorServer.GetSettlementLimitUesdByIdAndCpty(new string[] { id, counterParty });

                        String statusCode = amsg.GetHeaderField("Code").GetFieldValue();

                        if (!statusCode.Equals("0000"))
                        {
                            MsgBox.ErrorMsgBox(statusCode);
                            return;
                        }
                        else
                        {
                            try
                            {
                                IList<LimitRecord> records = DSKHelper.ATSFeedMessageToObject<LimitRecord>(amsg);
                                // The detail window gets the current thresholds, so it uses the
                                // same warning and maximum levels as this grid.
                                SettlementLimitDateGUI slG = new SettlementLimitDateGUI(records, m_fWatning, m_fMax, new string[] { id, counterParty });
                                slG.Show();
                            }
                            catch (Exception ex)
                            {
                                MsgBox.ErrorMsgBox(ex.Message);
                            }
                        }

                    }
                }
            }
        }

        #region save as

        /// <summary>
        /// The export file is named after the module's display name, or after loSaveAs when no
        /// module is registered for this control.
        /// </summary>
        public override void SaveAs()
        {
            base.SaveAs();

            ModuleObject module = ModuleManager.GetByInstance(this);
            if (module != null)
            {
                FileUtils.ExportExcel(module.DisplayName, gridView1);
            }
            else
            {
                FileUtils.ExportExcel(loSaveAs.DisplayCaption, gridView1);  
            }
        }
        #endregion

        public override void Copy()
        {
            base.Copy();
            this.gridView1.CopyToClipboard();
        }

        //最后一次刷新插件的时间
        DateTime lastRefreshPlugin = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));
        //刷新对象
        object refreshLock = new object();
        //刷新
        private static readonly string[] refreshTip =
{
 "Refresh rate too fast,Please Wait 2 Seconds",
 "刷新速度过快，请等候2秒"
};
        /// <summary>
        /// Throttled so that a new reload starts only when more than 2 seconds have passed since
        /// the last one. Otherwise a bilingual warning is shown.
        /// </summary>
        public override void RefreshPlugin()
        {

            DateTime currentTime = DateTime.Now;
            TimeSpan timeSpan = currentTime - lastRefreshPlugin;
            //按秒刷新
            if (timeSpan.TotalSeconds > 2)
            {
                lock (refreshLock)
                {
                    // Rebuilds and rebinds the table, then repeats the threshold, customer and
                    // full-limit load. The subscription stays in place because m_IsSubTopic is
                    // already set.
                    this.InitDataSource();
                    this.InitWebService();
                    lastRefreshPlugin = DateTime.Now;
                }
                lastRefreshPlugin = currentTime;
            }
            else
            {
                //Refresh rate too fast,Please Wait 2 Seconds
                MsgBox.WarnMsgBox("Info", SettlementLimitGUI.refreshTip);
            }

            base.RefreshPlugin();
        }

        #region designer

        /// <summary>
        /// Holds designer components so Dispose can release them.
        /// </summary>
        private IContainer components = null;
        private GridControl gridControl1;
        private GridView gridView2;
        private GridView gridView1;
        private GridColumn colID;
        private GridColumn colCounterParty;
        private GridColumn colCounterPartyMode;
        private GridColumn colFolder;
        private GridColumn colLimitCoverage;
        private GridColumn colCurrency;
        private GridColumn colAllocatedAmount;
        private GridColumn colUsedAmount;
        private GridColumn colRemainingMargin;
        private GridColumn colUsedLimit;
        private RepositoryItemProgressBar repositoryItemProgressBar1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with ten read-only columns bound by FieldName to the DataTable columns.
        /// UsedLimit is drawn with the progress bar whose CustomDisplayText handler sets its
        /// colour. The amount columns show N4 formatting, and the MouseDown and RowStyle handlers
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettlementLimitGUI));
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.colID = new GridColumn();
            this.colCounterParty = new GridColumn();
            this.colCounterPartyMode = new GridColumn();
            this.colFolder = new GridColumn();
            this.colLimitCoverage = new GridColumn();
            this.colCurrency = new GridColumn();
            this.colAllocatedAmount = new GridColumn();
            this.colUsedAmount = new GridColumn();
            this.colRemainingMargin = new GridColumn();
            this.colUsedLimit = new GridColumn();
            this.repositoryItemProgressBar1 = new RepositoryItemProgressBar();
            this.gridView2 = new GridView();
            ((ISupportInitialize)this.gridControl1).BeginInit();
            ((ISupportInitialize)this.gridView1).BeginInit();
            ((ISupportInitialize)this.repositoryItemProgressBar1).BeginInit();
            ((ISupportInitialize)this.gridView2).BeginInit();
            this.SuspendLayout();
            //
            // gridControl1
            //
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemProgressBar1 });
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1, this.gridView2 });
            //
            // gridView1
            //
            this.gridView1.Columns.AddRange(new GridColumn[] {
                this.colID,
                this.colCounterParty,
                this.colCounterPartyMode,
                this.colFolder,
                this.colLimitCoverage,
                this.colCurrency,
                this.colAllocatedAmount,
                this.colUsedAmount,
                this.colRemainingMargin,
                this.colUsedLimit});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.MouseDown += new MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.RowStyle += new RowStyleEventHandler(this.gridView1_RowStyle);
            //
            // colID
            //
            this.colID.AppearanceCell.Options.UseTextOptions = true;
            this.colID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colID.AppearanceHeader.Options.UseTextOptions = true;
            this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            //
            // colCounterParty
            //
            this.colCounterParty.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterParty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterParty.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterParty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterParty, "colCounterParty");
            this.colCounterParty.FieldName = "CounterParty";
            this.colCounterParty.Name = "colCounterParty";
            this.colCounterParty.OptionsColumn.AllowEdit = false;
            //
            // colCounterPartyMode
            //
            this.colCounterPartyMode.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterPartyMode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterPartyMode.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterPartyMode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterPartyMode, "colCounterPartyMode");
            this.colCounterPartyMode.FieldName = "CounterPartyMode";
            this.colCounterPartyMode.Name = "colCounterPartyMode";
            this.colCounterPartyMode.OptionsColumn.AllowEdit = false;
            //
            // colFolder
            //
            this.colFolder.AppearanceCell.Options.UseTextOptions = true;
            this.colFolder.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFolder.AppearanceHeader.Options.UseTextOptions = true;
            this.colFolder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFolder, "colFolder");
            this.colFolder.FieldName = "Folder";
            this.colFolder.Name = "colFolder";
            this.colFolder.OptionsColumn.AllowEdit = false;
            //
            // colLimitCoverage
            //
            this.colLimitCoverage.AppearanceCell.Options.UseTextOptions = true;
            this.colLimitCoverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colLimitCoverage.AppearanceHeader.Options.UseTextOptions = true;
            this.colLimitCoverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLimitCoverage, "colLimitCoverage");
            this.colLimitCoverage.FieldName = "LimitCoverage";
            this.colLimitCoverage.Name = "colLimitCoverage";
            this.colLimitCoverage.OptionsColumn.AllowEdit = false;
            //
            // colCurrency
            //
            this.colCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrency, "colCurrency");
            this.colCurrency.FieldName = "Currency";
            this.colCurrency.Name = "colCurrency";
            this.colCurrency.OptionsColumn.AllowEdit = false;
            //
            // colAllocatedAmount
            //
            this.colAllocatedAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colAllocatedAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAllocatedAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colAllocatedAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAllocatedAmount, "colAllocatedAmount");
            this.colAllocatedAmount.DisplayFormat.FormatString = "N4";
            this.colAllocatedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAllocatedAmount.FieldName = "AllocatedAmount";
            this.colAllocatedAmount.Name = "colAllocatedAmount";
            this.colAllocatedAmount.OptionsColumn.AllowEdit = false;
            //
            // colUsedAmount
            //
            this.colUsedAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colUsedAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colUsedAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colUsedAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUsedAmount, "colUsedAmount");
            this.colUsedAmount.FieldName = "UsedAmount";
            this.colUsedAmount.Name = "colUsedAmount";
            this.colUsedAmount.OptionsColumn.AllowEdit = false;
            //
            // colRemainingMargin
            //
            this.colRemainingMargin.AppearanceCell.Options.UseTextOptions = true;
            this.colRemainingMargin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRemainingMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemainingMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRemainingMargin, "colRemainingMargin");
            this.colRemainingMargin.DisplayFormat.FormatString = "N4";
            this.colRemainingMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colRemainingMargin.FieldName = "RemainingMargin";
            this.colRemainingMargin.Name = "colRemainingMargin";
            this.colRemainingMargin.OptionsColumn.AllowEdit = false;
            //
            // colUsedLimit
            //
            this.colUsedLimit.AppearanceCell.Options.UseTextOptions = true;
            this.colUsedLimit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colUsedLimit.AppearanceHeader.Options.UseTextOptions = true;
            this.colUsedLimit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUsedLimit, "colUsedLimit");
            this.colUsedLimit.ColumnEdit = this.repositoryItemProgressBar1;
            this.colUsedLimit.FieldName = "UsedLimit";
            this.colUsedLimit.Name = "colUsedLimit";
            this.colUsedLimit.OptionsColumn.AllowEdit = false;
            //
            // repositoryItemProgressBar1
            //
            this.repositoryItemProgressBar1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar1.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            this.repositoryItemProgressBar1.EndColor = Color.Blue;
            this.repositoryItemProgressBar1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.repositoryItemProgressBar1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.PercentView = false;
            this.repositoryItemProgressBar1.ProgressViewStyle = ProgressViewStyle.Broken;
            this.repositoryItemProgressBar1.ReadOnly = true;
            this.repositoryItemProgressBar1.ShowTitle = true;
            this.repositoryItemProgressBar1.StartColor = Color.Blue;
            this.repositoryItemProgressBar1.Step = 1;
            this.repositoryItemProgressBar1.UseParentBackground = true;
            this.repositoryItemProgressBar1.CustomDisplayText += new CustomDisplayTextEventHandler(this.repositoryItemProgressBar1_CustomDisplayText);
            //
            // gridView2
            //
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            //
            // SettlementLimitGUI
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SettlementLimitGUI";
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((ISupportInitialize)this.gridControl1).EndInit();
            ((ISupportInitialize)this.gridView1).EndInit();
            ((ISupportInitialize)this.repositoryItemProgressBar1).EndInit();
            ((ISupportInitialize)this.gridView2).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }



}
