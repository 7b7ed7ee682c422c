/*
 * Presents each group record from the group service as a tab entry and hosts four child panels
 * (properties, definition, feed process, base rate) on pages of one tab control. GetAllPTabVo maps
 * every record into a PTabVo. GetPTabVo looks one up by short name, hands it to the properties
 * panel and reloads that panel. InitTab wraps the four panels in pages in a fixed order, and the
 * page-change handler relies on that order to find the base rate page by index. The four panel
 * properties and the service must be assigned before these overrides run, since each is
 * dereferenced without a null check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Model.Blender;
using DevExpress.LookAndFeel;
using DevExpress.XtraTab;

using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.UI.PTabControl;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.Properties;
using Brivalin.UI;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.Definition;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group
{
    public partial class GroupGUI : PTabControl
    {
        private GPropertiesUI gPropertiesUI;
        private GDefinitionUI gDefinitionUI;
        private FeedProcessUI feedProcessUI;
        private BaseRateUI baseRateUI;
        /// <summary>
        /// GetAllPTabVo and GetPTabVo both call through this service, so it has to be set first.
        /// </summary>
        private IGroupBLLService iGroupBLLService;

        public GPropertiesUI GPropertiesUI
        {
            get { return gPropertiesUI; }
            set { gPropertiesUI = value; }
        }

        public GDefinitionUI GDefinitionUI
        {
            get { return gDefinitionUI; }
            set { gDefinitionUI = value; }
        }

        public FeedProcessUI FeedProcessUI
        {
            get { return feedProcessUI; }
            set { feedProcessUI = value; }
        }

        public BaseRateUI BaseRateUI
        {
            get { return baseRateUI; }
            set { baseRateUI = value; }
        }

        public IGroupBLLService IGroupBLLService
        {
            get { return iGroupBLLService; }
            set { iGroupBLLService = value; }
        }

        /// <summary>
        /// Each caption pairs an English text with a Chinese one; InitTab shows DisplayCaption and
        /// falls back to ENCaption when that is null or empty.
        /// </summary>
        private LanguageObject LOProperties = new LanguageObject("Properties", "属性");
        private LanguageObject LODefinition = new LanguageObject("Definition", "定义");
        private LanguageObject LOFeedProcess = new LanguageObject("FeedProcess", "优质数据处理");
        private LanguageObject LOBaseRate = new LanguageObject("BaseRateDefinition", "发布价格设置");

        public GroupGUI()
        {
            // The handler is attached once here. It picks the page by position, so it depends on
            // InitTab adding the pages in the order shown.
            InitializeComponent();

            //标签修改换页面事件
            xtcTab.SelectedPageChanged += xtcTab_SelectedPageChanged;
        }

        protected override IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> result = new List<PTabVo>();

            // The result keeps the service's order. An empty list yields no tab entries.
            IList<OfrGrpgTbl> ofrGrpgTbls = iGroupBLLService.SelectOfrGrpgTbls();
            foreach (OfrGrpgTbl ofrGrpgTbl in ofrGrpgTbls)
            {
                PTabVo pTabVo = new PTabVo();
                pTabVo.Id = ofrGrpgTbl.OfrGrpgId;
                pTabVo.ShortName = ofrGrpgTbl.OfrGrpgNm;
                pTabVo.Name = ofrGrpgTbl.Dsc;
                result.Add(pTabVo);
            }
            return result;
        }

        protected override PTabVo GetPTabVo(string shortName)
        {
            PTabVo result = new PTabVo();
            // A null or empty short name skips the lookup and leaves every field of the empty
            // PTabVo unset.
            if (!string.IsNullOrEmpty(shortName))
            {
                OfrGrpgTbl ofrGrpgTbl = iGroupBLLService.SelectOfrGrpgTblByShortName(shortName);
                result.Id = ofrGrpgTbl.OfrGrpgId;
                result.ShortName = ofrGrpgTbl.OfrGrpgNm;
                result.Name = ofrGrpgTbl.Dsc;
            }
            // The properties panel is updated before the null check, so a cleared selection also
            // reloads that panel with an empty PTabVo.
            gPropertiesUI.PTabVo = result;  // 赋值给子tab
            gPropertiesUI.ReloadData();     // 重新加载子tab数据
            // A null result is returned both for an empty input and for a found record whose
            // OfrGrpgNm is empty.
            if (string.IsNullOrEmpty(result.ShortName))
            {
                return null;
            }
            return result;
        }

        protected override void InitTab()
        {
            // Base setup runs first, and the four pages are then added after whatever it creates.
            base.InitTab();
            //属性
            gPropertiesUI.Dock = DockStyle.Fill;
            gPropertiesUI.PTabControl = this;
            XtraTabPage pTabPropertiesUI = new XtraTabPage();
            pTabPropertiesUI.Dock = DockStyle.Fill;
            // Only the properties page gets a Tag; the other three pages leave it null.
            pTabPropertiesUI.Tag = "1";
            // For example, if DisplayCaption is empty, the page shows the English text
            // "Properties".
            pTabPropertiesUI.Text = !string.IsNullOrEmpty(LOProperties.DisplayCaption) ? LOProperties.DisplayCaption : LOProperties.ENCaption;
            pTabPropertiesUI.Controls.Add(gPropertiesUI);
            xtcTab.TabPages.Add(pTabPropertiesUI);
            //定义
            gDefinitionUI.Dock = DockStyle.Fill;
            gDefinitionUI.PTabControl = this;
            XtraTabPage pTabDefinitionUI = new XtraTabPage();
            pTabDefinitionUI.Dock = DockStyle.Fill;
            pTabDefinitionUI.Text = !string.IsNullOrEmpty(LODefinition.DisplayCaption) ? LODefinition.DisplayCaption : LODefinition.ENCaption;
            pTabDefinitionUI.Controls.Add(gDefinitionUI);
            xtcTab.TabPages.Add(pTabDefinitionUI);
            //优质数据过滤处理
            feedProcessUI.Dock = DockStyle.Fill;
            feedProcessUI.PTabControl = this;
            XtraTabPage pTabFeedProcessUI = new XtraTabPage();
            pTabFeedProcessUI.Dock = DockStyle.Fill;
            pTabFeedProcessUI.Text = !string.IsNullOrEmpty(LOFeedProcess.DisplayCaption) ? LOFeedProcess.DisplayCaption : LOFeedProcess.ENCaption;
            pTabFeedProcessUI.Controls.Add(feedProcessUI);
            xtcTab.TabPages.Add(pTabFeedProcessUI);
            //发布价格设置
            baseRateUI.Dock = DockStyle.Fill;
            baseRateUI.PTabControl = this;
            XtraTabPage pTabBaseRateUI = new XtraTabPage();
            pTabBaseRateUI.Dock = DockStyle.Fill;
            pTabBaseRateUI.Text = !string.IsNullOrEmpty(LOBaseRate.DisplayCaption) ? LOBaseRate.DisplayCaption : LOBaseRate.ENCaption;
            pTabBaseRateUI.Controls.Add(baseRateUI);
            xtcTab.TabPages.Add(pTabBaseRateUI);
        }

        /// <summary>
        /// Tab 切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtcTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            //刷新发布价格Tab页面的计算符号
            if (xtcTab.SelectedTabPageIndex == 3)
            {
                // Index 3 is the fourth page added in InitTab, the base rate page. Changing the
                // page order or adding a page before it would make this refresh fire on the wrong
                // page.
                baseRateUI.RefreshCalculateSymbol();
            }
        }
    }
}
