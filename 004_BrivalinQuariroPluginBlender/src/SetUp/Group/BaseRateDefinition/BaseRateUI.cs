/*
 * Hosts four rate-setup child controls on tab pages and loads each one for the group selected in
 * PTabControl. When this control becomes visible it copies PTabControl.SelectedPTabVo, derives
 * groupId and loads the selected page, and every tab switch loads the newly selected page. The
 * loaded map remembers which group each page last loaded: the model page is not initialised again
 * for the same group, while the other pages are cleared and initialised every time they are
 * selected. The child controls arrive through properties and are placed on their pages once, on
 * Load or on the first page load, whichever comes first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.UI.PTabControl;
using DevExpress.XtraTab;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    /// <summary>
    /// 发布价格设置页：四个子页——场景(ModelUI，类型 02)、即期(SpotControlUI)、远期/掉期(Forward_SwapControl)、
    /// 套算(CalculationUI)。子页在显示时按导航上选中的组加载，组变了就清空再加载。
    /// </summary>
    public class BaseRateUI : UserControl, IPTabUI
    {
        private string groupId;
        /// <summary>
        /// Guards wire so that each child control is added to its page only once.
        /// </summary>
        private bool wired = false;
        /// <summary>
        /// 每个子页已加载的组
        /// </summary>
        private Dictionary<XtraTabPage, string> loaded = new Dictionary<XtraTabPage, string>();

        private LanguageObject LOModel = new LanguageObject("Model", "场景");
        private LanguageObject LOSpot = new LanguageObject("Spot", "即期");
        private LanguageObject LOForwardSwap = new LanguageObject("Forward/Swap", "远期/掉期");
        private LanguageObject LOCalculation = new LanguageObject("Calculation", "套算");

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        public IGroupBLLService IGroupBLLService { get; set; }

        public ModelUI ModelUI { get; set; }

        public SpotControlUI SpotControlUI { get; set; }

        public Forward_SwapControl Forward_SwapControl { get; set; }

        public CalculationUI CalculationUI { get; set; }

        public BaseRateUI()
        {
            InitializeComponent();
        }

        public void ReloadData()
        {
            // A missing tab value or ShortName gives a null groupId, which makes loadPage return
            // without loading; otherwise the tab value's Id is used.
            groupId = PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName) ? null : PTabVo.Id;
            loadPage();
        }

        /// <summary>
        /// 重新读取套算页的货币对(场景页可能新增了货币对)
        /// </summary>
        public void RefreshCalculateSymbol()
        {
            XtraTabPage page = xtpCalculation;
            // Reloads only when the calculation page already holds the current group; in any other
            // case the next loadPage of that page runs Clear and Init anyway.
            if (loaded.ContainsKey(page) && loaded[page] == groupId && CalculationUI.Calculation != null)
            {
                CalculationUI.Calculation.Reload();
            }
        }

        private void BaseRateUI_Load(object sender, EventArgs e)
        {
            wire();
        }

        private void wire()
        {
            if (wired)
            {
                return;
            }
            wired = true;
            add(xtpModel, ModelUI);
            add(xtpSpot, SpotControlUI);
            add(xtpForwardSwap, Forward_SwapControl);
            add(xtpCalculation, CalculationUI);
        }

        private void add(XtraTabPage page, Control control)
        {
            // Each child fills its page so it resizes with the tab control.
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
        }

        private void BaseRateUI_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the control is hidden, so reloading happens only on
            // becoming visible.
            if (Visible && PTabControl != null)
            {
                PTabVo = PTabControl.SelectedPTabVo;
                ReloadData();
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            loadPage();
        }

        private void loadPage()
        {
            XtraTabPage page = xtraTabControl1.SelectedTabPage;
            // Nothing loads while hidden or when no group is selected; the page and group are
            // picked up again in VisibleChanged.
            if (!Visible || string.IsNullOrEmpty(groupId) || page == null)
            {
                return;
            }
            // Called here as well because loadPage can run before the Load event has placed the
            // children.
            wire();
            if (loaded.ContainsKey(page) && loaded[page] == groupId && page == xtpModel)
            {
                // 场景页保留未保存的修改
                return;
            }
            // Recorded before Init runs, so the page counts as loaded for this group even if its
            // Init throws.
            loaded[page] = groupId;
            if (page == xtpModel)
            {
                // The model page gets no Clear call; GroupId is set and Init is called directly.
                ModelUI.GroupId = groupId;
                ModelUI.Init();
            }
            else if (page == xtpSpot)
            {
                // For the other three pages the order is Clear, then GroupId, then Init, so stale
                // rows from another group are dropped before the new group loads.
                SpotControlUI.Clear();
                SpotControlUI.GroupId = groupId;
                SpotControlUI.Init();
            }
            else if (page == xtpForwardSwap)
            {
                Forward_SwapControl.clear();
                Forward_SwapControl.GroupId = groupId;
                Forward_SwapControl.Init();
            }
            else if (page == xtpCalculation)
            {
                CalculationUI.Clear();
                CalculationUI.GroupId = groupId;
                CalculationUI.Init();
            }
        }

        private void InitializeComponent()
        {
            this.xtraTabControl1 = new XtraTabControl();
            this.xtpModel = new XtraTabPage();
            this.xtpSpot = new XtraTabPage();
            this.xtpForwardSwap = new XtraTabPage();
            this.xtpCalculation = new XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtpModel, this.xtpSpot, this.xtpForwardSwap, this.xtpCalculation });
            this.xtraTabControl1.SelectedTabPage = this.xtpModel;
            this.xtraTabControl1.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtpModel.Name = "xtpModel";
            this.xtpModel.Text = LOModel.DisplayCaption;
            this.xtpSpot.Name = "xtpSpot";
            this.xtpSpot.Text = LOSpot.DisplayCaption;
            this.xtpForwardSwap.Name = "xtpForwardSwap";
            this.xtpForwardSwap.Text = LOForwardSwap.DisplayCaption;
            this.xtpCalculation.Name = "xtpCalculation";
            this.xtpCalculation.Text = LOCalculation.DisplayCaption;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "BaseRateUI";
            this.Size = new System.Drawing.Size(800, 560);
            this.Load += new EventHandler(this.BaseRateUI_Load);
            this.VisibleChanged += new EventHandler(this.BaseRateUI_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtpModel;
        private XtraTabPage xtpSpot;
        private XtraTabPage xtpForwardSwap;
        private XtraTabPage xtpCalculation;
    }
}
