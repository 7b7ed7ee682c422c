/*
 * Hosts a scenario list (ModelDisplay) above a Calculation panel in a vertical split, loads the
 * group's scenarios into the list, and passes a selected scenario to the calculation panel. The
 * Calculation and IGroupBLLService properties must be set before use. On Load the Calculation is
 * docked into the lower panel and its EnableGrid event is linked to the list. Once GroupId is set,
 * Init fills the list and reloads the calculation from a queued work item.
 */
using Ats.Foundation.Utils;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public class CalculationUI : UserControl
    {
        private ModelDisplay modelDisplay1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.ComponentModel.IContainer components = null;

        public CalculationUI()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because modelDisplay1 only exists once that has
            // run.
            modelDisplay1.SceneSelect += modelDisplay1_SceneSelect;

        }

        private void modelDisplay1_SceneSelect(string pair, string scnid, string ofrId)
        {
            // Passes the selected scene straight on. calculation1 is null until the Calculation
            // property is assigned, so that property must be set before any scene can be chosen.
            calculation1.Init(pair, scnid, ofrId);
        }

        /// <summary>
        /// Not created in InitializeComponent. It is supplied through the Calculation property and
        /// only placed on screen in CalculationUI_Load.
        /// </summary>
        private Calculation calculation1;

        /// <summary>
        /// 计算
        /// </summary>
        public Calculation Calculation
        {
            get { return calculation1; }
            set { calculation1 = value; }
        }

        private IGroupBLLService iGroupBLLService;

        /// <summary>
        /// 逻辑服务，,具体请看look<see cref="GroupBLLService"/>
        /// </summary>
        public IGroupBLLService IGroupBLLService
        {
            get { return iGroupBLLService; }
            set { iGroupBLLService = value; }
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

        /// <summary>
        /// Both lists are filled by Init's work item; pairLt is loaded but not read anywhere else
        /// in this class.
        /// </summary>
        IList<Ats.Model.Blender.ScnDefTbl> scnlist = null;
        IList<Ats.Model.DataManager.StaticData.CcypairTbl> pairLt = null;

        /// <summary>
        /// 加载其他界面数据
        /// </summary>
        public void Init()
        {
            // With a null or empty GroupId, Init does nothing and leaves the list and the
            // calculation as they were.
            if (!string.IsNullOrEmpty(groupId))
            {
                //开异步线程加载其他ListView的数据，Delegate没有使用Control.InvokeRequired属性判断是否应该使用 Begininvoke方法调用委托。这将导致控件上出现间歇性和不可预知的错误

                //此线程加载画面下方的所有币种对和情景
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    pairLt = iGroupBLLService.GetPairs();
                    //根据GroupId查询Scenario信息
                    scnlist = iGroupBLLService.GetScnDefTblsByGroupId(groupId, "02");
                    foreach (Ats.Model.Blender.ScnDefTbl item in scnlist)
                    {
                        // Rewrites codes in place into display text. "0" becomes "Manual", with
                        // times cleared and Strusind "1"/other shown as "Y"/"N". Any other value
                        // becomes "Auto", with times formatted and Strusind cleared.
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
                    }
                    modelDisplay1.Scnlist = scnlist;
                    modelDisplay1.Init();
                    //获取理论币种对的数据
                    calculation1.GroupId = groupId;
                    calculation1.Reload();
                });
            }
        }

        /// <summary>
        /// Formats the first four characters of a stored time as HH:MM. For example, "0930" or
        /// "093015" gives "09:30"; null, empty or shorter input such as "930" gives "".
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

        public void Clear()
        {
            // Clears both panels but leaves groupId and the stored lists untouched.
            calculation1.Clear();
            modelDisplay1.Clear();
        }

        private void CalculationUI_Load(object sender, System.EventArgs e)
        {
            calculation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Panel2.Controls.Add(calculation1);
            // Subscribed on Load rather than in the constructor because calculation1 is assigned
            // through the property after construction.
            calculation1.EnableGrid += calculation1_EnableGrid;
        }

        private void calculation1_EnableGrid(bool obj)
        {
            // Lets the calculation panel switch the scenario list on or off.
            this.modelDisplay1.setEnable(obj);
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
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.modelDisplay1 = new ModelDisplay();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.modelDisplay1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(686, 313);
            this.splitContainerControl1.SplitterPosition = 145;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // modelDisplay1
            // 
            this.modelDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modelDisplay1.Location = new System.Drawing.Point(0, 0);
            this.modelDisplay1.Name = "modelDisplay1";
            this.modelDisplay1.Scnlist = null;
            this.modelDisplay1.Size = new System.Drawing.Size(686, 145);
            this.modelDisplay1.TabIndex = 0;
            // 
            // CalculationUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "CalculationUI";
            this.Size = new System.Drawing.Size(686, 313);
            this.Load += new System.EventHandler(this.CalculationUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
