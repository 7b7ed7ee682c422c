namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.CustomForms
{
    partial class VolumeForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VolumeForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.teVolume = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.teVolume, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // teVolume
            // 
            resources.ApplyResources(this.teVolume, "teVolume");
            this.teVolume.BackgroundImage = null;
            this.teVolume.EditValue = null;
            this.teVolume.Name = "teVolume";
            this.teVolume.Properties.AccessibleDescription = null;
            this.teVolume.Properties.AccessibleName = null;
            this.teVolume.Properties.AutoHeight = ((bool)(resources.GetObject("teVolume.Properties.AutoHeight")));
            this.teVolume.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teVolume.Properties.Mask.AutoComplete")));
            this.teVolume.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teVolume.Properties.Mask.BeepOnError")));
            this.teVolume.Properties.Mask.EditMask = resources.GetString("teVolume.Properties.Mask.EditMask");
            this.teVolume.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teVolume.Properties.Mask.IgnoreMaskBlank")));
            this.teVolume.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teVolume.Properties.Mask.MaskType")));
            this.teVolume.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teVolume.Properties.Mask.PlaceHolder")));
            this.teVolume.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teVolume.Properties.Mask.SaveLiteral")));
            this.teVolume.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teVolume.Properties.Mask.ShowPlaceHolders")));
            this.teVolume.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teVolume.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teVolume.Properties.NullValuePrompt = resources.GetString("teVolume.Properties.NullValuePrompt");
            this.teVolume.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teVolume.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Name = "btnOK";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // VolumeForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VolumeForm";
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonParts.DataManager.ValidateHelper validateHelper;
        private string editValue;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit teVolume;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        public string EditValue
        {
            get { return editValue; }
            set { editValue = value; }
        }
    }
}
