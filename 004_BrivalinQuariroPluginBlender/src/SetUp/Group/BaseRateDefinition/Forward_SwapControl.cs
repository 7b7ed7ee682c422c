/*
 * Shows a group's forward/swap scenarios in a ModelDisplay above a Forward_SwapUI, which is
 * supplied through ForWardSwapUI and docked into the lower split panel on Load. Given GroupId,
 * IGroupBLLService, ICcy and IsUser, Init loads pairs, scenarios and output-data configuration in
 * a queued work item. It turns the configuration into a pair-to-tenor map and rewrites scenario
 * codes for display. It then drops gold pairs unless IsUser is "Y" and keeps only scenarios whose
 * pair has at least one tenor. Selecting a scene hands the pair list, group, pair and scenario id
 * to the lower panel, and clear resets the lists, the map and the lower panel on the GUI thread.
 */
using Ats.Foundation.Utils;
using Brivalin.Common.Data;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public class Forward_SwapControl : UserControl
    {
        /// <summary>
        /// Compared against "Y" in Init to decide whether gold pairs stay listed. Equals is called
        /// on it there, so it must be non-null by then.
        /// </summary>
        private string isUser;
        private ICcy iCcy;
        private ModelDisplay modelDisplay;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 查看是否为user
        /// </summary>
        public string IsUser
        {
            get { return isUser; }
            set { isUser = value; }
        }

        /// <summary>
        ///ICcy
        /// </summary>
        public ICcy ICcy
        {
            get { return iCcy; }
            set { iCcy = value; }
        }

        private IGroupBLLService iGroupBLLService;

        /// <summary>
        /// 逻辑服务
        /// </summary>
        public IGroupBLLService IGroupBLLService
        {
            get { return iGroupBLLService; }
            set { iGroupBLLService = value; }
        }
        private Forward_SwapUI forWardSwapUI;

        /// <summary>
        ///Forward_SwapUI
        /// </summary>
        public Forward_SwapUI ForWardSwapUI
        {
            get { return forWardSwapUI; }
            set { forWardSwapUI = value; }
        }

        private string groupId;
        /// <summary>
        /// 组ID
        /// </summary>
        public string GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        IList<Ats.Model.Blender.ScnDefTbl> scnlist = null;
        List<Ats.Model.DataManager.StaticData.CcypairTbl> pairLt = null;
        /// <summary>
        /// Maps each pair name to its tenor codes. setMap only adds to it, so it keeps growing
        /// across Init calls until clear empties it.
        /// </summary>
        private Dictionary<String, List<String>> pairTenorMap = new Dictionary<string, List<string>>();

        public Forward_SwapControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用动态代码技术(Thread.Invoke())实现
        /// </summary>
        public void clear()
        {
            // When called from another thread, clear re-enters itself on the control's thread
            // through Invoke and waits. This means the clearing below runs on the GUI thread.
            if (this.InvokeRequired)
            {
                Simple sim = new Simple(clear);
                this.Invoke(sim, null);
            }
            else
            {
                Brivalin.Common.CheckThread.EnsureMainGuiThread();
                if (scnlist != null && scnlist.Count > 0)
                {
                    scnlist.Clear();
                }
                if (pairLt != null && pairLt.Count > 0)
                {
                    pairLt.Clear();
                }
                if (forWardSwapUI != null)
                {
                    // The lower panel is cleared through its own clear, and this step is skipped
                    // when no Forward_SwapUI has been supplied.
                    forWardSwapUI.clear();
                }

                if (pairTenorMap != null && pairTenorMap.Count > 0)
                {
                    pairTenorMap.Clear();
                }
            }
        }

        /// <summary>
        /// 加载其他界面数据
        /// </summary>
        public void Init()
        {
            // Nothing is loaded for a null or empty GroupId.
            if (!string.IsNullOrEmpty(groupId))
            {
                //开异步线程加载其他ListView的数据，Delegate没有使用Control.InvokeRequired属性判断是否应该使用 Begininvoke方法调用委托。这将导致控件上出现间歇性和不可预知的错误

                //此线程加载画面下方的所有币种对和情景
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    pairLt = iGroupBLLService.GetPairs();
                    //根据GroupId查询Scenario信息
                    scnlist = iGroupBLLService.GetScnDefTblsByGroupId(groupId, "02");
                    // These configuration rows decide which scenarios survive filterData, so they
                    // are mapped before the scenario loop and the filtering.
                    List<Ats.Model.Blender.OtptDataCfgTbl> otptDataCfgTbls = iGroupBLLService.getOtptDataCfgTbl("", groupId);
                    //set those pair and tenor into map.
                    setMap(otptDataCfgTbls);

                    //Gold's information is recorded in listView. And Gold's information will be found in other OptData Tbl. 
                    IList<Ats.Model.Blender.ScnDefTbl> temp = new List<Ats.Model.Blender.ScnDefTbl>();
                    foreach (Ats.Model.Blender.ScnDefTbl item in scnlist)
                    {
                        // "0" becomes "Manual", with times cleared and Strusind shown as "Y"/"N".
                        // Any other value becomes "Auto", with HH:MM times and Strusind cleared.
                        if (item.AutoChgScnInd == "0")//Manual
                        {
                            item.AutoChgScnInd = "Manual";
                            item.Sttm = null;
                            item.Edtm = null;
                            if (item.Strusind == "1")
                            {
                                item.Strusind = "Y";
                            }
                            else
                            {
                                item.Strusind = "N";
                            }
                        }
                        else
                        {
                            item.AutoChgScnInd = "Auto";
                            item.Sttm = getTimeDisplay(item.Sttm);
                            item.Edtm = getTimeDisplay(item.Edtm);
                            item.Strusind = null;
                        }
                        // Gold rows stay in scnlist; only temp leaves them out.
                        if (!iCcy.IsGoldBySymbol(item.CcypairEngshtnm))
                        {
                            temp.Add(item);
                        }
                    }
                    // Only IsUser "Y" sees gold pairs. Any other value, such as "N" or "", gets
                    // the list without them.
                    if (!isUser.Equals("Y"))
                    {
                        modelDisplay.Scnlist = temp;
                    }
                    else
                    {
                        modelDisplay.Scnlist = scnlist;
                    }

                    //filter some data.
                    modelDisplay.Scnlist = filterData(modelDisplay.Scnlist);

                    modelDisplay.Init();
                });
            }
        }

        /// <summary>
        /// set those pair and tenor into map.
        /// </summary>
        /// <param name="otptDataCfgTbls">list</param>
        private void setMap(List<Ats.Model.Blender.OtptDataCfgTbl> otptDataCfgTbls)
        {
            // Rows with an empty pair name are skipped. A pair whose rows all have an empty TrmCd
            // still gets a key with an empty list, which filterData treats as having no tenors.
            if (otptDataCfgTbls != null && otptDataCfgTbls.Count > 0)
            {
                foreach (Ats.Model.Blender.OtptDataCfgTbl item in otptDataCfgTbls)
                {
                    if (!String.IsNullOrEmpty(item.CcypairEngshtnm))
                    {
                        // Repeated rows for one pair append to its list, so a tenor code can
                        // appear more than once; filterData only looks at the count.
                        if (pairTenorMap.ContainsKey(item.CcypairEngshtnm))
                        {
                            if (!String.IsNullOrEmpty(item.TrmCd))
                                pairTenorMap[item.CcypairEngshtnm].Add(item.TrmCd);
                        }
                        else
                        {
                            List<String> temp = new List<string>();
                            if (!String.IsNullOrEmpty(item.TrmCd))
                                temp.Add(item.TrmCd);
                            pairTenorMap.Add(item.CcypairEngshtnm, temp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// filter some pairs
        /// </summary>
        /// <param name="scnDefTbls"></param>
        /// <returns></returns>
        private IList<Ats.Model.Blender.ScnDefTbl> filterData(IList<Ats.Model.Blender.ScnDefTbl> scnDefTbls)
        {
            // Example: the map {USDJPY:[1M], EURUSD:[]} with scenarios USDJPY, EURUSD and GBPUSD
            // keeps only USDJPY. EURUSD has no tenors and GBPUSD has no key. Scenarios with an
            // empty pair name are always kept.
            if (scnDefTbls != null && scnDefTbls.Count > 0)
            {
                // Removals are collected first and applied after the loop, because changing a
                // List<T> inside its own foreach throws InvalidOperationException.
                List<Ats.Model.Blender.ScnDefTbl> deletes = new List<Ats.Model.Blender.ScnDefTbl>();
                foreach (Ats.Model.Blender.ScnDefTbl item in scnDefTbls)
                {
                    if (!String.IsNullOrEmpty(item.CcypairEngshtnm))
                    {
                        if (pairTenorMap.ContainsKey(item.CcypairEngshtnm))
                        {
                            if (pairTenorMap[item.CcypairEngshtnm].Count <= 0)
                                deletes.Add(item);
                        }
                        else
                        {
                            deletes.Add(item);
                        }
                    }
                }
                if (deletes.Count > 0)
                {
                    foreach (Ats.Model.Blender.ScnDefTbl item in deletes)
                    {
                        scnDefTbls.Remove(item);
                    }
                }
            }
            return scnDefTbls;
        }

        /// <summary>
        /// Same format as in CalculationUI: "0930" gives "09:30", and null or fewer than four
        /// characters gives "".
        /// </summary>
        private string getTimeDisplay(string temp)
        {
            string value = "";
            if (!string.IsNullOrEmpty(temp))
            {
                if (temp.Length >= 4)
                {
                    value = temp.Substring(0, 2) + ":" + temp.Substring(2, 2);
                }
            }
            return value;
        }

        private void modelDisplay_SceneSelect(string pair, string scnid, string ofrId)
        {
            // pairLt stays null until Init's work item has run, so a selection made earlier passes
            // a null pair list.
            forWardSwapUI.PairList = pairLt;
            forWardSwapUI.GroupId = this.groupId;
            forWardSwapUI.setPairAndSecnid(pair, scnid);
        }

        private void Forward_SwapControl_Load(object sender, EventArgs e)
        {
            // forWardSwapUI comes from the ForWardSwapUI property, so it must be set before the
            // control loads; InitializeComponent leaves the lower panel empty.
            forWardSwapUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Panel2.Controls.Add(forWardSwapUI);
            forWardSwapUI.EnableGrid += forWardSwapUI_EnableGrid;
            // Resize handling is attached only on Load, after the lower panel is in place.
            this.SizeChanged += new System.EventHandler(this.Forward_SwapControl_SizeChanged);
        }

        private void Forward_SwapControl_SizeChanged(object sender, EventArgs e)
        {
            // The net change is zero: the splitter ends at the same position, but it is assigned
            // twice on every resize.
            this.splitContainerControl1.SplitterPosition += 5;
            this.splitContainerControl1.SplitterPosition -= 5;
        }
        
        private void forWardSwapUI_EnableGrid(bool obj)
        {
            // The lower panel's EnableGrid flag switches the scenario list on or off.
            modelDisplay.setEnable(obj);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.modelDisplay = new ModelDisplay();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelDisplay
            // 
            this.modelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modelDisplay.Location = new System.Drawing.Point(0, 0);
            this.modelDisplay.Name = "modelDisplay";
            this.modelDisplay.Scnlist = null;
            this.modelDisplay.Size = new System.Drawing.Size(645, 176);
            this.modelDisplay.TabIndex = 0;
            this.modelDisplay.SceneSelect += new ModelDisplay.SceneSelectDel(this.modelDisplay_SceneSelect);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.modelDisplay);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(645, 511);
            this.splitContainerControl1.SplitterPosition = 176;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // Forward_SwapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "Forward_SwapControl";
            this.Size = new System.Drawing.Size(645, 511);
            this.Load += new System.EventHandler(this.Forward_SwapControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
