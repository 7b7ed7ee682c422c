namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
	partial class ForwardSpotRate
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbcAskLight = new DevExpress.XtraEditors.LabelControl();
            this.lbcBidGen = new DevExpress.XtraEditors.LabelControl();
            this.lbcBidLight = new DevExpress.XtraEditors.LabelControl();
            this.lbcAskGen = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbcAskLight, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbcBidGen, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbcBidLight, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbcAskGen, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(121, 23);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbcAskLight
            // 
            this.lbcAskLight.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbcAskLight.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbcAskLight.Appearance.Options.UseFont = true;
            this.lbcAskLight.Appearance.Options.UseForeColor = true;
            this.lbcAskLight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbcAskLight.Location = new System.Drawing.Point(76, 4);
            this.lbcAskLight.Margin = new System.Windows.Forms.Padding(0);
            this.lbcAskLight.Name = "lbcAskLight";
            this.lbcAskLight.Size = new System.Drawing.Size(20, 19);
            this.lbcAskLight.TabIndex = 2;
            this.lbcAskLight.Text = "00";
            // 
            // lbcBidGen
            // 
            this.lbcBidGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbcBidGen.Appearance.Options.UseTextOptions = true;
            this.lbcBidGen.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbcBidGen.Location = new System.Drawing.Point(27, 9);
            this.lbcBidGen.Margin = new System.Windows.Forms.Padding(0);
            this.lbcBidGen.Name = "lbcBidGen";
            this.lbcBidGen.Size = new System.Drawing.Size(11, 14);
            this.lbcBidGen.TabIndex = 0;
            this.lbcBidGen.Text = "0.";
            // 
            // lbcBidLight
            // 
            this.lbcBidLight.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbcBidLight.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbcBidLight.Appearance.Options.UseFont = true;
            this.lbcBidLight.Appearance.Options.UseForeColor = true;
            this.lbcBidLight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbcBidLight.Location = new System.Drawing.Point(38, 4);
            this.lbcBidLight.Margin = new System.Windows.Forms.Padding(0);
            this.lbcBidLight.Name = "lbcBidLight";
            this.lbcBidLight.Size = new System.Drawing.Size(20, 19);
            this.lbcBidLight.TabIndex = 1;
            this.lbcBidLight.Text = "00";
            // 
            // lbcAskGen
            // 
            this.lbcAskGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbcAskGen.Appearance.Options.UseTextOptions = true;
            this.lbcAskGen.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbcAskGen.Location = new System.Drawing.Point(65, 9);
            this.lbcAskGen.Margin = new System.Windows.Forms.Padding(0);
            this.lbcAskGen.Name = "lbcAskGen";
            this.lbcAskGen.Size = new System.Drawing.Size(11, 14);
            this.lbcAskGen.TabIndex = 0;
            this.lbcAskGen.Text = "0.";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl5.Location = new System.Drawing.Point(60, 3);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(2, 17);
            this.labelControl5.TabIndex = 3;
            // 
            // ForwardSpotRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ForwardSpotRate";
            this.Size = new System.Drawing.Size(121, 23);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl lbcAskGen;
		private DevExpress.XtraEditors.LabelControl lbcBidLight;
		private DevExpress.XtraEditors.LabelControl lbcAskLight;
		private DevExpress.XtraEditors.LabelControl lbcBidGen;
        private DevExpress.XtraEditors.LabelControl labelControl5;

	}
}
