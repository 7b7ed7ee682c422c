namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.NewFrame
{
    partial class NewGroupForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGroupForm));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            group_shortName = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            group_name = new DevExpress.XtraEditors.TextEdit();
            dxError1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)group_shortName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)group_name.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxError1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 4);
            tableLayoutPanel1.Controls.Add(labelControl1, 1, 1);
            tableLayoutPanel1.Controls.Add(group_shortName, 2, 1);
            tableLayoutPanel1.Controls.Add(labelControl2, 1, 2);
            tableLayoutPanel1.Controls.Add(group_name, 2, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 2);
            tableLayoutPanel2.Controls.Add(btnOk, 0, 0);
            tableLayoutPanel2.Controls.Add(btnCancel, 2, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.Name = "btnOk";
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // group_shortName
            // 
            resources.ApplyResources(group_shortName, "group_shortName");
            group_shortName.Name = "group_shortName";
            group_shortName.Properties.DisplayFormat.FormatString = "\\\\d+";
            group_shortName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            group_shortName.Properties.EditFormat.FormatString = "\\\\d+";
            group_shortName.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            group_shortName.Properties.MaxLength = 6;
            group_shortName.EditValueChanged += group_shortName_EditValueChanged;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // group_name
            // 
            resources.ApplyResources(group_name, "group_name");
            group_name.Name = "group_name";
            group_name.Properties.MaxLength = 30;
            group_name.EditValueChanged += group_name_EditValueChanged;
            // 
            // dxError1
            // 
            dxError1.ContainerControl = this;
            // 
            // NewGroupForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewGroupForm";
            Load += NewGroupForm_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)group_shortName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)group_name.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxError1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit group_shortName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit group_name;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxError1;
    }
}
