namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.RecipientInfo
{
    partial class RecipientInfoGUI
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecipientInfoGUI));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            te_groupShortName = new DevExpress.XtraEditors.TextEdit();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            te_recipientName = new DevExpress.XtraEditors.TextEdit();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            te_EmailAddress = new DevExpress.XtraEditors.TextEdit();
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)te_groupShortName.Properties).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)te_recipientName.Properties).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)te_EmailAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(labelControl1, 1, 1);
            tableLayoutPanel1.Controls.Add(labelControl2, 1, 2);
            tableLayoutPanel1.Controls.Add(labelControl3, 1, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 2, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 2, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 2, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(te_groupShortName, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // te_groupShortName
            // 
            resources.ApplyResources(te_groupShortName, "te_groupShortName");
            te_groupShortName.Name = "te_groupShortName";
            te_groupShortName.Properties.ReadOnly = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(te_recipientName, 0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // te_recipientName
            // 
            resources.ApplyResources(te_recipientName, "te_recipientName");
            te_recipientName.Name = "te_recipientName";
            te_recipientName.Properties.MaxLength = 100;
            te_recipientName.EditValueChanged += te_recipientName_EditValueChanged;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(te_EmailAddress, 0, 0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // te_EmailAddress
            // 
            resources.ApplyResources(te_EmailAddress, "te_EmailAddress");
            te_EmailAddress.Name = "te_EmailAddress";
            te_EmailAddress.EditValueChanged += te_EmailAddress_EditValueChanged;
            // 
            // dxErrorProvider1
            // 
            dxErrorProvider1.ContainerControl = this;
            // 
            // RecipientInfoGUI
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "RecipientInfoGUI";
            Load += RecipientInfoGUI_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)te_groupShortName.Properties).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)te_recipientName.Properties).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)te_EmailAddress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.TextEdit te_groupShortName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.TextEdit te_recipientName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.TextEdit te_EmailAddress;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

    }
}
