namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    partial class PointControl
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
            this.tblyControl = new System.Windows.Forms.TableLayoutPanel();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tblyControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tblyControl
            // 
            this.tblyControl.ColumnCount = 2;
            this.tblyControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyControl.Controls.Add(this.spinEdit1, 0, 0);
            this.tblyControl.Controls.Add(this.labelControl1, 0, 0);
            this.tblyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyControl.Location = new System.Drawing.Point(0, 0);
            this.tblyControl.Margin = new System.Windows.Forms.Padding(0);
            this.tblyControl.Name = "tblyControl";
            this.tblyControl.RowCount = 1;
            this.tblyControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblyControl.Size = new System.Drawing.Size(99, 24);
            this.tblyControl.TabIndex = 0;
            // 
            // spinEdit1
            // 
            this.spinEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(49, 0);
            this.spinEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.spinEdit1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.spinEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.spinEdit1.Properties.Appearance.Options.UseFont = true;
            this.spinEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit1.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.spinEdit1.Properties.AutoHeight = false;
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEdit1.Properties.Mask.EditMask = "F2";
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            131072});
            this.spinEdit1.Properties.MinValue = new decimal(new int[] {
            999999,
            0,
            0,
            -2147352576});
            this.spinEdit1.Size = new System.Drawing.Size(50, 24);
            this.spinEdit1.TabIndex = 4;
            this.spinEdit1.EditValueChanged += new System.EventHandler(this.spinEdit1_EditValueChanged);
            this.spinEdit1.Paint += new System.Windows.Forms.PaintEventHandler(this.spinEdit1_Paint);
            this.spinEdit1.Resize += new System.EventHandler(this.spinEdit1_Resize);
            this.spinEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spinEdit1_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(153)))));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 24);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.labelControl1_Paint);
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            this.labelControl1.Resize += new System.EventHandler(this.labelControl1_Resize);
            // 
            // PointControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyControl);
            this.Name = "PointControl";
            this.Size = new System.Drawing.Size(99, 24);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PointControl_Paint);
            this.Leave += new System.EventHandler(this.PointControl_Leave);
            this.Resize += new System.EventHandler(this.PointControl_Resize);
            this.tblyControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblyControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
    }
}
