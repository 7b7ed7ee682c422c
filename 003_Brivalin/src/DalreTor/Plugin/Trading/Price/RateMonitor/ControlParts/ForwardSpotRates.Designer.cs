namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
	partial class ForwardSpotRates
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
			if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForwardSpotRates));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.forwardSpotRateReferenceSpot = new Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts.ForwardSpotRate();
            this.forwardSpotRateCurrentSpot = new Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts.ForwardSpotRate();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.forwardSpotRateReferenceSpot, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.forwardSpotRateCurrentSpot, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // forwardSpotRateReferenceSpot
            // 
            resources.ApplyResources(this.forwardSpotRateReferenceSpot, "forwardSpotRateReferenceSpot");
            this.forwardSpotRateReferenceSpot.ForeColor2 = System.Drawing.Color.Red;
            this.forwardSpotRateReferenceSpot.Name = "forwardSpotRateReferenceSpot";
            // 
            // forwardSpotRateCurrentSpot
            // 
            resources.ApplyResources(this.forwardSpotRateCurrentSpot, "forwardSpotRateCurrentSpot");
            this.forwardSpotRateCurrentSpot.ForeColor2 = System.Drawing.Color.Black;
            this.forwardSpotRateCurrentSpot.Name = "forwardSpotRateCurrentSpot";
            // 
            // ForwardSpotRates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ForwardSpotRates";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private ForwardSpotRate forwardSpotRateReferenceSpot;
		private ForwardSpotRate forwardSpotRateCurrentSpot;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
