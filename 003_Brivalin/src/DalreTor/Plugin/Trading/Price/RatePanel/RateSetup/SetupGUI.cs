/*
 * A dialog that hosts a RateSetupUI control on its single tab page and passes that control's
 * SaveEvent to an Action supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RateSetup;
using DevExpress.XtraTab;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RateSetup
{
    public class SetupGUI : XtraForm
    {
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tpRateSetup;

        RateSetupUI rateSetupUI = new RateSetupUI();

        private System.ComponentModel.IContainer components = null;

        public SetupGUI(Action method)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which is what creates tpRateSetup.
            tpRateSetup.Controls.Add(rateSetupUI);

            // The caller's method runs each time RateSetupUI raises SaveEvent.
            rateSetupUI.SaveEvent += method;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; the child controls are
            // released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupGUI));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tpRateSetup = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tpRateSetup;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpRateSetup});
            // 
            // tpRateSetup
            // 
            this.tpRateSetup.Name = "tpRateSetup";
            resources.ApplyResources(this.tpRateSetup, "tpRateSetup");
            // 
            // SetupGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupGUI";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
