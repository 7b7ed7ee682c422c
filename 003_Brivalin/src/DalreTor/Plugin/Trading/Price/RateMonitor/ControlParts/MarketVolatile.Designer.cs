namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
	partial class MarketVolatile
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
			this.ceNormal = new DevExpress.XtraEditors.CheckEdit();
			this.ceVolatile = new DevExpress.XtraEditors.CheckEdit();
			this.ceHighVolatile = new DevExpress.XtraEditors.CheckEdit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ceNormal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceVolatile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceHighVolatile.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
			this.tableLayoutPanel1.Controls.Add(this.ceNormal, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.ceVolatile, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.ceHighVolatile, 3, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(237, 35);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// ceNormal
			// 
			this.ceNormal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ceNormal.Location = new System.Drawing.Point(17, 1);
			this.ceNormal.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.ceNormal.Name = "ceNormal";
			this.ceNormal.Properties.Appearance.BackColor = System.Drawing.Color.LawnGreen;
			this.ceNormal.Properties.Appearance.Options.UseBackColor = true;
			this.ceNormal.Properties.AutoHeight = false;
			this.ceNormal.Properties.Caption = "Normal";
			this.ceNormal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.ceNormal.Properties.RadioGroupIndex = 0;
			this.ceNormal.Size = new System.Drawing.Size(65, 33);
			this.ceNormal.TabIndex = 0;
			this.ceNormal.TabStop = false;
			this.ceNormal.Tag = "Normal";
			// 
			// ceVolatile
			// 
			this.ceVolatile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ceVolatile.Location = new System.Drawing.Point(82, 1);
			this.ceVolatile.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.ceVolatile.Name = "ceVolatile";
			this.ceVolatile.Properties.Appearance.BackColor = System.Drawing.Color.Orange;
			this.ceVolatile.Properties.Appearance.Options.UseBackColor = true;
			this.ceVolatile.Properties.AutoHeight = false;
			this.ceVolatile.Properties.Caption = "Volatile";
			this.ceVolatile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.ceVolatile.Properties.RadioGroupIndex = 0;
			this.ceVolatile.Size = new System.Drawing.Size(66, 33);
			this.ceVolatile.TabIndex = 1;
			this.ceVolatile.TabStop = false;
			this.ceVolatile.Tag = "Volatile";
			// 
			// ceHighVolatile
			// 
			this.ceHighVolatile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ceHighVolatile.Location = new System.Drawing.Point(148, 1);
			this.ceHighVolatile.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.ceHighVolatile.Name = "ceHighVolatile";
			this.ceHighVolatile.Properties.Appearance.BackColor = System.Drawing.Color.Red;
			this.ceHighVolatile.Properties.Appearance.Options.UseBackColor = true;
			this.ceHighVolatile.Properties.AutoHeight = false;
			this.ceHighVolatile.Properties.Caption = "High Volatile";
			this.ceHighVolatile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.ceHighVolatile.Properties.RadioGroupIndex = 0;
			this.ceHighVolatile.Size = new System.Drawing.Size(89, 33);
			this.ceHighVolatile.TabIndex = 2;
			this.ceHighVolatile.TabStop = false;
			this.ceHighVolatile.Tag = "HighVolatile";
			// 
			// MarketVolatile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "MarketVolatile";
			this.Size = new System.Drawing.Size(237, 35);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ceNormal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceVolatile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceHighVolatile.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.CheckEdit ceNormal;
		private DevExpress.XtraEditors.CheckEdit ceVolatile;
		private DevExpress.XtraEditors.CheckEdit ceHighVolatile;
	}
}
