/*
 * Edits the trading and pricing parameters of one group at one location. Three combo boxes pick
 * instrument groups for three pricing slots, a checked list sets instrument permissions, and an
 * input box holds the auto-trade amount. Setting Location1 refills the combo lists from
 * OrganizationDataSource, and SetInstrumentGroup then loads the stored parameters for GroupName
 * and Location1 into the editors and into a cache keyed by parameter key. The Parameters getter
 * reads the editors back into parameter objects, reusing cached ones and caching new ones, and
 * checkPricing rejects the same group in two boxes. Every editor write goes through a helper that
 * re-invokes itself on the UI thread when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections;
using Brivalin.Quariro.Utils.UI.Inputbox;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// Callers set GroupName and Location1 before SetInstrumentGroup, because the load query uses
    /// both and the combo lists depend on the location.
    /// </summary>
    public class TradingPricingSetupGUI : System.Windows.Forms.UserControl
    {

        #region 私有成员变量

        /// <summary>
        /// Short name of the group being edited; it is copied into each new parameter object that
        /// Parameters builds.
        /// </summary>
        private string groupName = String.Empty;

        /// <summary>
        /// Backing field for Location1; it is also copied into each new parameter object.
        /// </summary>
        private string location = String.Empty;

        #endregion
        
        #region
        
        /// <summary>
        /// Supplies the instrument-group list for a location and the stored parameters for a group
        /// and location.
        /// </summary>
        private OrganizationDataSource dataSource = new OrganizationDataSource();

        /// <summary>
        /// Cache of parameter objects by key. SetInstrumentGroup refills it from storage, and
        /// Parameters adds the objects it creates. A cached key is updated in place and always
        /// returned; an uncached key is returned only when its editor holds a value.
        /// </summary>
        private Dictionary<string, AtsgroupParameters> dicAtsGroupPar = new Dictionary<string, AtsgroupParameters>();
        #endregion

        #region
        /// <summary>
        /// Last instrument-group list fetched for the current location, shared by all three combo
        /// boxes.
        /// </summary>
        private IList<string> instrumentGroupLt = new List<string>();
        #endregion

        #region 代理

        /// <summary>
        /// Delegate shape used to re-invoke the list-binding helpers on the UI thread.
        /// </summary>
        public delegate void InstrumentGroupDel(IList<string> lt);

        /// <summary>
        /// Delegate shape used to re-invoke the single-value setters on the UI thread.
        /// </summary>
        public delegate void SimpleStr(string instrumentGroup);

        #endregion

        #region 构造函数

        public TradingPricingSetupGUI()
        {
            InitializeComponent();
        }

        #endregion

        #region public

        /// <summary>
        /// Plain accessor. Changing it triggers no reload, so call SetInstrumentGroup afterwards to
        /// show that group's values.
        /// </summary>
        public String GroupName
        {
            set { groupName = value; }
            get { return groupName; }
        }

        /// <summary>
        /// Null, empty or unchanged values are ignored, so assigning the same location twice does
        /// not refetch anything. A new value runs BindInstrumentGroup, which replaces all three
        /// drop-down lists.
        /// </summary>
        public String Location1
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    return;
                }
                if (value.Equals(location))
                {
                    return;
                }
                location = value;

                BindInstrumentGroup();
            }
            get
            {
                return location;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// checkPricing returns true when two filled group boxes share a value.
        /// </summary>
        private void btnUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (checkPricing())
            {
                MsgBox.InfoMsgBox("Warning", new string[] { "InstrumentGroup 不能重复", "InstrumentGroup 不能重复" });
            }
        }
        
        #endregion

        #region 方法

        /// <summary>
        /// Returns true when any two of the three non-blank group boxes hold the same text, and
        /// shows a warning before returning. Blank boxes never count as a clash. Example: rate
        /// panel A, standard monitor blank and rate parameter A gives true in the else branch. Rate
        /// panel A, standard monitor B and rate parameter B also gives true, because B joins the
        /// list before the last test.
        /// </summary>
        public bool checkPricing()
        {
            bool isSame = false;
            //校验牌价浏览是否与标样价格相同
            IList<String> ilStr = new List<String>();
            if (!String.IsNullOrEmpty(cbeRatePanel.Text.Trim()))
            {
                ilStr.Add(cbeRatePanel.Text);
            }
            // First test: standard monitor against rate panel. A match skips the rate-parameter
            // test.
            if (!String.IsNullOrEmpty(cbeStandardRateMonitor.Text.Trim()) && ilStr.Contains(cbeStandardRateMonitor.Text.Trim()))
            {
                isSame = true;
            }
            else
            {
                // The rate-parameter box is compared whenever it is filled. It is checked against
                // the rate-panel value and, when filled, the standard-rate-monitor value.
                if (!String.IsNullOrEmpty(cbeStandardRateMonitor.Text.Trim()))
                {
                    ilStr.Add(cbeStandardRateMonitor.Text);
                }
                //校验基准价是否和价格公式 一样
                if (!String.IsNullOrEmpty(cbeRateParameter.Text.Trim()) && ilStr.Contains(cbeRateParameter.Text.Trim()))
                {
                    isSame = true;
                }
            }
            if (isSame)
            {
                MsgBox.InfoMsgBox("Warning", new string[] { "InstrumentGroup 不能重复", "InstrumentGroup 不能重复" });
            }

            return isSame;
        }

        /// <summary>
        /// Builds entries in a fixed order: rate panel, standard monitor, rate monitor, auto trade,
        /// instrument permission. The getter changes state, because new objects go into the cache.
        /// A second read therefore updates those objects instead of creating them again.
        /// </summary>
        public IList<AtsgroupParameters> Parameters
        {
            get
            {

                IList<AtsgroupParameters> lt = new List<AtsgroupParameters>();
                //创建对象参数
                if (!dicAtsGroupPar.ContainsKey(AtsgroupParametersKey.RatePanel))
                {
                    if (!String.IsNullOrEmpty(cbeRatePanel.Text.Trim()))
                    {
                        AtsgroupParameters ag = new AtsgroupParameters();
                        ag.Parameterskey = AtsgroupParametersKey.RatePanel;
                        ag.Parametersvalue = cbeRatePanel.Text.Trim();
                        ag.AtsgroupShortname = groupName;
                        ag.Location = location;
                        ag.Parameterscommon = "牌价浏览[交易专用]";
                        lt.Add(ag);
                        dicAtsGroupPar.Add(ag.Parameterskey, ag);
                    }
                }
                else
                {
                    // Cached slot: its value is overwritten with the box text even when blank, so
                    // a cleared box is still returned, with an empty value.
                    AtsgroupParameters ag = dicAtsGroupPar[AtsgroupParametersKey.RatePanel];
                    ag.Parametersvalue = cbeRatePanel.Text.Trim();
                    lt.Add(ag);
                }

                if (!dicAtsGroupPar.ContainsKey(AtsgroupParametersKey.StandardRateMonitor))
                {
                    if (!String.IsNullOrEmpty(cbeStandardRateMonitor.Text.Trim()))
                    {

                        AtsgroupParameters ag = new AtsgroupParameters();
                        ag.Parameterskey = AtsgroupParametersKey.StandardRateMonitor;
                        ag.Parametersvalue = cbeStandardRateMonitor.Text.Trim();
                        ag.AtsgroupShortname = groupName;
                        ag.Location = location;
                        ag.Parameterscommon = "基准价监控[临时点差调整、以及手工报价]";
                        lt.Add(ag);
                        dicAtsGroupPar.Add(ag.Parameterskey, ag);
                    }
                }
                else
                {
                    AtsgroupParameters ag = dicAtsGroupPar[AtsgroupParametersKey.StandardRateMonitor];
                    ag.Parametersvalue = cbeStandardRateMonitor.Text.Trim();
                    lt.Add(ag);
                }

                // The rate-monitor slot takes its value from the cbeRateParameter box.
                if (!dicAtsGroupPar.ContainsKey(AtsgroupParametersKey.RateMonitor))
                {
                    if (!String.IsNullOrEmpty(cbeRateParameter.Text.Trim()))
                    {

                        AtsgroupParameters ag = new AtsgroupParameters();
                        ag.Parameterskey = AtsgroupParametersKey.RateMonitor;
                        ag.Parametersvalue = cbeRateParameter.Text.Trim();
                        ag.AtsgroupShortname = groupName;
                        ag.Location = location;
                        ag.Parameterscommon = "牌价监控[用于起停固定点差调整后的牌价,及牌价点差设置]";
                        lt.Add(ag);
                        dicAtsGroupPar.Add(ag.Parameterskey, ag);
                    }
                }
                else
                {
                    AtsgroupParameters ag = dicAtsGroupPar[AtsgroupParametersKey.RateMonitor];
                    ag.Parametersvalue = cbeRateParameter.Text.Trim();
                    lt.Add(ag);
                }

                if (!dicAtsGroupPar.ContainsKey(AtsgroupParametersKey.AutoTrade))
                {
                    // EditValue is null when nothing was entered, so it is checked before ToString
                    // is called.
                    if (teAutoTrade.EditValue!=null && !String.IsNullOrEmpty(teAutoTrade.EditValue.ToString()))
                    {

                        AtsgroupParameters ag = new AtsgroupParameters();
                        ag.Parameterskey = AtsgroupParametersKey.AutoTrade;
                        ag.Parametersvalue = teAutoTrade.EditValue.ToString();
                        ag.AtsgroupShortname = groupName;
                        ag.Location = location;
                        ag.Parameterscommon = "自动交易[自动交易金额]";
                        lt.Add(ag);
                        dicAtsGroupPar.Add(ag.Parameterskey, ag);
                    }
                }
                else
                {
                    // A cleared amount is written as an empty string rather than keeping the old
                    // value.
                    AtsgroupParameters ag = dicAtsGroupPar[AtsgroupParametersKey.AutoTrade];
                    if (teAutoTrade.EditValue != null && !String.IsNullOrEmpty(teAutoTrade.EditValue.ToString()))
                    {
                        ag.Parametersvalue = teAutoTrade.EditValue.ToString();
                    }
                    else {
                        ag.Parametersvalue = "";
                    }
                    lt.Add(ag);
                }

                if (!dicAtsGroupPar.ContainsKey(AtsgroupParametersKey.InstrumentPermission))
                {
                    // Joins the values of the checked items with commas and strips the trailing
                    // comma. Example: with both items checked, the string grows to
                    // "FxSpot,FxForward," and is trimmed to "FxSpot,FxForward". With none checked
                    // it stays empty, and no new entry is made.
                    String DeliverableforwardType = "";
                    foreach (CheckedListBoxItem item in clbInstrumentPermission.Items)
                    {
                        if (item.CheckState.Equals(CheckState.Checked))
                        {
                            DeliverableforwardType = DeliverableforwardType + item.Value?.ToString() + ",";
                        }
                    }
                    DeliverableforwardType = DeliverableforwardType.Trim(',');
                    if (!String.IsNullOrEmpty(DeliverableforwardType))
                    {
                        AtsgroupParameters ag = new AtsgroupParameters();
                        ag.Parameterskey = AtsgroupParametersKey.InstrumentPermission;
                        ag.Parametersvalue = DeliverableforwardType;
                        ag.AtsgroupShortname = groupName;
                        ag.Location = location;
                        ag.Parameterscommon = "交易权限[目前只支持 即期，远期]";
                        lt.Add(ag);
                        dicAtsGroupPar.Add(ag.Parameterskey, ag);
                    }
                }
                else
                {
                    // Unlike the uncached branch, this one stores the joined value even when
                    // nothing is checked.
                    AtsgroupParameters ag = dicAtsGroupPar[AtsgroupParametersKey.InstrumentPermission];
                    //创建对象参数
                    String DeliverableforwardType = "";
                    foreach (CheckedListBoxItem item in clbInstrumentPermission.Items)
                    {
                        if (item.CheckState.Equals(CheckState.Checked))
                        {
                            DeliverableforwardType = DeliverableforwardType + item.Value?.ToString() + ",";
                        }
                    }
                    DeliverableforwardType = DeliverableforwardType.Trim(',');
                    ag.Parametersvalue = DeliverableforwardType;
                    lt.Add(ag);
                }

                return lt;
            }
        }

        /// <summary>
        /// Off the UI thread it re-invokes itself through Invoke, which waits until the UI thread
        /// has run it; on the UI thread it writes the box directly. The sibling setters below
        /// follow the same pattern for their own editor.
        /// </summary>
        private void setRatePanelDel(string instrumentGroup)
        {
            if (this.InvokeRequired)
            {
                SimpleStr ff = new SimpleStr(setRatePanelDel);
                this.Invoke(ff, instrumentGroup);
            }
            else
            {
                cbeRatePanel.Text = instrumentGroup;
            }
        }

        private void setRateParameterDel(string instrumentGroup)
        {
            if (this.InvokeRequired)
            {
                SimpleStr ff = new SimpleStr(setRateParameterDel);
                this.Invoke(ff, instrumentGroup);
            }
            else
            {
                cbeRateParameter.Text = instrumentGroup;
            }
        }

        private void setStandardRateMonitorDel(string instrumentGroup)
        {
            if (this.InvokeRequired)
            {
                SimpleStr ff = new SimpleStr(setStandardRateMonitorDel);
                this.Invoke(ff, instrumentGroup);
            }
            else
            {
                cbeStandardRateMonitor.Text = instrumentGroup;
            }
        }

        /// <summary>
        /// Writes the amount string as the input box's EditValue; an empty string clears it.
        /// </summary>
        private void setAutoTradeDel(string autoTradeAmount) {
            if (this.InvokeRequired)
            {
                SimpleStr ff = new SimpleStr(setAutoTradeDel);
                this.Invoke(ff, autoTradeAmount);
            }
            else
            {
                teAutoTrade.EditValue = autoTradeAmount;
            }
        }

        /// <summary>
        /// Enables the list, then checks each item whose value appears exactly among the
        /// comma-separated parts and unchecks the rest. Parts are not trimmed: "FxSpot,FxForward"
        /// checks both items, while "FxSpot, FxForward" checks only FxSpot. An empty string splits
        /// into one empty part and unchecks everything.
        /// </summary>
        private void setInstrumentPermissionDel(string instrumentPermission)
        {
            if (this.InvokeRequired)
            {
                SimpleStr ff = new SimpleStr(setInstrumentPermissionDel);
                this.Invoke(ff, instrumentPermission);
            }
            else
            {
                string[] strarr = instrumentPermission.Split(',');
                List<String> li = new List<string>();
                li.AddRange(strarr);
                clbInstrumentPermission.Enabled = true;
                foreach (CheckedListBoxItem it in clbInstrumentPermission.Items)
                {
                    if (li.Contains(it.Value as String))
                    {
                        it.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        it.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Only appends to the drop-down items; BindInstrumentGroup clears them first so that
        /// entries do not pile up across locations.
        /// </summary>
        private void bindRatePanelDel(IList<string> lt)
        {
            if (this.InvokeRequired)
            {
                InstrumentGroupDel ff = new InstrumentGroupDel(bindRatePanelDel);
                this.Invoke(ff, lt);
            }
            else
            {
                foreach (String s in lt)
                {
                    cbeRatePanel.Properties.Items.Add(s);
                }
            }
        }

        private void bindRateParameterDel(IList<string> lt) {
            if (this.InvokeRequired)
            {
                InstrumentGroupDel ff = new InstrumentGroupDel(bindRateParameterDel);
                this.Invoke(ff, lt);
            }
            else
            {
                foreach (String s in lt)
                {
                    cbeRateParameter.Properties.Items.Add(s);
                }
            }
        }

        private void bindStandardRateMonitorDel(IList<string> lt)
        {
            if (this.InvokeRequired)
            {
                InstrumentGroupDel ff = new InstrumentGroupDel(bindStandardRateMonitorDel);
                this.Invoke(ff, lt);
            }
            else
            {
                foreach (String s in lt)
                {
                    cbeStandardRateMonitor.Properties.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Clears all three drop-down lists, then fetches the groups for the current location and
        /// fills each list. If the fetch throws, the message goes to the console and the lists stay
        /// empty.
        /// </summary>
        private void BindInstrumentGroup()
        {
            try
            {
                cbeRatePanel.Properties.Items.Clear();
                cbeRatePanel.Refresh();

                cbeStandardRateMonitor.Properties.Items.Clear();
                cbeStandardRateMonitor.Refresh();

                cbeRateParameter.Properties.Items.Clear();
                cbeRateParameter.Refresh();

                // Location1 returns the field that was set just before this call.
                instrumentGroupLt = dataSource.GetAllInstrumentGroup(Location1);

                bindRatePanelDel(instrumentGroupLt);

                bindRateParameterDel(instrumentGroupLt);

                bindStandardRateMonitorDel(instrumentGroupLt);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Fetches the stored parameters first. The cache and every editor are reset only after the
        /// fetch succeeds, so a failed fetch leaves the previous state and only logs to the
        /// console. Each row is then routed to its editor by its trimmed, upper-cased key.
        /// </summary>
        public void SetInstrumentGroup() {
            try
            {
                IList<AtsgroupParameters> list = dataSource.GetAtsGroupParameters(GroupName, Location1);
                dicAtsGroupPar.Clear();
                setRatePanelDel("");
                setStandardRateMonitorDel("");
                setRateParameterDel("");
                setAutoTradeDel("");
                // Passing an empty string unchecks both permission items and enables the list.
                setInstrumentPermissionDel("");

                foreach (AtsgroupParameters ag in list)
                {
                    // The cache keeps the first row for each key. A later duplicate is skipped
                    // here but still written to its editor below, so the editor shows the last
                    // value while the cache holds the first.
                    if (!dicAtsGroupPar.ContainsKey(ag.Parameterskey))
                    {
                        dicAtsGroupPar.Add(ag.Parameterskey, ag);
                    }
                    // This match trims and upper-cases the stored key, whereas the cache above
                    // uses the key exactly as stored.
                    if (!String.IsNullOrEmpty(ag.Parameterskey) && ag.Parameterskey.Trim().ToUpper().Equals(AtsgroupParametersKey.RatePanel))
                    {
                        setRatePanelDel(ag.Parametersvalue);
                    }

                    if (!String.IsNullOrEmpty(ag.Parameterskey) && ag.Parameterskey.Trim().ToUpper().Equals(AtsgroupParametersKey.StandardRateMonitor))
                    {
                        setStandardRateMonitorDel(ag.Parametersvalue);
                    }

                    if (!String.IsNullOrEmpty(ag.Parameterskey) && ag.Parameterskey.Trim().ToUpper().Equals(AtsgroupParametersKey.RateMonitor))
                    {
                        setRateParameterDel(ag.Parametersvalue);
                    }

                    if (!String.IsNullOrEmpty(ag.Parameterskey) && ag.Parameterskey.Trim().ToUpper().Equals(AtsgroupParametersKey.AutoTrade))
                    {
                        setAutoTradeDel(ag.Parametersvalue);
                    }
                    if (!String.IsNullOrEmpty(ag.Parameterskey) && ag.Parameterskey.Trim().ToUpper().Equals(AtsgroupParametersKey.InstrumentPermission))
                    {
                        setInstrumentPermissionDel(ag.Parametersvalue);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lcRatePanel;
        private DevExpress.XtraEditors.LabelControl lcStandardRateMonitor;
        private DevExpress.XtraEditors.LabelControl lcRateParameter;
        /// <summary>
        /// These combo boxes use HideTextEditor, so a group is picked from the drop-down list
        /// instead of being typed.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeRatePanel;
        private DevExpress.XtraEditors.ComboBoxEdit cbeStandardRateMonitor;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRateParameter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lcInstrumentPermission;
        /// <summary>
        /// Holds the items FxSpot and FxForward, whose values Parameters joins and
        /// setInstrumentPermissionDel matches.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl clbInstrumentPermission;
        private DevExpress.XtraEditors.LabelControl lcAutoTrade;
        /// <summary>
        /// Decimal input with two-digit precision; Parameters stores its EditValue as the
        /// auto-trade amount.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox teAutoTrade;

        /// <summary>
        /// Releases the designer components only when disposing from code, then lets the base
        /// control dispose itself and its children.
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
        /// Builds two group boxes side by side. The left one holds the three group combos and the
        /// right one the permission list and the auto-trade box. Layout and label text come from
        /// the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradingPricingSetupGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lcRatePanel = new DevExpress.XtraEditors.LabelControl();
            this.lcStandardRateMonitor = new DevExpress.XtraEditors.LabelControl();
            this.lcRateParameter = new DevExpress.XtraEditors.LabelControl();
            this.cbeRatePanel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeStandardRateMonitor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeRateParameter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lcInstrumentPermission = new DevExpress.XtraEditors.LabelControl();
            this.clbInstrumentPermission = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.lcAutoTrade = new DevExpress.XtraEditors.LabelControl();
            this.teAutoTrade = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRatePanel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStandardRateMonitor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRateParameter.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbInstrumentPermission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAutoTrade.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lcRatePanel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lcStandardRateMonitor, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lcRateParameter, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cbeRatePanel, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbeStandardRateMonitor, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbeRateParameter, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lcRatePanel
            // 
            this.lcRatePanel.Appearance.Options.UseTextOptions = true;
            this.lcRatePanel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lcRatePanel, "lcRatePanel");
            this.lcRatePanel.Name = "lcRatePanel";
            // 
            // lcStandardRateMonitor
            // 
            this.lcStandardRateMonitor.Appearance.Options.UseTextOptions = true;
            this.lcStandardRateMonitor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lcStandardRateMonitor, "lcStandardRateMonitor");
            this.lcStandardRateMonitor.Name = "lcStandardRateMonitor";
            // 
            // lcRateParameter
            // 
            this.lcRateParameter.Appearance.Options.UseTextOptions = true;
            this.lcRateParameter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lcRateParameter, "lcRateParameter");
            this.lcRateParameter.Name = "lcRateParameter";
            // 
            // cbeRatePanel
            // 
            this.cbeRatePanel.AllowDrop = true;
            resources.ApplyResources(this.cbeRatePanel, "cbeRatePanel");
            this.cbeRatePanel.Name = "cbeRatePanel";
            this.cbeRatePanel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeRatePanel.Properties.Buttons"))))});
            this.cbeRatePanel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cbeStandardRateMonitor
            // 
            this.cbeStandardRateMonitor.AllowDrop = true;
            resources.ApplyResources(this.cbeStandardRateMonitor, "cbeStandardRateMonitor");
            this.cbeStandardRateMonitor.Name = "cbeStandardRateMonitor";
            this.cbeStandardRateMonitor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeStandardRateMonitor.Properties.Buttons"))))});
            this.cbeStandardRateMonitor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cbeRateParameter
            // 
            this.cbeRateParameter.AllowDrop = true;
            resources.ApplyResources(this.cbeRateParameter, "cbeRateParameter");
            this.cbeRateParameter.Name = "cbeRateParameter";
            this.cbeRateParameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeRateParameter.Properties.Buttons"))))});
            this.cbeRateParameter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lcInstrumentPermission, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.clbInstrumentPermission, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lcAutoTrade, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.teAutoTrade, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lcInstrumentPermission
            // 
            this.lcInstrumentPermission.Appearance.Options.UseTextOptions = true;
            this.lcInstrumentPermission.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lcInstrumentPermission, "lcInstrumentPermission");
            this.lcInstrumentPermission.Name = "lcInstrumentPermission";
            // 
            // clbInstrumentPermission
            // 
            resources.ApplyResources(this.clbInstrumentPermission, "clbInstrumentPermission");
            this.clbInstrumentPermission.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("FxSpot"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("FxForward")});
            this.clbInstrumentPermission.LeftCoord = 0;
            this.clbInstrumentPermission.Name = "clbInstrumentPermission";
            this.clbInstrumentPermission.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            // 
            // lcAutoTrade
            // 
            this.lcAutoTrade.Appearance.Options.UseTextOptions = true;
            this.lcAutoTrade.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lcAutoTrade, "lcAutoTrade");
            this.lcAutoTrade.Name = "lcAutoTrade";
            // 
            // teAutoTrade
            // 
            resources.ApplyResources(this.teAutoTrade, "teAutoTrade");
            this.teAutoTrade.Name = "teAutoTrade";
            this.teAutoTrade.Precision = 2;
            this.teAutoTrade.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.teAutoTrade.Properties.Appearance.Options.UseFont = true;
            this.teAutoTrade.Properties.Appearance.Options.UseTextOptions = true;
            this.teAutoTrade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teAutoTrade.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.teAutoTrade.Properties.AppearanceFocused.Options.UseFont = true;
            this.teAutoTrade.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.teAutoTrade.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.teAutoTrade.Properties.Mask.EditMask = resources.GetString("teAutoTrade.Properties.Mask.EditMask");
            this.teAutoTrade.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teAutoTrade.Properties.Mask.MaskType")));
            this.teAutoTrade.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            // 
            // TradingPricingSetupGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TradingPricingSetupGUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeRatePanel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStandardRateMonitor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRateParameter.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbInstrumentPermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAutoTrade.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
