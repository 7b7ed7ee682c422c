/*
 * Shows symbol records in a tabbed navigation control. The child views in PropertiesUI become tab
 * pages, and the business service supplies the records. Each symbol becomes a PTabVo whose Id and
 * ShortName hold the symbol's short name and whose Name holds its description. The service must be
 * assigned before the base control asks for data. Looking up one symbol also pushes the result
 * into the view on the selected tab and reloads that view.
 */
using Brivalin.UI.PTabControl;
using Ats.Model.RN;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    public class SymbolGUI : PTabControl
    {
        /// <summary>
        /// Both lookups use this service without a null check, so it must be set first.
        /// </summary>
        private ISymbolBLLService iSymbolBLLService;

        public ISymbolBLLService ISymbolBLLService
        {
            get { return iSymbolBLLService; }
            set { iSymbolBLLService = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public SymbolGUI()
        {
            InitializeComponent();
        }

        IList<IPTabUI> propertiesUI = new List<IPTabUI>();
        /// <summary>
        /// 导航窗体集合；初始化时添加
        /// </summary>
        public IList<IPTabUI> PropertiesUI
        {
            get { return propertiesUI; }
            set
            {
                // A null assignment is ignored, so InitTab always has a list to iterate.
                if (value != null)
                {
                    propertiesUI = value;
                }
            }
        }

        /// <summary>
        ///  调用业务层获取数据
        /// </summary>
        /// <returns></returns>
        protected override IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> PTabVoList = new List<PTabVo>();

            //调用业务层获取数据
            IList<RonaSymbol> symbolList = iSymbolBLLService.SelectRonaSymbol();
            // An empty result gives the caller an empty list, never null.
            if (symbolList.Count > 0)
            {
                //循环取值
                foreach (RonaSymbol symbol in symbolList)
                {
                    PTabVo ptabVo = new PTabVo();
                    // The short name fills both Id and ShortName, so it acts as the record's key.
                    ptabVo.Id = symbol.ShortName;
                    ptabVo.ShortName = symbol.ShortName;
                    ptabVo.Name = symbol.Description;
                    PTabVoList.Add(ptabVo);
                }
            }
            return PTabVoList;
        }

        /// <summary>
        /// 调用业务层获取数据
        /// </summary>
        /// <param name="shortName">短名</param>
        /// <returns>PTabVo</returns>
        protected override PTabVo GetPTabVo(string shortName)
        {
            // An object is always created, so the selected view receives one even when the name is
            // empty or no symbol matches. Its fields then stay unset.
            PTabVo ptabVo = new PTabVo();

            if (!string.IsNullOrEmpty(shortName))
            {
                //调用业务层获取数据
                RonaSymbol symbol = iSymbolBLLService.SelectRonaSymbolByShortName(shortName);
                if (symbol != null)
                {
                    ptabVo.Id = symbol.ShortName;
                    ptabVo.ShortName = symbol.ShortName;
                    ptabVo.Name = symbol.Description;
                }
            }
            //对选中的chilld设置ptabVo
            IPTabUI pTabUI = xtcTab.SelectedTabPage.Controls[0] as IPTabUI;
            pTabUI.PTabVo = ptabVo;
            pTabUI.ReloadData();

            // The view has already been updated at this point, but the caller still gets null when
            // no symbol was found.
            if (string.IsNullOrEmpty(ptabVo.ShortName))
            {
                return null;
            }
            return ptabVo;
        }

        /// <summary>
        /// 初始化导航窗体
        /// </summary>
        protected override void InitTab()
        {
            base.InitTab();
            //将子窗体集合放入导航窗体中
            foreach (Control control in propertiesUI)
            {
                // Each entry must be both a Control and an IPTabUI. The back-reference lets the
                // view reach this navigation control.
                IPTabUI pTabUI = control as IPTabUI;
                pTabUI.PTabControl = this;
                control.Dock = DockStyle.Fill;
                DevExpress.XtraTab.XtraTabPage xtraTabPage = new DevExpress.XtraTab.XtraTabPage();
                xtraTabPage.Dock = DockStyle.Fill;
                xtraTabPage.Text = control.Text;
                xtraTabPage.Controls.Add(control);
                xtcTab.TabPages.Add(xtraTabPage);
            }
            //设置唯一的Key
            xtcTab.TabPages[0].Tag = "1";
        }

        protected override void Dispose(bool disposing)
        {
            // No designer components are created here, so this branch runs only if components gets
            // assigned elsewhere.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 【由 Windows 窗体设计器生成】
        /// 设计器支持需要的方法
        /// 不要使用代码编辑器修改该方法的内容。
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
    }
}
