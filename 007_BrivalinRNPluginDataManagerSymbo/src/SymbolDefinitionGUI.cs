/*
 * Shows symbol target destinations in a tab control. The injected service supplies
 * RonaTargetDestination records, and each becomes a PTabVo keyed by its short name. Each control
 * in PropertiesUI gets its own tab page when InitTab runs, so the list must be filled before then.
 * GetPTabVo looks up one entry, pushes it into the control on the selected page and reloads that
 * control. ISymbolBLLService must be assigned before either lookup is called.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ats.Model.RN;
using DevExpress.XtraGrid.Columns;
using Brivalin.UI.PTabControl;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    public class SymbolDefinitionGUI : PTabControl
    {
        private ISymbolBLLService iSymbolBLLService;
        public ISymbolBLLService ISymbolBLLService 
        {
            get { return iSymbolBLLService; }
            set { iSymbolBLLService = value; }
        }

        private IList<IPTabUI> propertiesUI = new List<IPTabUI>();
        public IList<IPTabUI> PropertiesUI
        {
            get
            {
                return propertiesUI;
            }
            set
            {
                // A null assignment is ignored, so the list is never null and InitTab can always
                // iterate it.
                if (null != value)
                {
                    propertiesUI = value;
                }
            }
        }

        private int tabCount = 0;
        private int i = 0;

        private System.ComponentModel.IContainer components = null;

        public SymbolDefinitionGUI()
        {
            InitializeComponent();
            this.xtcTab.SelectedPageChanged += new TabPageChangedEventHandler(xtcTab_SelectedPageChanged);
        }

        private void xtcTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (this.xtcTab.SelectedTabPageIndex == 2)
            {
            }
        }

        protected override IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> ptabVos = new List<PTabVo>();
            IList<RonaTargetDestination> list = iSymbolBLLService.SelectRonaTargetDestination();
            foreach (RonaTargetDestination vo in list)
            {
                PTabVo pVo = new PTabVo();
                // Id and ShortName both take the record's short name, while Description becomes
                // the display name.
                pVo.Id = vo.ShortName;
                pVo.ShortName = vo.ShortName;
                pVo.Name = vo.Description;
                ptabVos.Add(pVo);
            }            
            return ptabVos;
        }
        protected override PTabVo GetPTabVo(string shortName)
        {
            //获取PTabVo
            PTabVo pTabVo = null;
            // A null or empty short name yields no entry, so the selected tab is left untouched
            // and null is returned.
            if (!string.IsNullOrEmpty(shortName))
            {
                pTabVo = new PTabVo();
                RonaTargetDestination mo = iSymbolBLLService.SelectRonaTargetDestinationByShortName(shortName);
                // When no record matches, the entry keeps its default fields and its ShortName
                // stays unset.
                if (null != mo)
                {
                    pTabVo.Id = mo.ShortName;
                    pTabVo.ShortName = mo.ShortName;
                    pTabVo.Name = mo.Description;
                }
            }
            if (null != pTabVo)
            {
                // The first control on the selected page must implement IPTabUI. Pages built by
                // InitTab hold exactly one such control.
                IPTabUI tabUI = this.xtcTab.SelectedTabPage.Controls[0] as IPTabUI;
                tabUI.PTabVo = pTabVo;
                tabUI.ReloadData();

                // An unmatched short name still reloads the tab with the blank entry and then
                // returns null to the caller.
                if (string.IsNullOrEmpty(pTabVo.ShortName))
                {
                    return null;
                }
            }
            return pTabVo;
        }

        protected override void InitTab()
        {
            base.InitTab();
            // Each element is cast to Control, so every property UI must also be a Windows Forms
            // control.
            foreach (Control control in propertiesUI)
            {
                IPTabUI tabUI = control as IPTabUI;
                // The back-reference lets each tab UI reach this control.
                tabUI.PTabControl = this;
                control.Dock = DockStyle.Fill;
                XtraTabPage page = new XtraTabPage();
                page.Dock = DockStyle.Fill;
                page.Text = control.Text;
                page.Controls.Add(control);
                this.xtcTab.TabPages.Add(page);
                i++;
            }
            // Indexing page 0 assumes at least one page exists by this point.
            this.xtcTab.TabPages[0].Tag = "1";
            i = 0;
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要删除或修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SymbolGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SymbolGUI";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
