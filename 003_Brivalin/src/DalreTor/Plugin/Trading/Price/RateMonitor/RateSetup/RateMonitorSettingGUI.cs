/*
 * Lets the user pick which price pairs of one price category are shown, in what order, and which
 * arithmetic rule is current, then save the shown list. Setting PriceCategroyName to a new value
 * triggers init, which clears all state and queues three loads on the thread pool. Each load hands
 * its work straight back to the UI thread through Invoke. The loads fill the rule combo, the left
 * list of available pairs and the right list of shown pairs. The move, reorder and update buttons
 * then edit the two in-memory lists and persist through the RateSetupBLLService instance.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.RateSetup
{
    using Models = Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
    /// <summary>
    /// User control with two list boxes: lbAll on the left holds available pairs and lbShow on the
    /// right holds shown pairs, with move buttons between them and order buttons beside lbShow.
    /// </summary>
    public class RateMonitorSettingGUI : DevExpress.XtraEditors.XtraUserControl
    {
        string priceCategroyId = "";
        string priceCategroyName = "";
        string arithmeticName = "";
        /// <summary>
        /// Cap on shown pairs: btnLeft is disabled once showPairsList holds this many (8).
        /// </summary>
        private static int showPairsMaxCount = 8;
        /// <summary>
        /// Bound to lbAll. Loads replace this object, while init and the move buttons edit it in
        /// place.
        /// </summary>
        IList<Models.Pair> availablePairsList = new List<Models.Pair>();
        /// <summary>
        /// Bound to lbShow. A pair's position here is meant to match its Order, which the order
        /// buttons rely on.
        /// </summary>
        List<Models.Pair> showPairsList = new List<Models.Pair>();

        public delegate void SimpleDel(object o);

        public delegate void RateSettingChange();
        public event RateSettingChange RateModifySettingChanged;

        public delegate void PriceCategroyChangedDel(string priceCategroyId, string priceCategroyName);
        public event PriceCategroyChangedDel PriceCategroyChanged;
        public string PriceCategroyName
        {
            get { return priceCategroyName; }
            // Only a value different from the current one raises PriceCategroyChanged and so
            // reloads everything. Assigning the same name again does nothing.
            set
            {
                if (!priceCategroyName.Equals(value))
                {
                    priceCategroyName = value;
                    if (PriceCategroyChanged != null)
                    {
                        PriceCategroyChanged(priceCategroyId, priceCategroyName);
                    }
                }
            }
        }

        public string PriceCategroyId
        {
            get { return priceCategroyId; }
            // Stored only: changing the id neither raises an event nor reloads.
            set { priceCategroyId = value; }
        }

        BLL.RateSetupBLLService DataSource = new BLL.RateSetupBLLService();

        IList<Models.Arithmetic> arithmeitcList = new List<Models.Arithmetic>();

        public RateMonitorSettingGUI()
        {
            InitializeComponent();
            setLeftRightEnable();
            setOrderEnable();
            // This subscription is what turns a category name change into a full reload through
            // init.
            PriceCategroyChanged += new PriceCategroyChangedDel(MonitorSettingGUI_PriceCategroyChanged);
        }

        void MonitorSettingGUI_PriceCategroyChanged(string priceCategroyId, string priceCategroyName)
        {
            init();
        }

        /// <summary>
        /// Sets only the id, so nothing loads until PriceCategroyName is assigned.
        /// </summary>
        public RateMonitorSettingGUI(string priceCategroyId)
            : this()
        {
            PriceCategroyId = priceCategroyId;
        }

        /// <summary>
        /// Clears the lists in place before the reloads run, and resets the shared static
        /// Pair.MaxOrder to 0 for every Pair user.
        /// </summary>
        private void init()
        {
            arithmeitcList.Clear();
            cbeRules.SelectedIndex = -1;
            cbeRules.Properties.Items.Clear();
            cbeRules.Refresh();
            availablePairsList.Clear();
            showPairsList.Clear();
            Models.Pair.MaxOrder = 0;
            lbShow.Refresh();
            lbAll.Refresh();
            // The three loads are queued independently, and no order between them is enforced
            // here.
            bindArithmeticByAsyc();
            bindAvailablePairsByAsyc();
            bindUsedPairsByAsyc();
        }

        #region 后台线程加载规则
        private void bindArithmeticByAsyc()
        {
            ThreadPool.QueueUserWorkItem(bindArithmetic);
        }

        /// <summary>
        /// On a pool thread InvokeRequired is true, so the whole body, including the service call,
        /// re-runs on the UI thread. With no category name, or an empty result, the combo stays
        /// cleared.
        /// </summary>
        private void bindArithmetic(object o)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleDel(bindArithmetic), o);
            }
            else
            {
                try
                {
                    if (!string.IsNullOrEmpty(priceCategroyName))
                    {
                        arithmeitcList = DataSource.GetAllArithmetics(priceCategroyName);
                    }
                    if (!string.IsNullOrEmpty(priceCategroyName) && arithmeitcList.Count > 0)
                    {
                        arithmeitcListRefresh();
                        // "-1" asks setRulesSelect to pick the first rule. getCurrentSelectRule
                        // then copies that text into arithmeticName.
                        setRulesSelect("-1");
                        getCurrentSelectRule();
                    }
                }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }

        public delegate void SimpleDel3();
        private void arithmeitcListRefresh()
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleDel3(arithmeitcListRefresh));
            }
            else
            {
                cbeRules.Properties.Items.Clear();
                foreach (Models.Arithmetic arithmetic in arithmeitcList)
                {
                    cbeRules.Properties.Items.Add(arithmetic.ShortName);
                }
            }
        }

        public delegate void SetRulesSelectDel(string arithmeitcName);
        /// <summary>
        /// "-1" with rules loaded selects index 0. Any other non-empty name is written into the
        /// combo text and arithmeticName. An empty name, or "-1" with no rules, leaves both
        /// unchanged.
        /// </summary>
        private void setRulesSelect(string arithmeitcName)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SetRulesSelectDel(setRulesSelect), arithmeitcName);
            }
            else
            {
                if (arithmeitcName.Equals("-1") && arithmeitcList.Count > 0)
                {
                    cbeRules.SelectedIndex = 0;
                }
                else
                {
                    if (!string.IsNullOrEmpty(arithmeitcName))
                    {
                        cbeRules.Text = arithmeitcName;
                        arithmeticName = arithmeitcName;
                    }
                }
            }
        }

        private void cbeRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            getCurrentSelectRule();
        }

        /// <summary>
        /// arithmeticName always mirrors the combo's displayed text, which shows each rule's
        /// ShortName.
        /// </summary>
        private void getCurrentSelectRule()
        {
            arithmeticName = cbeRules.Text;
        }

        #endregion

        #region 后台线程加载可选价格种类列表
        private void bindAvailablePairsByAsyc()
        {
            ThreadPool.QueueUserWorkItem(bindAvailablePairs);
        }

        /// <summary>
        /// Same UI-thread hand-off as bindArithmetic. A null result becomes an empty list, and
        /// lbAll is only rebound when pairs came back.
        /// </summary>
        private void bindAvailablePairs(object o)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleDel(bindAvailablePairs), o);
            }
            else
            {
                try
                {
                    if (!string.IsNullOrEmpty(priceCategroyName))
                    {
                        availablePairsList = DataSource.GetAvailablePairs(priceCategroyName);
                    }
                    if (availablePairsList == null)
                    {
                        availablePairsList = new List<Models.Pair>();
                    }
                    if (availablePairsList.Count > 0)
                    {
                        allPairsRefresh();
                    }
                    // The button states are recomputed after every load, since each list's count
                    // and selection feed them.
                    setLeftRightEnable();
                    setOrderEnable();
                }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }

        /// <summary>
        /// Rebinding the DataSource, not just Refresh, is what makes lbAll show a list object
        /// replaced by a load or an edited list.
        /// </summary>
        private void allPairsRefresh()
        {
            lbAll.DisplayMember = "PairName";
            lbAll.DataSource = availablePairsList;
            lbAll.Refresh();
        }

        #endregion

        #region 后台线程加载已选价格种类列表
        private void bindUsedPairsByAsyc()
        {
            ThreadPool.QueueUserWorkItem(bindUsedPairs);
        }

        private void bindUsedPairs(object o)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleDel(bindUsedPairs), o);
            }
            else
            {
                try
                {
                    if (!string.IsNullOrEmpty(priceCategroyName))
                    {
                        showPairsList = DataSource.GetUsedPairs(priceCategroyName);
                    }
                    if (showPairsList == null)
                    {
                        showPairsList = new List<Models.Pair>();
                    }
                    if (showPairsList.Count > 0)
                    {
                        // Sorts by Pair's own default comparison, so a loaded list is put in that
                        // order before being bound.
                        showPairsList.Sort();
                        showPairsRefresh();
                    }
                    setLeftRightEnable();
                    setOrderEnable();
                }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }

        private void showPairsRefresh()
        {
            lbShow.DisplayMember = "PairName";
            lbShow.DataSource = showPairsList;
            lbShow.Refresh();
        }
        #endregion


        /// <summary>
        /// btnLeft is only enabled with a selection in lbAll, so index is valid here. The pair gets
        /// the shared Pair.MaxOrder as its order, is flagged shown with IsShow "1", and takes this
        /// category's name.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            int index = lbAll.SelectedIndex;
            Models.Pair pair = availablePairsList[index];
            availablePairsList.RemoveAt(index);
            pair.Order = Models.Pair.MaxOrder;
            pair.IsShow = "1";
            pair.PriceCategroyName = priceCategroyName;
            showPairsList.Add(pair);
            // The service receives the whole shown list after the append.
            this.DataSource.RefreshShowPairsOrder(showPairsList);
            showPairsRefresh();
            allPairsRefresh();
            // Keeps lbAll's selection inside the shorter list. With 3 pairs and the last one
            // (index 2) moved, 2 remains, so the selection becomes 1.
            if (lbAll.SelectedIndex >= availablePairsList.Count)
            {
                lbAll.SelectedIndex = availablePairsList.Count - 1;
            }
            // Selects the pair just appended, the last row of lbShow.
            lbShow.SelectedIndex = showPairsList.Count - 1;
            setLeftRightEnable();
            setOrderEnable();
        }

        /// <summary>
        /// Reverse of btnLeft: the pair's Order is reset to 0, IsShow becomes "0" and the category
        /// name is cleared. It is appended to the end of the available list, where the selection
        /// follows it.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            int index = lbShow.SelectedIndex;
            Models.Pair pair = showPairsList[index];
            showPairsList.RemoveAt(index);
            pair.Order = 0;
            pair.IsShow = "0";
            pair.PriceCategroyName = "";
            availablePairsList.Add(pair);
            this.DataSource.RefreshShowPairsOrder(showPairsList);
            showPairsRefresh();
            allPairsRefresh();
            if (lbShow.SelectedIndex >= showPairsList.Count)
            {
                lbShow.SelectedIndex = showPairsList.Count - 1;
            }
            lbAll.SelectedIndex = availablePairsList.Count - 1;
            setLeftRightEnable();
            setOrderEnable();
        }

        /// <summary>
        /// Swaps the selected pair with the one above it by exchanging Order values, then sorts.
        /// With index 3, the selected pair gets Order 2, its neighbour gets 3, and the selection
        /// moves to row 2.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            int index = lbShow.SelectedIndex;
            Models.Pair current = showPairsList[index];
            Models.Pair next = showPairsList[index - 1];
            // Assumes Order equals the row position. The sort is what actually moves the rows.
            current.Order = index - 1;
            next.Order = index;
            showPairsList.Sort();
            lbShow.Refresh();
            lbShow.SelectedIndex = index - 1;
        }

        /// <summary>
        /// Mirror of btnTop: with index 1, the selected pair gets Order 2, the one below gets 1,
        /// and the selection moves to row 2.
        /// </summary>
        private void btnBottom_Click(object sender, EventArgs e)
        {
            int index = lbShow.SelectedIndex;
            Models.Pair current = showPairsList[index];
            Models.Pair next = showPairsList[index + 1];
            current.Order = index + 1;
            next.Order = index;
            showPairsList.Sort();
            lbShow.Refresh();
            lbShow.SelectedIndex = index + 1;
        }

        private void lbShow_SelectedValueChanged(object sender, EventArgs e)
        {
            setOrderEnable();
        }

        /// <summary>
        /// Up is disabled with an empty list, no selection (-1) or the first row selected.
        /// </summary>
        private void setOrderEnable()
        {
            int index = lbShow.SelectedIndex;
            int count = showPairsList.Count;
            if (count.Equals(0) || index.Equals(0) || index.Equals(-1))
            {
                btnTop.Enabled = false;
            }
            else
            {
                btnTop.Enabled = true;
            }
            // Down's last-row test compares the index with the shared Pair.MaxOrder rather than
            // the list count, so it depends on that value matching the last row's position.
            if (count.Equals(0) || index.Equals(Models.Pair.MaxOrder) || index.Equals(-1))
            {
                btnBottom.Enabled = false;
            }
            else
            {
                btnBottom.Enabled = true;
            }
        }

        /// <summary>
        /// lbAll has no selection handler, so btnLeft's state only changes when this runs after a
        /// load or a move.
        /// </summary>
        private void setLeftRightEnable()
        {
            int showIndex = lbShow.SelectedIndex;
            int allIndex = lbAll.SelectedIndex;

            int allCount = availablePairsList.Count;
            int showCount = showPairsList.Count;

            // btnLeft needs an available pair selected and fewer than showPairsMaxCount shown.
            if (allCount.Equals(0) || showCount >= showPairsMaxCount || allIndex.Equals(-1))
            {
                btnLeft.Enabled = false;
            }
            else
            {
                btnLeft.Enabled = true;
            }
            if (showCount.Equals(0) || showIndex.Equals(-1))
            {
                btnRight.Enabled = false;
            }
            else
            {
                btnRight.Enabled = true;
            }
        }

        /// <summary>
        /// With no category chosen it shows a bilingual warning and saves nothing. The argument
        /// after the name is always the empty string here.
        /// </summary>
        private void btnUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(priceCategroyName))
            {
                Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning", new string[]{"Please Select One PriceCategroy", "请选择一个点差类型!"});
                return;
            }
            try
            {
                // Only a true result raises RateModifySettingChanged and shows the success
                // message. A false result shows nothing, and any exception is only written to the
                // console.
                bool success = DataSource.UpdateUsedPairs(priceCategroyName, "", showPairsList);
                if (success)
                {
                    if (RateModifySettingChanged != null)
                    {
                        RateModifySettingChanged();
                    }
                    Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", new string[]{"Update Success", "更新成功"});
                }
            }
            catch (Exception exp) { Console.WriteLine(exp.Message); }
        }

        /// <summary>
        /// Holds designer components such as imageList1 and barManager1, disposed together in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout. In tableLayoutPanel3, lbAll sits in column 1 and lbShow in column 3,
        /// each spanning four rows, with btnLeft/btnRight in column 2 and btnTop/btnBottom in
        /// column 4. btnUpdate is the only bar item, hosted in standaloneBarDockControl1. Sizes and
        /// texts come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RateMonitorSettingGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lbcAll = new DevExpress.XtraEditors.LabelControl();
            this.lbcShow = new DevExpress.XtraEditors.LabelControl();
            this.btnRight = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnTop = new DevExpress.XtraEditors.SimpleButton();
            this.btnBottom = new DevExpress.XtraEditors.SimpleButton();
            this.btnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.lbShow = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbeRules = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbAll = new DevExpress.XtraEditors.ListBoxControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRules.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.standaloneBarDockControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AccessibleDescription = null;
            this.standaloneBarDockControl1.AccessibleName = null;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Font = null;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.panelControl1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tableLayoutPanel3);
            this.panelControl1.Name = "panelControl1";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.lbcAll, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbcShow, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnRight, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.btnTop, 4, 3);
            this.tableLayoutPanel3.Controls.Add(this.btnBottom, 4, 4);
            this.tableLayoutPanel3.Controls.Add(this.btnLeft, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.lbShow, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbeRules, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbAll, 1, 2);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lbcAll
            // 
            this.lbcAll.AccessibleDescription = null;
            this.lbcAll.AccessibleName = null;
            resources.ApplyResources(this.lbcAll, "lbcAll");
            this.lbcAll.Appearance.Options.UseTextOptions = true;
            this.lbcAll.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbcAll.Name = "lbcAll";
            // 
            // lbcShow
            // 
            this.lbcShow.AccessibleDescription = null;
            this.lbcShow.AccessibleName = null;
            resources.ApplyResources(this.lbcShow, "lbcShow");
            this.lbcShow.Appearance.Options.UseTextOptions = true;
            this.lbcShow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbcShow.Name = "lbcShow";
            // 
            // btnRight
            // 
            this.btnRight.AccessibleDescription = null;
            this.btnRight.AccessibleName = null;
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.BackgroundImage = null;
            this.btnRight.ImageIndex = 11;
            this.btnRight.ImageList = this.imageList1;
            this.btnRight.Name = "btnRight";
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "update0.ico");
            this.imageList1.Images.SetKeyName(1, "03650.ico");
            this.imageList1.Images.SetKeyName(2, "insert2.ico");
            this.imageList1.Images.SetKeyName(3, "02876.ico");
            this.imageList1.Images.SetKeyName(4, "Export.ico");
            this.imageList1.Images.SetKeyName(5, "Search.ico");
            this.imageList1.Images.SetKeyName(6, "top1.ico");
            this.imageList1.Images.SetKeyName(7, "top0.ico");
            this.imageList1.Images.SetKeyName(8, "refresh0.ico");
            this.imageList1.Images.SetKeyName(9, "01145.ico");
            this.imageList1.Images.SetKeyName(10, "01142.ico");
            this.imageList1.Images.SetKeyName(11, "01143.ico");
            this.imageList1.Images.SetKeyName(12, "01144.ico");
            // 
            // btnTop
            // 
            this.btnTop.AccessibleDescription = null;
            this.btnTop.AccessibleName = null;
            resources.ApplyResources(this.btnTop, "btnTop");
            this.btnTop.BackgroundImage = null;
            this.btnTop.ImageIndex = 12;
            this.btnTop.ImageList = this.imageList1;
            this.btnTop.Name = "btnTop";
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // btnBottom
            // 
            this.btnBottom.AccessibleDescription = null;
            this.btnBottom.AccessibleName = null;
            resources.ApplyResources(this.btnBottom, "btnBottom");
            this.btnBottom.BackgroundImage = null;
            this.btnBottom.ImageIndex = 9;
            this.btnBottom.ImageList = this.imageList1;
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.AccessibleDescription = null;
            this.btnLeft.AccessibleName = null;
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.BackgroundImage = null;
            this.btnLeft.ImageIndex = 10;
            this.btnLeft.ImageList = this.imageList1;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // lbShow
            // 
            this.lbShow.AccessibleDescription = null;
            this.lbShow.AccessibleName = null;
            resources.ApplyResources(this.lbShow, "lbShow");
            this.lbShow.BackgroundImage = null;
            this.lbShow.DisplayMember = "PairName";
            this.lbShow.LeftCoord = 0;
            this.lbShow.Name = "lbShow";
            this.tableLayoutPanel3.SetRowSpan(this.lbShow, 4);
            this.lbShow.SortOrder = System.Windows.Forms.SortOrder.None;
            this.lbShow.SelectedValueChanged += new System.EventHandler(this.lbShow_SelectedValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // cbeRules
            // 
            resources.ApplyResources(this.cbeRules, "cbeRules");
            this.cbeRules.BackgroundImage = null;
            this.cbeRules.EditValue = null;
            this.cbeRules.Name = "cbeRules";
            this.cbeRules.Properties.AccessibleDescription = null;
            this.cbeRules.Properties.AccessibleName = null;
            this.cbeRules.Properties.AutoHeight = ((bool)(resources.GetObject("cbeRules.Properties.AutoHeight")));
            this.cbeRules.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeRules.Properties.Buttons"))))});
            this.cbeRules.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("cbeRules.Properties.Mask.AutoComplete")));
            this.cbeRules.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("cbeRules.Properties.Mask.BeepOnError")));
            this.cbeRules.Properties.Mask.EditMask = resources.GetString("cbeRules.Properties.Mask.EditMask");
            this.cbeRules.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("cbeRules.Properties.Mask.IgnoreMaskBlank")));
            this.cbeRules.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cbeRules.Properties.Mask.MaskType")));
            this.cbeRules.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("cbeRules.Properties.Mask.PlaceHolder")));
            this.cbeRules.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("cbeRules.Properties.Mask.SaveLiteral")));
            this.cbeRules.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("cbeRules.Properties.Mask.ShowPlaceHolders")));
            this.cbeRules.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("cbeRules.Properties.Mask.UseMaskAsDisplayFormat")));
            this.cbeRules.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeRules.SelectedIndexChanged += new System.EventHandler(this.cbeRules_SelectedIndexChanged);
            // 
            // lbAll
            // 
            this.lbAll.AccessibleDescription = null;
            this.lbAll.AccessibleName = null;
            resources.ApplyResources(this.lbAll, "lbAll");
            this.lbAll.BackgroundImage = null;
            this.lbAll.LeftCoord = 0;
            this.lbAll.Name = "lbAll";
            this.tableLayoutPanel3.SetRowSpan(this.lbAll, 4);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnUpdate});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdate)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleDescription = null;
            this.btnUpdate.AccessibleName = null;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Id = 0;
            this.btnUpdate.ImageIndex = 0;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdate_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Font = null;
            // 
            // RateMonitorSettingGUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BasePMonitorSettingGUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeRules.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnUpdate;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lbcAll;
        private DevExpress.XtraEditors.LabelControl lbcShow;
        private DevExpress.XtraEditors.SimpleButton btnRight;
        private DevExpress.XtraEditors.SimpleButton btnTop;
        private DevExpress.XtraEditors.SimpleButton btnBottom;
        private DevExpress.XtraEditors.SimpleButton btnLeft;
        private DevExpress.XtraEditors.ListBoxControl lbAll;
        private DevExpress.XtraEditors.ListBoxControl lbShow;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Its text is shown but not editable (HideTextEditor), so only list items can be chosen.
        /// SelectedIndexChanged keeps arithmeticName in sync.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeRules;
    }
}
