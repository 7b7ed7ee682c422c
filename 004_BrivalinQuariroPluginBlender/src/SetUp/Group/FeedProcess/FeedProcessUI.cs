/*
 * Hosts the scenario editor and the scene-list/process pair as two sub-pages and loads them for
 * the group chosen in the navigation tab. ScenarioUI, SceneDisplay and Process are assigned from
 * outside, and wire places them into the pages and connects them once. From then on a scene picked
 * in SceneDisplay is passed to Process, and Process's EnableGrid and EventLoad events drive the
 * list. Becoming visible refreshes the group id and each tab switch reloads the shown sub-page;
 * the scenario editor reloads only on a group change, while the scene list is reread on every
 * load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Ats.Model.Blender;
using Ats.Model.Common;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.UI.PTabControl;
using DevExpress.XtraTab;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess
{
    /// <summary>
    /// 优质数据处理页：两个子页。“场景”编辑本组的数据处理场景(ScenarioUI，类型 01)；
    /// “数据处理”上方列出场景(SceneDisplay)，选中一个后下方(Process)设置它的数据源、容差检查和合成算法。
    /// 子页在显示时按导航上选中的组加载。
    /// </summary>
    public class FeedProcessUI : UserControl, IPTabUI
    {
        /// <summary>
        /// 现货/远期合成算法的系统参数名：Parval 为代码，ParmNm 为显示名
        /// </summary>
        private const string SpotTypeParam = "SpotOfrIntegMtdcd";
        private const string ForwardTypeParam = "FwdOfrIntegMtdcd";

        /// <summary>
        /// Id of the selected group, or null when there is none; loadPage does nothing while it is
        /// null or empty.
        /// </summary>
        private string groupId;
        /// <summary>
        /// Group id each sub-page was last loaded for; comparing it with groupId means a sub-page
        /// is reset only when the group changes.
        /// </summary>
        private string scenarioLoaded;
        private string processLoaded;
        /// <summary>
        /// Set once the spot and forward method mappings have been read and handed to Process; they
        /// are not read again for later groups.
        /// </summary>
        private bool typeLoaded = false;
        private bool wired = false;

        private LanguageObject LOScenario = new LanguageObject("Scenario", "场景");
        private LanguageObject LOProcess = new LanguageObject("Feed Process", "数据处理");

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        public IGroupBLLService IGroupBLLService { get; set; }

        /// <summary>
        /// 场景编辑
        /// </summary>
        public ScenarioUI ScenarioUI { get; set; }

        /// <summary>
        /// 场景列表
        /// </summary>
        public SceneDisplay SceneDisplay { get; set; }

        /// <summary>
        /// 场景的数据处理设置
        /// </summary>
        public Process Process { get; set; }

        public FeedProcessUI()
        {
            InitializeComponent();
        }

        public void ReloadData()
        {
            // A tab with no ShortName counts as no group, even if it carries an Id.
            groupId = PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName) ? null : PTabVo.Id;
            loadPage();
        }

        /// <summary>
        /// 子控件在第一次加载时放进子页并连上事件
        /// </summary>
        private void FeedProcessUI_Load(object sender, EventArgs e)
        {
            wire();
        }

        private void wire()
        {
            // The flag stops the controls from being added and the handlers from being attached
            // twice, since both Load and loadPage call this.
            if (wired)
            {
                return;
            }
            wired = true;
            // ScenarioUI, SceneDisplay and Process must already be assigned here. IGroupBLLService
            // is copied to the children at this point only, so it must also be set before the
            // first call.
            ScenarioUI.Dock = DockStyle.Fill;
            ScenarioUI.IGroupBLLService = IGroupBLLService;
            xtpScenario.Controls.Add(ScenarioUI);
            SceneDisplay.Dock = DockStyle.Fill;
            splitContainerControl1.Panel1.Controls.Add(SceneDisplay);
            Process.Dock = DockStyle.Fill;
            Process.IGroupBLLService = IGroupBLLService;
            splitContainerControl1.Panel2.Controls.Add(Process);
            // Process's EnableGrid and EventLoad are forwarded straight to the list's setEnable
            // and setUIStatus.
            SceneDisplay.SceneSelect += SceneDisplay_SceneSelect;
            Process.EnableGrid += SceneDisplay.setEnable;
            Process.EventLoad += SceneDisplay.setUIStatus;
        }

        private void FeedProcessUI_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && PTabControl != null)
            {
                // Takes the tab currently selected in the navigation control, so showing this page
                // always loads that group.
                PTabVo = PTabControl.SelectedPTabVo;
                ReloadData();
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            loadPage();
        }

        /// <summary>
        /// 加载当前子页；组没变时不重复加载场景编辑(保留未保存的修改)，数据处理页每次显示都重读场景列表
        /// </summary>
        private void loadPage()
        {
            if (!Visible || string.IsNullOrEmpty(groupId))
            {
                return;
            }
            wire();
            if (xtraTabControl1.SelectedTabPage == xtpScenario)
            {
                if (scenarioLoaded != groupId)
                {
                    scenarioLoaded = groupId;
                    ScenarioUI.GroupId = groupId;
                    ScenarioUI.Init();
                }
            }
            else
            {
                // Waits for the Process handle to exist; until it does, the mappings are skipped
                // and tried again on the next load.
                if (!typeLoaded && Process.IsHandleCreated)
                {
                    typeLoaded = true;
                    Process.TypeSpot = typeMapping(SpotTypeParam);
                    Process.TypeForward = typeMapping(ForwardTypeParam);
                    Process.InitType();
                }
                // On a group change both the list and the detail are cleared before the new scenes
                // are requested.
                if (processLoaded != groupId)
                {
                    processLoaded = groupId;
                    SceneDisplay.Clear();
                    Process.Clear();
                }
                loadScenes();
            }
        }

        private BidirectionalMapping<string, string> typeMapping(string param)
        {
            BidirectionalMapping<string, string> map = new BidirectionalMapping<string, string>();
            foreach (StmCdParvalTbl item in IGroupBLLService.GetStmCdParvalTblByParam(param))
            {
                map.Add(item.Parval, item.ParmNm);
            }
            return map;
        }

        /// <summary>
        /// 场景列表在后台线程读取；代码转成显示值：手工场景不显示时间，自动场景不显示启用标志
        /// </summary>
        private void loadScenes()
        {
            // The group id is copied before queuing, so the query uses the group current at this
            // call even if groupId changes before the work item runs.
            string id = groupId;
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    List<ScnDefTbl> scnlist = IGroupBLLService.GetScnDefTblsByGroupId(id, "01");
                    foreach (ScnDefTbl item in scnlist)
                    {
                        // AutoChgScnInd "0" marks a manual scene: its times are dropped, Strusind
                        // "1" shows as Y and any other value as N. Every other indicator is an
                        // automatic scene with formatted times and no flag. The rows are rewritten
                        // in place, so afterwards they hold display text rather than codes.
                        if (item.AutoChgScnInd == "0")
                        {
                            item.AutoChgScnInd = "Manual";
                            item.Sttm = null;
                            item.Edtm = null;
                            item.Strusind = item.Strusind == "1" ? "Y" : "N";
                        }
                        else
                        {
                            item.AutoChgScnInd = "Auto";
                            item.Sttm = getTimeDisplay(item.Sttm);
                            item.Edtm = getTimeDisplay(item.Edtm);
                            item.Strusind = null;
                        }
                    }
                    SceneDisplay.PairLt = IGroupBLLService.GetPairs();
                    SceneDisplay.Scnlist = scnlist;
                    SceneDisplay.Init();
                }
                catch (Exception ex)
                {
                    // Only the message is logged and nothing is shown to the user.
                    LogHelper.Error(ex.Message);
                }
            });
        }

        /// <summary>
        /// "0930" 显示为 "09:30"；不足四位为空
        /// </summary>
        private string getTimeDisplay(string time)
        {
            // Reads the first four characters as HHMM: "1530" and "153000" both give "15:30",
            // while "930" or null gives an empty string.
            return !string.IsNullOrEmpty(time) && time.Length >= 4 ? time.Substring(0, 2) + ":" + time.Substring(2, 2) : "";
        }

        private void SceneDisplay_SceneSelect(string pair, string scnid)
        {
            // The list is switched off through setUIStatus(false) before Process loads the chosen
            // scene; SceneID is set on Process and is also passed to Init.
            SceneDisplay.setUIStatus(false);
            Process.SceneID = scnid;
            Process.Init(pair, scnid, groupId);
        }

        private void InitializeComponent()
        {
            this.xtraTabControl1 = new XtraTabControl();
            this.xtpScenario = new XtraTabPage();
            this.xtpProcess = new XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtpScenario, this.xtpProcess });
            this.xtraTabControl1.SelectedTabPage = this.xtpScenario;
            this.xtraTabControl1.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtpScenario.Name = "xtpScenario";
            this.xtpScenario.Text = LOScenario.DisplayCaption;
            this.xtpProcess.Name = "xtpProcess";
            this.xtpProcess.Text = LOProcess.DisplayCaption;
            this.xtpProcess.Controls.Add(this.splitContainerControl1);
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.SplitterPosition = 160;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "FeedProcessUI";
            this.Size = new System.Drawing.Size(800, 560);
            this.Load += new EventHandler(this.FeedProcessUI_Load);
            this.VisibleChanged += new EventHandler(this.FeedProcessUI_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtpScenario;
        private XtraTabPage xtpProcess;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    }
}
