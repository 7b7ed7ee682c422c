/*
 * Modal dialog that asks for one location short name and hands it back through LocationShortName.
 * The stored value is the edit box text with surrounding whitespace trimmed. The OK button or the
 * Enter key accepts it and sets DialogResult to OK, while Cancel closes with DialogResult.Cancel.
 * Blank or whitespace-only input keeps the dialog open and stores nothing, so a caller should read
 * LocationShortName only after ShowDialog returns OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 位置帳號新增對話盒
    /// </summary>
    public class NewLcoation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays null until an entry is accepted, then holds the trimmed text, e.g. "  A01 "
        /// becomes "A01".
        /// </summary>
        private string _LocationShortName;                
        /// <summary>
        /// 帳號短名稱
        /// </summary>
        public string LocationShortName
        {
            get { return _LocationShortName; }
        }


        #region Control 項目
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit m_edtShortName;
        private DevExpress.XtraEditors.CheckButton m_ckbOK;
        private DevExpress.XtraEditors.CheckButton m_ckbCancel;
        #endregion Control 項目

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 建構式
        /// </summary>
        public NewLcoation(  )
            : base()
        {            
            InitializeComponent();
        }

        private void m_edtShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character KeyPress reports for the Enter key.
            if( e.KeyChar == '\r')
            {
                if (string.IsNullOrEmpty(m_edtShortName.Text.Trim()))
                {
                    return;
                }
                _LocationShortName = m_edtShortName.Text.Trim();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void NewLcoation_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so this form-level handler sees Enter from whichever control has focus
        /// and repeats the accept check of the edit box handler.
        /// </summary>
        private void NewLcoation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (string.IsNullOrEmpty(m_edtShortName.Text.Trim()))
                {
                    return;
                }
                _LocationShortName = m_edtShortName.Text.Trim();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void m_ckbOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_edtShortName.Text.Trim()))
            {
                return;
            }
            _LocationShortName = m_edtShortName.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_ckbCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching _LocationShortName.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewLcoation));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_edtShortName = new DevExpress.XtraEditors.TextEdit();
            this.m_ckbOK = new DevExpress.XtraEditors.CheckButton();
            this.m_ckbCancel = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtShortName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // m_edtShortName
            // 
            resources.ApplyResources(this.m_edtShortName, "m_edtShortName");
            this.m_edtShortName.BackgroundImage = null;
            this.m_edtShortName.EditValue = null;
            this.m_edtShortName.Name = "m_edtShortName";
            this.m_edtShortName.Properties.AccessibleDescription = null;
            this.m_edtShortName.Properties.AccessibleName = null;
            this.m_edtShortName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.m_edtShortName.Properties.Appearance.Options.UseFont = true;
            this.m_edtShortName.Properties.AutoHeight = ((bool)(resources.GetObject("m_edtShortName.Properties.AutoHeight")));
            this.m_edtShortName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("m_edtShortName.Properties.Mask.AutoComplete")));
            this.m_edtShortName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("m_edtShortName.Properties.Mask.BeepOnError")));
            this.m_edtShortName.Properties.Mask.EditMask = resources.GetString("m_edtShortName.Properties.Mask.EditMask");
            this.m_edtShortName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("m_edtShortName.Properties.Mask.IgnoreMaskBlank")));
            this.m_edtShortName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("m_edtShortName.Properties.Mask.MaskType")));
            this.m_edtShortName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("m_edtShortName.Properties.Mask.PlaceHolder")));
            this.m_edtShortName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("m_edtShortName.Properties.Mask.SaveLiteral")));
            this.m_edtShortName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("m_edtShortName.Properties.Mask.ShowPlaceHolders")));
            this.m_edtShortName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("m_edtShortName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.m_edtShortName.Properties.ValidateOnEnterKey = true;
            this.m_edtShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_edtShortName_KeyPress);
            // 
            // m_ckbOK
            // 
            this.m_ckbOK.AccessibleDescription = null;
            this.m_ckbOK.AccessibleName = null;
            resources.ApplyResources(this.m_ckbOK, "m_ckbOK");
            this.m_ckbOK.BackgroundImage = null;
            this.m_ckbOK.Name = "m_ckbOK";
            this.m_ckbOK.Click += new System.EventHandler(this.m_ckbOK_Click);
            // 
            // m_ckbCancel
            // 
            this.m_ckbCancel.AccessibleDescription = null;
            this.m_ckbCancel.AccessibleName = null;
            resources.ApplyResources(this.m_ckbCancel, "m_ckbCancel");
            this.m_ckbCancel.BackgroundImage = null;
            this.m_ckbCancel.Name = "m_ckbCancel";
            this.m_ckbCancel.Click += new System.EventHandler(this.m_ckbCancel_Click);
            // 
            // NewLcoation
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.m_ckbCancel);
            this.Controls.Add(this.m_ckbOK);
            this.Controls.Add(this.m_edtShortName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HelpButton = true;
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewLcoation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NewLcoation_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NewLcoation_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.m_edtShortName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
