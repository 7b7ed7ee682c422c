namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomCombox {
    partial class ComBoxLayoutControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.comboxOpt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboxValue = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboxOpt.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboxValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboxOpt
            // 
            this.comboxOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboxOpt.EditValue = "!=";
            this.comboxOpt.Location = new System.Drawing.Point(3, 1);
            this.comboxOpt.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.comboxOpt.Name = "comboxOpt";
            this.comboxOpt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboxOpt.Properties.Items.AddRange(new object[] {
            "=",
            "!="});
            this.comboxOpt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboxOpt.Size = new System.Drawing.Size(48, 20);
            this.comboxOpt.TabIndex = 0;
            this.comboxOpt.EditValueChanged += new System.EventHandler(this.comboxValue_EditValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Controls.Add(this.comboxOpt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboxValue, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(180, 23);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // comboxValue
            // 
            this.comboxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboxValue.Location = new System.Drawing.Point(54, 1);
            this.comboxValue.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.comboxValue.Name = "comboxValue";
            this.comboxValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboxValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboxValue.Size = new System.Drawing.Size(126, 20);
            this.comboxValue.TabIndex = 1;
            this.comboxValue.EditValueChanged += new System.EventHandler(this.comboxValue_EditValueChanged);
            // 
            // ComBoxLayoutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ComBoxLayoutControl";
            this.Size = new System.Drawing.Size(180, 23);
            ((System.ComponentModel.ISupportInitialize)(this.comboxOpt.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboxValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit comboxOpt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.ComboBoxEdit comboxValue;
    }
}
