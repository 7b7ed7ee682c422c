namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Taker
{
    partial class TOptCombinedUI
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOptCombinedUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn1 = new Trading.FX.ComControl.BtSubmit();
            this.btn2 = new Trading.FX.ComControl.BtSubmit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tlpOpenDelta = new System.Windows.Forms.TableLayoutPanel();
            this.ceOpenDeltaHedge = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlpOpenDelta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOpenDeltaHedge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlpOpenDelta, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btn1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn2, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btn1
            // 
            this.btn1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn1.Appearance.BackColor")));
            this.btn1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn1.Appearance.Font")));
            this.btn1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn1.Appearance.ForeColor")));
            this.btn1.Appearance.Options.UseBackColor = true;
            this.btn1.Appearance.Options.UseFont = true;
            this.btn1.Appearance.Options.UseForeColor = true;
            this.btn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.InquiryOrderAction = Trading.Order.InquiryOrder.InquiryOrderAction.Submit;
            this.btn1.Name = "btn1";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn2.Appearance.BackColor")));
            this.btn2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btn2.Appearance.Font")));
            this.btn2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btn2.Appearance.ForeColor")));
            this.btn2.Appearance.Options.UseBackColor = true;
            this.btn2.Appearance.Options.UseFont = true;
            this.btn2.Appearance.Options.UseForeColor = true;
            this.btn2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.InquiryOrderAction = Trading.Order.InquiryOrder.InquiryOrderAction.Close;
            this.btn2.Name = "btn2";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.BackColor")));
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tlpOpenDelta
            // 
            resources.ApplyResources(this.tlpOpenDelta, "tlpOpenDelta");
            this.tlpOpenDelta.Controls.Add(this.ceOpenDeltaHedge, 1, 0);
            this.tlpOpenDelta.Name = "tlpOpenDelta";
            // 
            // ceOpenDeltaHedge
            // 
            resources.ApplyResources(this.ceOpenDeltaHedge, "ceOpenDeltaHedge");
            this.ceOpenDeltaHedge.Name = "ceOpenDeltaHedge";
            this.ceOpenDeltaHedge.Properties.Caption = resources.GetString("ceOpenDeltaHedge.Properties.Caption");
            this.ceOpenDeltaHedge.CheckedChanged += new System.EventHandler(this.ceOpenDeltaHedge_CheckedChanged);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // TOptCombinedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TOptCombinedUI";
            this.Load += new System.EventHandler(this.OTakerUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tlpOpenDelta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceOpenDeltaHedge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit ceOpenDeltaHedge;
        private System.Windows.Forms.TableLayoutPanel tlpOpenDelta;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Trading.FX.ComControl.BtSubmit btn1;
        private Trading.FX.ComControl.BtSubmit btn2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
