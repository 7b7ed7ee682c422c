/*
 * Shows a tab control with a properties page and a filters page for the archive filter groups of
 * one location. GetAllPTabVo turns each group from the service into a tab entry, and GetPTabVo
 * looks up one group by short name and passes it to the properties UI to reload. InitTab adds both
 * pages and records the filters page caption, which the page-changing handler uses to ask before
 * leaving with unsaved filter edits. Selecting the second page reloads the filters for the current
 * group. The service and both UI controls must be set through their properties before InitTab or
 * any lookup runs, because they are used without null checks.
 */
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters.Filters;
using Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters.Properties;
using Ats.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters
{
    public class ArchiveFiltersGUI : PTabControl
    {
        /// <summary>
        /// Fixed location passed to every service query in this class.
        /// </summary>
        private string location = LocalParams.LOCATION_PARAM;
        private APropertiesUI aPropertiesUi;
        private AFiltersUI aFiltersUi;
        private IArchiveFiltersBLLService archiveFilterService;
        /// <summary>
        /// Holds an English and a Chinese caption; InitTab shows DisplayCaption and falls back to
        /// ENCaption when it is empty.
        /// </summary>
        private LanguageObject LOProperties = new LanguageObject("Properties", "属性");
        private LanguageObject LOFilters = new LanguageObject("Filters", "过滤");
        private System.ComponentModel.IContainer components = null;

        public ArchiveFiltersGUI()
        {
            InitializeComponent();
        }

        public APropertiesUI APropertiesUI
        {
            get { return aPropertiesUi; }
            set { aPropertiesUi = value; }
        }

        public AFiltersUI AFiltersUI
        {
            get { return aFiltersUi; }
            set { aFiltersUi = value; }
        }

        /// <summary>
        /// Builds one PTabVo per group the service returns for the location, copying Shortname and
        /// Name and keeping the service's order.
        /// </summary>
        protected override IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> pTablist = new List<PTabVo>();
            IList<DalreTorAFiltersGroup> groupList = archiveFilterService.SelectAFiltersGroup(location);
            foreach (DalreTorAFiltersGroup directivePropertyGroup in groupList)
            {
                PTabVo pTabVo = new PTabVo();
                pTabVo.ShortName = directivePropertyGroup.Shortname;
                pTabVo.Name = directivePropertyGroup.Name;
                pTablist.Add(pTabVo);
            }
            return pTablist;
        }

        /// <summary>
        /// The properties UI is always given the result and reloaded, even when nothing was found.
        /// If shortName is empty or no group matches, it gets an empty PTabVo and the method
        /// returns null.
        /// </summary>
        protected override PTabVo GetPTabVo(string shortName)
        {
            PTabVo pTabVo = new PTabVo();
            if (!string.IsNullOrEmpty(shortName))
            {
                DalreTorAFiltersGroup directivePropertyGroup = archiveFilterService.GetDalreTorAFiltersGroupByShortName(shortName, location);
                if (directivePropertyGroup != null)
                {
                    pTabVo.ShortName = directivePropertyGroup.Shortname;
                    pTabVo.Name = directivePropertyGroup.Name;
                }
            }
            aPropertiesUi.PTabVo = pTabVo;
            aPropertiesUi.ReloadData();
            return string.IsNullOrEmpty(pTabVo.ShortName) ? null : pTabVo;
        }

        /// <summary>
        /// Pages are added after the base setup: properties at index 0 and filters at index 1, the
        /// index that xtcTab_SelectedPageChanged checks for.
        /// </summary>
        protected override void InitTab()
        {
            base.InitTab();
            #region Properties
            this.aPropertiesUi.Dock = DockStyle.Fill;
            this.aPropertiesUi.PTabControl = this;

            XtraTabPage tabPage = new XtraTabPage();
            tabPage.Dock = DockStyle.Fill;
            tabPage.Tag = "1";
            tabPage.Text = !string.IsNullOrEmpty(LOProperties.DisplayCaption) ? LOProperties.DisplayCaption : LOProperties.ENCaption;
            tabPage.Controls.Add(this.aPropertiesUi);
            this.xtcTab.TabPages.Add(tabPage);
            #endregion
            #region Filters
            this.aFiltersUi.Dock = DockStyle.Fill;
            this.aFiltersUi.PTabControl = this;

            XtraTabPage tabPage1 = new XtraTabPage();
            tabPage1.Dock = DockStyle.Fill;
            tabPage1.Text = !string.IsNullOrEmpty(LOFilters.DisplayCaption) ? LOFilters.DisplayCaption : LOFilters.ENCaption;
            // Stores the filters caption so the page-changing handler can tell when the filters
            // page is being left.
            prevPageText = tabPage1.Text;
            tabPage1.Controls.Add(this.aFiltersUi);
            this.xtcTab.TabPages.Add(tabPage1);
            #endregion
            // Handlers are attached only after both pages exist.
            this.xtcTab.SelectedPageChanged += new TabPageChangedEventHandler(xtcTab_SelectedPageChanged);
            this.xtcTab.SelectedPageChanging += new TabPageChangingEventHandler(xtcTab_SelectedPageChanging);
        }

        /// <summary>
        /// The previous tab page
        /// </summary>
        private string prevPageText;

        /// <summary>
        /// The check compares page text, so it runs when leaving any page whose caption equals the
        /// filters caption. If the filters UI has edits, a bilingual OK/Cancel prompt appears.
        /// Cancel sets e.Cancel, which keeps the current page selected.
        /// </summary>
        private void xtcTab_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.PrevPage.Text == prevPageText)
            {
                if (aFiltersUi.isEdit)
                {
                    DialogResult result = MsgBox.InfoMsgBox("Warning", new String[] {"Unsaved configuration, sure to leave the page?",
                   "设置未保存，确定要离开本页面？"}, MessageBoxButtons.OKCancel);
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Index 1 is the filters page. Nothing is reloaded when the filters UI has no PTabVo.
        /// </summary>
        private void xtcTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (this.xtcTab.SelectedTabPageIndex == 1)
            {
                if (aFiltersUi.PTabVo != null)
                {
                    // The list is cleared first. If the query returns no rows, Initdata therefore
                    // gets an empty list rather than the previous group's filters.
                    aFiltersUi.List.Clear();
                    List<DalreTorAFilters> dataList = archiveFilterService.selectByAFilterGroupShortName(aFiltersUi.PTabVo.ShortName, location);
                    if (dataList.Count != 0)
                    {
                        aFiltersUi.List = dataList;
                    }
                    aFiltersUi.Initdata(aFiltersUi.List);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are freed only on an explicit dispose; base cleanup runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Componet Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// IArchiveFiltersBLLService
        /// </summary>
        public IArchiveFiltersBLLService IArchiveFiltersBLLService
        {
            // Service used for all group and filter lookups in this control.
            get { return archiveFilterService; }
            set { archiveFilterService = value; }
        }

        #endregion
    }
}
