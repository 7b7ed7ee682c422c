/*
 * Presents permission filter groups as a two-page tab view: a properties page and a filters page.
 * The PTabControl overrides build the left menu from the groups the service returns for the
 * configured location. Choosing a group pushes its record into the properties view and reloads
 * that view. InitTab adds both pages and hooks the page events: leaving the filters page with
 * unsaved edits asks for confirmation, and entering it reloads that group's filters. The service
 * and both views must be assigned through the public properties before these overrides run,
 * because they are used without null checks.
 */
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters;
using Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Properties;
using Ats.Model;
using Ats.Model.YG;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters
{
    public class PermissionFiltersGUI : PTabControl
    {
        private PPropertiesUI pPropertiesUi;
        private PFiltersUI pFiltersUi;
        private IPermissionFiltersBLLService pFiltersServer;
        /// <summary>
        /// Every service call in this class passes this location, so groups and filters are always
        /// scoped to it.
        /// </summary>
        private string location = LocalParams.LOCATION_PARAM;
        private List<ADBChoicesValues> marketindics;

        public PPropertiesUI PPropertiesUI { get => pPropertiesUi; set => pPropertiesUi = value; }
        public PFiltersUI PFiltersUI { get => pFiltersUi; set => pFiltersUi = value; }
        public IPermissionFiltersBLLService IPermissionFiltersBLLService { get => pFiltersServer; set => pFiltersServer = value; }

        LanguageObject LOProperties = new LanguageObject("Properties", "属性");
        LanguageObject LOFilters = new LanguageObject("Filters", "过滤");
        /// <summary>
        /// Holds the caption of the filters page, recorded in InitTab; the page-changing handler
        /// recognises the filters page by this text.
        /// </summary>
        string prevPageText;
        string color = "";

        private IContainer components = null;

        /// <summary>
        /// 构造
        /// </summary>
        public PermissionFiltersGUI()
        {
            this.InitializeComponent();
        }

        #region 使用PTabControl控件需要重写的方法

        /// <summary>
        /// 获取左侧菜单
        /// </summary>
        /// <returns></returns>
        protected override IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> pTabVos = new List<PTabVo>();
            // One menu entry per returned group, in the order the service gives them; an empty
            // result yields an empty menu.
            IList<YgPfiltersgroup> ygFiltersgroup = pFiltersServer.SelectPFiltersGroup(location);
            foreach (YgPfiltersgroup ygPfiltersgroup in ygFiltersgroup)
            {
                PTabVo pTabVo = new PTabVo();
                pTabVo.ShortName = ygPfiltersgroup.Shortname;
                pTabVo.Name = ygPfiltersgroup.Name;
                pTabVos.Add(pTabVo);
            }
            return pTabVos;
        }

        /// <summary>
        /// 根据ShortName获取对应Tab的表记录
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        protected override PTabVo GetPTabVo(string shortName)
        {
            PTabVo pTabVo = new PTabVo();
            // An empty shortName skips the lookup and leaves a blank record, which the properties
            // view still receives and reloads.
            if (!string.IsNullOrEmpty(shortName))
            {
                YgPfiltersgroup ygPfiltersgroup = pFiltersServer.GetDalreTorPFiltersGroupByShortName(shortName, location);
                pTabVo.ShortName = ygPfiltersgroup.Shortname;
                pTabVo.Name = ygPfiltersgroup.Name;
            }
            //视图1赋值、更改、刷新
            pPropertiesUi.PTabVo = pTabVo;
            pPropertiesUi.ReloadData();

            // 判定传入的表记录如果真实无效则返回null 让基类不赋值
            if (string.IsNullOrEmpty(pTabVo.ShortName))
            {
                return null;
            }
            else
            {
                return pTabVo;
            }
        }

        /// <summary>
        /// 初始化Tab视图
        /// </summary>
        protected override void InitTab()
        {
            base.InitTab();
            #region  属性
            pPropertiesUi.Dock = DockStyle.Fill;
            pPropertiesUi.PTabControl = this;
            XtraTabPage pgP = new XtraTabPage();
            pgP.Dock = DockStyle.Fill;
            // Only the properties page gets a Tag; the filters page is identified by its caption
            // and index instead.
            pgP.Tag = "1";
            // Uses the display caption when there is one and otherwise falls back to the English
            // caption.
            pgP.Text = !string.IsNullOrEmpty(LOProperties.DisplayCaption) ? LOProperties.DisplayCaption : LOProperties.ENCaption;
            pgP.Controls.Add(pPropertiesUi);
            this.xtcTab.TabPages.Add(pgP);
            #endregion

            #region  过滤
            //加载视图2的用户控件
            pFiltersUi.Dock = DockStyle.Fill;
            //这里的this指的是本窗口 也就是说 视图菜单以及切换视图这样的逻辑全部在本窗口内进行
            pFiltersUi.PTabControl = this;
            //视图2的布局
            XtraTabPage pgD = new XtraTabPage();
            pgD.Dock = DockStyle.Fill;
            pgD.Text = !string.IsNullOrEmpty(LOFilters.DisplayCaption) ? LOFilters.DisplayCaption : LOFilters.ENCaption;
            // Must be recorded after the caption is chosen, so that it matches the text compared
            // in xtcTab_SelectedPageChanging.
            prevPageText = pgD.Text;
            pgD.Controls.Add(pFiltersUi);
            this.xtcTab.TabPages.Add(pgD);
            #endregion

            this.xtcTab.SelectedPageChanged += xtcTab_SelectedPageChanged;
            this.xtcTab.SelectedPageChanging += xtcTab_SelectedPageChanging;
        }

        #endregion 使用PTabControl控件需要重写的方法




        private void xtcTab_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Warns only when the page being left has the filters caption and the filters view
            // reports unsaved edits; on Cancel the switch is aborted and the user stays on the
            // page.
            if (e.PrevPage.Text == prevPageText && pFiltersUi.isEdit)
            {
                DialogResult dialogResult = MsgBox.InfoMsgBox("Warning", new string[] { "Unsaved configuration, sure to leave the page?", "设置未保存，确定要离开本页面？" }, MessageBoxButtons.OKCancel);
                if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }

        }
        #region 页面切换第二个视图加载数据

        /// <summary>
        /// 视图切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtcTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Index 1 targets the filters page, the second page added in InitTab.
            if (this.xtcTab.SelectedTabPageIndex == 1)
            {
                // With no group selected, the filters view keeps whatever it already shows.
                if (pFiltersUi.PTabVo != null)
                {
                    // 页面切换先清空列表数据
                    pFiltersUi.List.Clear();
                    List<YgPfilters> dalretorFiltersViewVos = pFiltersServer.SelectPFilters(pFiltersUi.PTabVo.ShortName, location);
                    // If the service returns no rows, List stays the list cleared above, so
                    // Initdata gets an empty list instead of rows from the previous group.
                    if (dalretorFiltersViewVos.Count != 0)
                    {
                        //页面切换绑定视图控件数据源
                        pFiltersUi.List = dalretorFiltersViewVos;
                    }
                    pFiltersUi.Initdata(pFiltersUi.List);
                }
            }
        }

        #endregion 页面切换第二个视图加载数据
        private void PermissionFiltersGUI_Load(object sender, EventArgs e)
        {
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            // Called once directly so the current skin is applied at load, not only after the next
            // style change.
            LookAndFeel_StyleChanged(null, null);
        }
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            ChangedStyle(this.LookAndFeel.ActiveSkinName, "");
        }
        #region 切换颜色
        private void ChangedStyle(string color1, string color2)
        {
            // Only these two skin names change the filters view's colours; any other skin leaves
            // them as they are.
            switch (color1)
            {
                case "Engaging Metropolis Dark":
                    PFiltersUI.colorChange("black"); break;
                case "Engaging Metropolis":
                    PFiltersUI.colorChange(""); break;

            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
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
        /// Sets font-based scaling and wires the Load handler that starts the skin tracking.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "PermissionFiltersGUI";
            this.Load += new EventHandler(this.PermissionFiltersGUI_Load);
            this.ResumeLayout(false);
        }
    }
}
