namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.NewFrame
{
    partial class NewRecipientForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewRecipientForm));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            te_groupShortName = new DevExpress.XtraEditors.TextEdit();
            te_Name = new DevExpress.XtraEditors.TextEdit();
            te_address = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            te_shortName = new DevExpress.XtraEditors.TextEdit();
            dxError1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)te_groupShortName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)te_Name.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)te_address.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)te_shortName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxError1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 6);
            tableLayoutPanel1.Controls.Add(labelControl1, 1, 2);
            tableLayoutPanel1.Controls.Add(labelControl2, 1, 3);
            tableLayoutPanel1.Controls.Add(labelControl3, 1, 4);
            tableLayoutPanel1.Controls.Add(te_groupShortName, 2, 2);
            tableLayoutPanel1.Controls.Add(te_Name, 2, 3);
            tableLayoutPanel1.Controls.Add(te_address, 2, 4);
            tableLayoutPanel1.Controls.Add(labelControl4, 1, 1);
            tableLayoutPanel1.Controls.Add(te_shortName, 2, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 3);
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
            // labelControl2
            // 
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // te_groupShortName
            // 
            resources.ApplyResources(te_groupShortName, "te_groupShortName");
            te_groupShortName.Name = "te_groupShortName";
            te_groupShortName.Properties.ReadOnly = true;
            // 
            // te_Name
            // 
            resources.ApplyResources(te_Name, "te_Name");
            te_Name.Name = "te_Name";
            te_Name.Properties.MaxLength = 100;
            te_Name.EditValueChanged += te_Name_EditValueChanged;
            // 
            // te_address
            // 
            resources.ApplyResources(te_address, "te_address");
            te_address.Name = "te_address";
            te_address.EditValueChanged += te_address_EditValueChanged;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // te_shortName
            // 
            resources.ApplyResources(te_shortName, "te_shortName");
            te_shortName.Name = "te_shortName";
            te_shortName.Properties.MaxLength = 6;
            // 
            // dxError1
            // 
            dxError1.ContainerControl = this;
            // 
            // NewRecipientForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewRecipientForm";
            Load += NewRecipientForm_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)te_groupShortName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)te_Name.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)te_address.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)te_shortName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxError1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit te_groupShortName;
        private DevExpress.XtraEditors.TextEdit te_Name;
        private DevExpress.XtraEditors.TextEdit te_address;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxError1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit te_shortName;
    }
}
