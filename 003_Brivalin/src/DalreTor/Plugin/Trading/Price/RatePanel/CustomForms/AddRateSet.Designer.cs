namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.CustomForms
{
    partial class AddRateSet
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRateSet));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbcTips = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.teRateset = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRateset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.lbcTips, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureEdit1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.teRateset, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbcTips
            // 
            this.lbcTips.AccessibleDescription = null;
            this.lbcTips.AccessibleName = null;
            resources.ApplyResources(this.lbcTips, "lbcTips");
            this.tableLayoutPanel1.SetColumnSpan(this.lbcTips, 2);
            this.lbcTips.Name = "lbcTips";
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.BackgroundImage = null;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AccessibleDescription = null;
            this.pictureEdit1.Properties.AccessibleName = null;
            this.pictureEdit1.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tableLayoutPanel1.SetRowSpan(this.pictureEdit1, 2);
            // 
            // teRateset
            // 
            resources.ApplyResources(this.teRateset, "teRateset");
            this.teRateset.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.teRateset, 2);
            this.teRateset.EditValue = null;
            this.teRateset.Name = "teRateset";
            this.teRateset.Properties.AccessibleDescription = null;
            this.teRateset.Properties.AccessibleName = null;
            this.teRateset.Properties.AutoHeight = ((bool)(resources.GetObject("teRateset.Properties.AutoHeight")));
            this.teRateset.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teRateset.Properties.Mask.AutoComplete")));
            this.teRateset.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teRateset.Properties.Mask.BeepOnError")));
            this.teRateset.Properties.Mask.EditMask = resources.GetString("teRateset.Properties.Mask.EditMask");
            this.teRateset.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teRateset.Properties.Mask.IgnoreMaskBlank")));
            this.teRateset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teRateset.Properties.Mask.MaskType")));
            this.teRateset.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teRateset.Properties.Mask.PlaceHolder")));
            this.teRateset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teRateset.Properties.Mask.SaveLiteral")));
            this.teRateset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teRateset.Properties.Mask.ShowPlaceHolders")));
            this.teRateset.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teRateset.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teRateset.Properties.NullValuePrompt = resources.GetString("teRateset.Properties.NullValuePrompt");
            this.teRateset.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teRateset.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // AddRateSet
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRateSet";
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRateset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lbcTips;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.TextEdit teRateset;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
