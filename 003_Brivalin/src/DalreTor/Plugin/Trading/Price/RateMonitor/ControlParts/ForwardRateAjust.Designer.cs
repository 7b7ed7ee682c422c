using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    partial class ForwardRateAjust
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Component Designer generated code


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForwardRateAjust));
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbcLeft = new DevExpress.XtraEditors.LabelControl();
            this.lbcTop = new DevExpress.XtraEditors.LabelControl();
            this.lbcRight = new DevExpress.XtraEditors.LabelControl();
            this.lbcBottom = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lbcLeft
            // 
            this.lbcLeft.Appearance.ImageIndex = 2;
            this.lbcLeft.Appearance.ImageList = this.imageCollection2;
            this.lbcLeft.Appearance.Options.UseTextOptions = true;
            resources.ApplyResources(this.lbcLeft, "lbcLeft");
            this.lbcLeft.Name = "lbcLeft";
            this.lbcLeft.MouseLeave += new System.EventHandler(this.lbcLeft_MouseLeave);
            this.lbcLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcLeft_MouseDown);
            this.lbcLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcLeft_MouseUp);
            // 
            // lbcTop
            // 
            this.lbcTop.Appearance.ImageIndex = 0;
            this.lbcTop.Appearance.ImageList = this.imageCollection2;
            this.lbcTop.Appearance.Options.UseTextOptions = true;
            resources.ApplyResources(this.lbcTop, "lbcTop");
            this.lbcTop.Name = "lbcTop";
            this.lbcTop.MouseLeave += new System.EventHandler(this.lbcTop_MouseLeave);
            this.lbcTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcTop_MouseDown);
            this.lbcTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcTop_MouseUp);
            // 
            // lbcRight
            // 
            this.lbcRight.Appearance.ImageIndex = 3;
            this.lbcRight.Appearance.ImageList = this.imageCollection2;
            this.lbcRight.Appearance.Options.UseTextOptions = true;
            resources.ApplyResources(this.lbcRight, "lbcRight");
            this.lbcRight.Name = "lbcRight";
            this.lbcRight.MouseLeave += new System.EventHandler(this.lbcRight_MouseLeave);
            this.lbcRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcRight_MouseDown);
            this.lbcRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcRight_MouseUp);
            // 
            // lbcBottom
            // 
            this.lbcBottom.Appearance.ImageIndex = 1;
            this.lbcBottom.Appearance.ImageList = this.imageCollection2;
            this.lbcBottom.Appearance.Options.UseTextOptions = true;
            resources.ApplyResources(this.lbcBottom, "lbcBottom");
            this.lbcBottom.Name = "lbcBottom";
            this.lbcBottom.MouseLeave += new System.EventHandler(this.lbcBottom_MouseLeave);
            this.lbcBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbcBottom_MouseDown);
            this.lbcBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbcBottom_MouseUp);
            // 
            // ForwardRateAjust
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbcBottom);
            this.Controls.Add(this.lbcRight);
            this.Controls.Add(this.lbcTop);
            this.Controls.Add(this.lbcLeft);
            this.Controls.Add(this.labelControl1);
            this.Name = "ForwardRateAjust";
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private ImageCollection imageCollection2;
        private LabelControl labelControl1;
        private LabelControl lbcLeft;
        private LabelControl lbcTop;
        private LabelControl lbcRight;
        private LabelControl lbcBottom;

    }
}
