namespace Brivalin.Plugin.Quariro.Utilities.Organization.UserProperties
{
    partial class UserPropertiesGUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPropertiesGUI));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbcLocation = new DevExpress.XtraEditors.LabelControl();
            this.lbcShortName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.lbcShortName2 = new DevExpress.XtraEditors.LabelControl();
            this.lbcName = new DevExpress.XtraEditors.LabelControl();
            this.lbcType = new DevExpress.XtraEditors.LabelControl();
            this.lbcLocalCurrency = new DevExpress.XtraEditors.LabelControl();
            this.lbcLocation2 = new DevExpress.XtraEditors.LabelControl();
            this.ceActive = new DevExpress.XtraEditors.CheckEdit();
            this.lbIDType = new DevExpress.XtraEditors.LabelControl();
            this.lbIDNumber = new DevExpress.XtraEditors.LabelControl();
            this.lbMobilePhone = new DevExpress.XtraEditors.LabelControl();
            this.lbEmail = new DevExpress.XtraEditors.LabelControl();
            this.teIDNumber = new DevExpress.XtraEditors.TextEdit();
            this.teMobilePhone = new DevExpress.XtraEditors.TextEdit();
            this.teEmail = new DevExpress.XtraEditors.TextEdit();
            this.cbeIDType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tePassword = new Brivalin.Common.MyTextBox();
            this.teConfimPassword = new Brivalin.Common.MyTextBox();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIDNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobilePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeIDType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbcLocation, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbcShortName, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.teName, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbcShortName2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbcName, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbcType, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lbcLocalCurrency, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.lbcLocation2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.ceActive, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbIDType, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbIDNumber, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.lbMobilePhone, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.lbEmail, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.teIDNumber, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.teMobilePhone, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.teEmail, 4, 6);
            this.tableLayoutPanel2.Controls.Add(this.cbeIDType, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.tePassword, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.teConfimPassword, 2, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbcLocation
            // 
            this.lbcLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcLocation, "lbcLocation");
            this.lbcLocation.Name = "lbcLocation";
            // 
            // lbcShortName
            // 
            resources.ApplyResources(this.lbcShortName, "lbcShortName");
            this.lbcShortName.Name = "lbcShortName";
            // 
            // teName
            // 
            resources.ApplyResources(this.teName, "teName");
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teName.Properties.Appearance.Font")));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Properties.AutoHeight = ((bool)(resources.GetObject("teName.Properties.AutoHeight")));
            this.teName.Properties.Mask.EditMask = resources.GetString("teName.Properties.Mask.EditMask");
            this.teName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teName.Properties.Mask.IgnoreMaskBlank")));
            this.teName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teName.Properties.Mask.SaveLiteral")));
            this.teName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teName.Properties.Mask.ShowPlaceHolders")));
            this.teName.Properties.MaxLength = 20;
            // 
            // lbcShortName2
            // 
            this.lbcShortName2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcShortName2, "lbcShortName2");
            this.lbcShortName2.Name = "lbcShortName2";
            // 
            // lbcName
            // 
            this.lbcName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcName, "lbcName");
            this.lbcName.Name = "lbcName";
            // 
            // lbcType
            // 
            this.lbcType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcType, "lbcType");
            this.lbcType.Name = "lbcType";
            // 
            // lbcLocalCurrency
            // 
            this.lbcLocalCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcLocalCurrency, "lbcLocalCurrency");
            this.lbcLocalCurrency.Name = "lbcLocalCurrency";
            // 
            // lbcLocation2
            // 
            resources.ApplyResources(this.lbcLocation2, "lbcLocation2");
            this.lbcLocation2.Name = "lbcLocation2";
            // 
            // ceActive
            // 
            resources.ApplyResources(this.ceActive, "ceActive");
            this.ceActive.Name = "ceActive";
            this.ceActive.Properties.AutoHeight = ((bool)(resources.GetObject("ceActive.Properties.AutoHeight")));
            this.ceActive.Properties.Caption = resources.GetString("ceActive.Properties.Caption");
            // 
            // lbIDType
            // 
            this.lbIDType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbIDType, "lbIDType");
            this.lbIDType.Name = "lbIDType";
            // 
            // lbIDNumber
            // 
            this.lbIDNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbIDNumber, "lbIDNumber");
            this.lbIDNumber.Name = "lbIDNumber";
            // 
            // lbMobilePhone
            // 
            this.lbMobilePhone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbMobilePhone, "lbMobilePhone");
            this.lbMobilePhone.Name = "lbMobilePhone";
            // 
            // lbEmail
            // 
            this.lbEmail.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbEmail, "lbEmail");
            this.lbEmail.Name = "lbEmail";
            // 
            // teIDNumber
            // 
            resources.ApplyResources(this.teIDNumber, "teIDNumber");
            this.teIDNumber.Name = "teIDNumber";
            this.teIDNumber.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teIDNumber.Properties.Appearance.Font")));
            this.teIDNumber.Properties.Appearance.Options.UseFont = true;
            this.teIDNumber.Properties.AutoHeight = ((bool)(resources.GetObject("teIDNumber.Properties.AutoHeight")));
            this.teIDNumber.Properties.Mask.EditMask = resources.GetString("teIDNumber.Properties.Mask.EditMask");
            this.teIDNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teIDNumber.Properties.Mask.IgnoreMaskBlank")));
            this.teIDNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teIDNumber.Properties.Mask.SaveLiteral")));
            this.teIDNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teIDNumber.Properties.Mask.ShowPlaceHolders")));
            this.teIDNumber.Properties.MaxLength = 60;
            // 
            // teMobilePhone
            // 
            resources.ApplyResources(this.teMobilePhone, "teMobilePhone");
            this.teMobilePhone.Name = "teMobilePhone";
            this.teMobilePhone.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teMobilePhone.Properties.Appearance.Font")));
            this.teMobilePhone.Properties.Appearance.Options.UseFont = true;
            this.teMobilePhone.Properties.AutoHeight = ((bool)(resources.GetObject("teMobilePhone.Properties.AutoHeight")));
            this.teMobilePhone.Properties.Mask.EditMask = resources.GetString("teMobilePhone.Properties.Mask.EditMask");
            this.teMobilePhone.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teMobilePhone.Properties.Mask.IgnoreMaskBlank")));
            this.teMobilePhone.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teMobilePhone.Properties.Mask.SaveLiteral")));
            this.teMobilePhone.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teMobilePhone.Properties.Mask.ShowPlaceHolders")));
            this.teMobilePhone.Properties.NullText = resources.GetString("teMobilePhone.Properties.NullText");
            // 
            // teEmail
            // 
            resources.ApplyResources(this.teEmail, "teEmail");
            this.teEmail.Name = "teEmail";
            this.teEmail.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teEmail.Properties.Appearance.Font")));
            this.teEmail.Properties.Appearance.Options.UseFont = true;
            this.teEmail.Properties.AutoHeight = ((bool)(resources.GetObject("teEmail.Properties.AutoHeight")));
            this.teEmail.Properties.Mask.EditMask = resources.GetString("teEmail.Properties.Mask.EditMask");
            this.teEmail.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teEmail.Properties.Mask.IgnoreMaskBlank")));
            this.teEmail.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teEmail.Properties.Mask.SaveLiteral")));
            this.teEmail.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teEmail.Properties.Mask.ShowPlaceHolders")));
            this.teEmail.Properties.MaxLength = 300;
            // 
            // cbeIDType
            // 
            resources.ApplyResources(this.cbeIDType, "cbeIDType");
            this.cbeIDType.Name = "cbeIDType";
            this.cbeIDType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeIDType.Properties.Buttons"))))});
            // 
            // tePassword
            // 
            this.tePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tePassword, "tePassword");
            this.tePassword.Name = "tePassword";
            // 
            // teConfimPassword
            // 
            this.teConfimPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.teConfimPassword, "teConfimPassword");
            this.teConfimPassword.Name = "teConfimPassword";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // UserPropertiesGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "UserPropertiesGUI";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIDNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMobilePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeIDType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl lbcShortName2;
        private DevExpress.XtraEditors.LabelControl lbcName;
        private DevExpress.XtraEditors.LabelControl lbcType;
        private DevExpress.XtraEditors.LabelControl lbcLocalCurrency;
        private DevExpress.XtraEditors.CheckEdit ceActive;
        private DevExpress.XtraEditors.LabelControl lbcShortName;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl lbcLocation;
        private DevExpress.XtraEditors.LabelControl lbcLocation2;
        private DevExpress.XtraEditors.LabelControl lbIDType;
        private DevExpress.XtraEditors.LabelControl lbIDNumber;
        private DevExpress.XtraEditors.LabelControl lbMobilePhone;
        private DevExpress.XtraEditors.LabelControl lbEmail;
        private DevExpress.XtraEditors.TextEdit teIDNumber;
        private DevExpress.XtraEditors.TextEdit teMobilePhone;
        private DevExpress.XtraEditors.TextEdit teEmail;
        private DevExpress.XtraEditors.ComboBoxEdit cbeIDType;
        private Brivalin.Common.MyTextBox tePassword;
        private Brivalin.Common.MyTextBox teConfimPassword;
    }
}
