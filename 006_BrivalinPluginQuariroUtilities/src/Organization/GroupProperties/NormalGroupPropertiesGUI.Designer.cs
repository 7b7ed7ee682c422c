namespace Brivalin.Plugin.Quariro.Utilities.Organization.GroupProperties
{
    partial class NormalGroupPropertiesGUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormalGroupPropertiesGUI));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbGroupIDValue = new DevExpress.XtraEditors.LabelControl();
            this.lbGroupID = new DevExpress.XtraEditors.LabelControl();
            this.labelGroupTypeValue = new DevExpress.XtraEditors.LabelControl();
            this.lbParentGroupIDValue = new DevExpress.XtraEditors.LabelControl();
            this.labelGroupID = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.lbcName = new DevExpress.XtraEditors.LabelControl();
            this.lbcLocation = new DevExpress.XtraEditors.LabelControl();
            this.lbcLocationValue = new DevExpress.XtraEditors.LabelControl();
            this.lbcGroupType = new DevExpress.XtraEditors.LabelControl();
            this.ckActive = new DevExpress.XtraEditors.CheckEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbGroupIDValue, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.lbGroupID, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelGroupTypeValue, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbParentGroupIDValue, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelGroupID, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.teName, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.lbcName, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.lbcLocation, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbcLocationValue, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbcGroupType, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.ckActive, 3, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbGroupIDValue
            // 
            resources.ApplyResources(this.lbGroupIDValue, "lbGroupIDValue");
            this.lbGroupIDValue.Name = "lbGroupIDValue";
            // 
            // lbGroupID
            // 
            this.lbGroupID.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbGroupID, "lbGroupID");
            this.lbGroupID.Name = "lbGroupID";
            // 
            // labelGroupTypeValue
            // 
            resources.ApplyResources(this.labelGroupTypeValue, "labelGroupTypeValue");
            this.labelGroupTypeValue.Name = "labelGroupTypeValue";
            // 
            // lbParentGroupIDValue
            // 
            resources.ApplyResources(this.lbParentGroupIDValue, "lbParentGroupIDValue");
            this.lbParentGroupIDValue.Name = "lbParentGroupIDValue";
            // 
            // labelGroupID
            // 
            this.labelGroupID.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelGroupID, "labelGroupID");
            this.labelGroupID.Name = "labelGroupID";
            // 
            // teName
            // 
            resources.ApplyResources(this.teName, "teName");
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teName.Properties.Appearance.Font")));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Properties.MaxLength = 30;
            // 
            // lbcName
            // 
            this.lbcName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcName, "lbcName");
            this.lbcName.Name = "lbcName";
            // 
            // lbcLocation
            // 
            this.lbcLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcLocation, "lbcLocation");
            this.lbcLocation.Name = "lbcLocation";
            // 
            // lbcLocationValue
            // 
            resources.ApplyResources(this.lbcLocationValue, "lbcLocationValue");
            this.lbcLocationValue.Name = "lbcLocationValue";
            // 
            // lbcGroupType
            // 
            this.lbcGroupType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcGroupType, "lbcGroupType");
            this.lbcGroupType.Name = "lbcGroupType";
            // 
            // ckActive
            // 
            resources.ApplyResources(this.ckActive, "ckActive");
            this.ckActive.Name = "ckActive";
            this.ckActive.Properties.Caption = resources.GetString("ckActive.Properties.Caption");
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // NormalGroupPropertiesGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "NormalGroupPropertiesGUI";
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl lbcName;
        private DevExpress.XtraEditors.LabelControl lbcGroupType;
        private DevExpress.XtraEditors.LabelControl lbcLocation;
        private DevExpress.XtraEditors.LabelControl lbcLocationValue;
        private DevExpress.XtraEditors.LabelControl labelGroupID;
        private DevExpress.XtraEditors.LabelControl lbParentGroupIDValue;
        private DevExpress.XtraEditors.LabelControl labelGroupTypeValue;
        private DevExpress.XtraEditors.LabelControl lbGroupIDValue;
        private DevExpress.XtraEditors.LabelControl lbGroupID;
        private DevExpress.XtraEditors.CheckEdit ckActive;
    }
}
