/*
 * Lists customer records from a business-logic service as tab entries and shows their details in
 * tab pages built from the supplied UI controls. The list and single-record lookups map each
 * customer's Shortname to both Id and ShortName, and its Description to Name. Assign the service
 * before either lookup runs, and fill PropertiesUI before InitTab builds the pages. GetPTabVo
 * pushes the chosen record into the selected page's view and reloads it.
 */
using Brivalin.Common;
using Brivalin.UI.PTabControl;
using System.Collections.Generic;
using System.Windows;

namespace Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition
{
    public class TargetdestAccountDefinitionGUI : PTabControl
    {
        //***************************************
        //分頁細部服務
        private ITargetdestAccountDefinitionBLLService iTargetdestAccountDefinitionBLLService;
        /// <summary>
        /// Both GetAllPTabVo and GetPTabVo call this service, so it has to be set before either
        /// runs.
        /// </summary>
        public ITargetdestAccountDefinitionBLLService ITargetdestAccountDefinitionBLLService { get => iTargetdestAccountDefinitionBLLService; set => iTargetdestAccountDefinitionBLLService = value; }

        //分頁上UI顯示
        private IList<IPTabUI> propertiesUI = new List<IPTabUI>();
        /// <summary>
        /// A null assignment is ignored, so the list stays non-null.
        /// </summary>
        public IList<IPTabUI> PropertiesUI { get => this.propertiesUI; set { if (value != null) propertiesUI = value; } }
        //分頁上UI顯示 end
        //***************************************

        private System.ComponentModel.IContainer components = null;

        public TargetdestAccountDefinitionGUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 取得列表
        /// </summary>
        /// <returns></returns>
        protected override IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> listPTabVo = new List<PTabVo>();
            IList<Ats.Model.RN.RonaCustomer> list = iTargetdestAccountDefinitionBLLService.SelectRonaCustomer();

            foreach (Ats.Model.RN.RonaCustomer p in list)
            {
                PTabVo pTabVo = new PTabVo();
                // Shortname is used as the Id, so that same value is what later comes back into
                // GetPTabVo for the lookup.
                pTabVo.Id = p.Shortname;
                pTabVo.ShortName = p.Shortname;
                pTabVo.Name = p.Description;
                listPTabVo.Add(pTabVo);
            }
            return listPTabVo;
        }
        /// <summary>
        /// 取得單筆
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        protected override PTabVo GetPTabVo(string shortName)
        {
            PTabVo pTabVo = new PTabVo();
            // A null or empty shortName skips the lookup and leaves the PTabVo unfilled.
            if (!string.IsNullOrEmpty(shortName))
            {
                Ats.Model.RN.RonaCustomer ronaCustomer = iTargetdestAccountDefinitionBLLService.SelectRonaCustomerByShortName(shortName);

                if (ronaCustomer != null)
                {
                    pTabVo.Id = ronaCustomer.Shortname;
                    pTabVo.ShortName = ronaCustomer.Shortname;
                    pTabVo.Name = ronaCustomer.Description;
                }
            }

            // The view gets the PTabVo and reloads even when no record matched, so it is refreshed
            // with unfilled values in that case.
            IPTabUI ipView = xtcTab.SelectedTabPage.Controls[0] as IPTabUI;
            ipView.PTabVo = pTabVo;
            ipView.ReloadData();

            // Returns null both for an empty shortName and when the service finds no customer.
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
        /// 初始化分頁，詳細資訊的Tab
        /// </summary>
        protected override void InitTab()
        {
            base.InitTab();

            // Each entry has to be a Control that also implements IPTabUI, because it is docked
            // and added to a page.
            foreach (System.Windows.Forms.Control item in propertiesUI)
            {

                IPTabUI ipView = item as IPTabUI;
                ipView.PTabControl = this;

                item.Dock = System.Windows.Forms.DockStyle.Fill;
                DevExpress.XtraTab.XtraTabPage xtraTabPage = new DevExpress.XtraTab.XtraTabPage();

                xtraTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
                // The tab caption comes from the hosted control's Text.
                xtraTabPage.Text = item.Text;
                xtraTabPage.Controls.Add(item);
                xtcTab.TabPages.Add(xtraTabPage);
            }

            xtcTab.TabPages[0].Tag = "1";
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TargetdestAccountDefinitionGUI";
            this.ResumeLayout(false);
        }
    }
}
