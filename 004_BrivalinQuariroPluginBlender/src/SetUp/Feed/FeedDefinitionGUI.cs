/*
 * Builds a two-page tab control for feed definitions on top of PTabControl. One page hosts a
 * properties view and the other a definition view; both views and the data service come from the
 * Spring container unless they were assigned beforehand. InitTab wires the dependencies and adds
 * the pages. GetAllPTabVo turns every stored definition row into a tab item, and GetPTabVo looks
 * up a single row by short name and pushes it into the properties view. InitTab has to run before
 * either lookup, because both lookups use the service and GetPTabVo also uses the properties view.
 */
using System.Collections.Generic;
using Brivalin.UI.PTabControl;
using System;
using Brivalin.Quariro.Plugin.Blender.SetUp.Feed.Properties;
using Brivalin.Quariro.Plugin.Blender.SetUp.Feed.Definition;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Feed
{
    public partial class FeedDefinitionGUI : PTabControl
    {
        //属性标签
        private PropertiesUI propertiesUi;
        
        public PropertiesUI PropertiesUI
        {
        	get {return propertiesUi;}
        	set {propertiesUi = value;}
        }
        //定义标签
        private DefinitionUI definitionUi;
        
        public DefinitionUI DefinitionUI
        {
        	get {return definitionUi;}
        	set {definitionUi = value;}
        }
        
        private IFeedDefinitionBLLService ifeeddefintionbllService;
        
        public IFeedDefinitionBLLService IFeedDefintionBLLService
        {
        	get {return ifeeddefintionbllService;}
        	set {ifeeddefintionbllService = value;}
        }
        #region domain Object
		private LanguageObject LOProperties = new LanguageObject("Properties", "属性");
        private LanguageObject LODefinition = new LanguageObject("Definition", "定义"); 
        #endregion
        public FeedDefinitionGUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps each definition row to a tab item: DtsrSn becomes the string Id, DtsrNm the
        /// ShortName and Dsc the Name. Items keep the service's order, and an empty result gives an
        /// empty list.
        /// </summary>
        protected override IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> list = new List<PTabVo>();
            
            //获取数据库所有类型的定义信息
            IList<Ats.Model.Blender.DtsrDefTbl> infoLt = ifeeddefintionbllService.SelectDtsrDefTbls();
            
            foreach (Ats.Model.Blender.DtsrDefTbl infoBean in infoLt)   //转换为标签类型的数据集合
            {
            	PTabVo ptvo = new PTabVo();
            	ptvo.Id = infoBean.DtsrSn.ToString();
            	ptvo.ShortName = infoBean.DtsrNm;
            	ptvo.Name = infoBean.Dsc;
            	
            	list.Add(ptvo);
            }
            
            return list;
        }
        

        /// <summary>
        /// The properties view is always refreshed, even for an empty short name. In that case it
        /// gets a blank PTabVo and the method returns null. A row whose DtsrNm is empty also yields
        /// null, although the view still shows that row.
        /// </summary>
        protected override PTabVo GetPTabVo(string shortName)
        {
            PTabVo vo = new PTabVo();
            
            if(!string.IsNullOrEmpty(shortName)){
                Ats.Model.Blender.DtsrDefTbl infoBean = ifeeddefintionbllService.SelectDtsrDefTblByShortName(shortName);
                vo.Id = infoBean.DtsrSn.ToString();
                vo.ShortName = infoBean.DtsrNm;
                vo.Name = infoBean.Dsc;
            }
            
            // Needs propertiesUi to be set, which InitTab does. Otherwise this line throws.
            propertiesUi.PTabVo = vo;
            propertiesUi.ReloadData();
            
            if (string.IsNullOrEmpty(vo.ShortName))
            {
                return null;
            }
            else
            {
                return vo;
            }
        }

        protected override void InitTab()
        {
        	// Each dependency is fetched from Spring only when it is still null, so a value
        	// assigned earlier through the property is kept.
        	if(IFeedDefintionBLLService == null)
        		 IFeedDefintionBLLService = Common.Core.SpringHelper.GetObject<IFeedDefinitionBLLService>("feedDefinitionBLLService");
        	if(PropertiesUI == null)
        		PropertiesUI = Common.Core.SpringHelper.GetObject<PropertiesUI>("propertiesUi");
        	if(DefinitionUI == null)
        		DefinitionUI = Common.Core.SpringHelper.GetObject<DefinitionUI>("definitionUi");
        	
            // The base setup runs first, and the two pages are then appended to xtcTab in order:
            // properties first, definition second.
            base.InitTab();
            
            //属性
            propertiesUi.Dock = System.Windows.Forms.DockStyle.Fill;
            // Gives the properties view a reference back to this tab control. The definition view
            // gets the same reference below.
            propertiesUi.PTabControl = this;
            DevExpress.XtraTab.XtraTabPage propertiesTabPage = new DevExpress.XtraTab.XtraTabPage();
            propertiesTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            // Only the properties page gets the Tag "1"; the definition page has no tag.
            propertiesTabPage.Tag = "1";
            // Uses the localized caption when it is non-empty and falls back to the English
            // caption otherwise.
            propertiesTabPage.Text = (!string.IsNullOrEmpty(LOProperties.DisplayCaption) ? LOProperties.DisplayCaption : LOProperties.ENCaption);
            propertiesTabPage.Controls.Add(propertiesUi);
            xtcTab.TabPages.Add(propertiesTabPage);
            
            //定义
            definitionUi.Dock = System.Windows.Forms.DockStyle.Fill;
            definitionUi.PTabControl = this;
            DevExpress.XtraTab.XtraTabPage definitionTabPage = new DevExpress.XtraTab.XtraTabPage();
            definitionTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            definitionTabPage.Text = (!string.IsNullOrEmpty(LODefinition.DisplayCaption) ? LODefinition.DisplayCaption : LODefinition.ENCaption);
            definitionTabPage.Controls.Add(definitionUi);
            xtcTab.TabPages.Add(definitionTabPage);
        }
    }
}
