/*
 * Edits the modifier groups for one modifier type, set through ModifType, on top of PTabControl.
 * GetAllPTabVo lists the groups of that type, and GetPTabVo looks one group up by short name. The
 * lookup stores that group in po and pushes it to MPropertiesUI. InitTab adds a Properties page
 * and a Modifier page and hooks the page-change events. Leaving the Modifier page with unsaved
 * edits asks for confirmation. Switching to index 1 hands MModifierUI the current short name and
 * po. MPropertiesUI, MModifierUI, IModifiersBLLService and ModifType must all be set before
 * InitTab or any lookup runs.
 */
using Ats.Model.YG;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Public.Objects;
using DevExpress.XtraEditors;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Dalretor.Plugin.DataManager.Modifiers.Properties;
using Brivalin.Dalretor.Plugin.DataManager.Modifiers.Modifier;
using Brivalin.UI.PTabControl;
using Ats.Model.Common;
using System.Linq;

namespace Brivalin.Dalretor.Plugin.DataManager.Modifiers
{
    public partial class ModifiersGUI : PTabControl
    {

        /// <summary>
        /// 修改类型
        /// </summary>
        public string ModifType { get; set; }

        /// <summary>
        /// Properties UI
        /// </summary>
        public MPropertiesUI MPropertiesUI { get; set; }
        /// <summary>
        /// Modifier UI
        /// </summary>
        public MModifierUI MModifierUI { get; set; }

        /// <summary>
        /// 模型业务
        /// </summary>
        public IModifiersBLLService IModifiersBLLService { get; set; }

        /// <summary>
        /// 语言对象
        /// </summary>
        private LanguageObject LOProperties = new LanguageObject("Properties", "属性");
        /// <summary>
        /// InitTab uses DisplayCaption when it is non-empty and falls back to ENCaption otherwise.
        /// </summary>
        private LanguageObject LOModifier = new LanguageObject("Modifier", "点差");

        /// <summary>
        /// 初始化
        /// </summary>
        public ModifiersGUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取所有TabVo
        /// </summary>
        /// <returns></returns>
        protected override IList<PTabVo> GetAllPTabVo()
        {
            // The result is never null. It is empty when the grouped dictionary is empty or has no
            // entry for ModifType.
            IList<PTabVo> pTabVos = new List<PTabVo>();
            List<YgModifiersgroup> ygModifiersgroups = IModifiersBLLService.SelectYgModifiersgroup();
            // The service groups all modifier groups by key, and only the list under ModifType is
            // used.
            Dictionary<string, IList<YgModifiersgroup>> DicygModifiersgroups = IModifiersBLLService.GetDalreTorModifiersGroupDic(ygModifiersgroups);
            if (DicygModifiersgroups.Count != 0)
            {
                if (DicygModifiersgroups.Keys.Contains(ModifType))
                {
                    foreach (var item in DicygModifiersgroups[ModifType])
                    {
                        // Only ShortName and Name are filled here. Id is set only by GetPTabVo.
                        PTabVo pTabVo = new PTabVo();
                        pTabVo.ShortName = item.Shortname;
                        pTabVo.Name = item.Name;
                        pTabVos.Add(pTabVo);
                    }
                }
                
            }
            return pTabVos;
        }

        /// <summary>
        /// 按短名查找
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        protected override PTabVo GetPTabVo(string shortName)
        {
            PTabVo pTabVo = new PTabVo();
            if (!string.IsNullOrEmpty(shortName))
            {
                // po is shared with xtcTab_SelectedPageChanged. For a null or empty shortName it
                // keeps the previously loaded group. When the lookup finds nothing it becomes
                // null.
                po = IModifiersBLLService.SelectYgModifiersgroupByShortName(shortName);
                if (po != null)
                {
                    pTabVo.ShortName = po.Shortname;
                    pTabVo.Name = po.Name;
                    // The short name also serves as the Id.
                    pTabVo.Id = po.Shortname;
                }

            }
            // MPropertiesUI is reloaded even when the lookup fails, so it then shows an empty
            // PTabVo rather than the previous group.
            MPropertiesUI.PTabVo = pTabVo;
            MPropertiesUI.ReloadData();
            // Null is returned both for an empty shortName and for a short name with no matching
            // group.
            if (string.IsNullOrEmpty(pTabVo.ShortName))
            {
                return null;
            }
            return pTabVo;
        }

        /// <summary>
        /// 点差标签页的标题
        /// </summary>
        private string prevPageText;

        /// <summary>
        /// 当前點差
        /// </summary>
        private YgModifiersgroup po;

        /// <summary>
        /// 初始化Tab
        /// </summary>
        protected override void InitTab()
        {
            // The base call runs first because the pages below are added to xtcTab.
            base.InitTab();
            

            MPropertiesUI.MType = ModifType;
            MPropertiesUI.Dock = DockStyle.Fill;
            MPropertiesUI.PTabControl = this;
            XtraTabPage tabPageProperty = new XtraTabPage();
            tabPageProperty.Dock = DockStyle.Fill;
            // Only the Properties page gets a Tag. The Modifier page is recognised by its caption
            // instead.
            tabPageProperty.Tag = "1";
            tabPageProperty.Text = !string.IsNullOrEmpty(LOProperties.DisplayCaption) ? LOProperties.DisplayCaption : LOProperties.ENCaption;
            tabPageProperty.Controls.Add(MPropertiesUI);
            xtcTab.TabPages.Add(tabPageProperty);

            MModifierUI.Dock = DockStyle.Fill;
            MModifierUI.MType = ModifType;
            MModifierUI.PTabControl = this;
            XtraTabPage tabPageModifier = new XtraTabPage();
            tabPageModifier.Dock = DockStyle.Fill;
            tabPageModifier.Text = !string.IsNullOrEmpty(LOModifier.DisplayCaption) ? LOModifier.DisplayCaption : LOModifier.ENCaption;
            // The caption is remembered so the changing handler can tell when the user is leaving
            // the Modifier page.
            prevPageText = tabPageModifier.Text;
            tabPageModifier.Controls.Add(MModifierUI);
            xtcTab.TabPages.Add(tabPageModifier);

            
            // The handlers are subscribed on every InitTab call.
            this.xtcTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcTab_SelectedPageChanged);
            this.xtcTab.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtcTab_SelectedPageChanging);
        }

        /// <summary>
        /// 标签页改变前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtcTab_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // e.PrevPage is the page being left. The prompt appears only when that page carries
            // the Modifier caption and MModifierUI reports unsaved edits.
            if (e.PrevPage.Text == prevPageText && MModifierUI.isEdit)
            {
                var result = MsgBox.InfoMsgBox("Warning", new string[] { "Unsaved configuration, sure to leave the page?", "设置未保存，确定要离开本页面？" }, MessageBoxButtons.OKCancel);
                if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the user on the Modifier page. OK lets the switch go ahead
                    // without saving or clearing isEdit here.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 标签页改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtcTab_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The page is identified by its index, 1, not by its caption as in the changing
            // handler.
            if (this.xtcTab.SelectedTabPageIndex == 1)
            {
                if (MModifierUI.PTabVo != null)
                {
                    // po is the group GetPTabVo last stored, so it can be null if the last lookup
                    // found nothing.
                    MModifierUI.ModifiersChangeTabPage(MModifierUI.PTabVo.ShortName, po);
                }

            }
        }
    }
}
