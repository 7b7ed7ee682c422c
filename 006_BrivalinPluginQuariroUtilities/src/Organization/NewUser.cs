/*
 * Modal dialog that asks for one employee short name and whether the new account is a system
 * administrator, returned through UserShortName and IsSysAdmin. The OK button or Enter in the name
 * box accepts trimmed, non-blank text and closes with DialogResult.OK. Blank input keeps the
 * dialog open. The checkbox drives IsSysAdmin through its CheckedChanged handler. Pressing Enter
 * on the checkbox flips it and moves focus to OK instead of accepting, so the flag can be set from
 * the keyboard before confirming.
 */
using System;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 員工新增對話盒
    /// </summary>
    public class NewUser : DevExpress.XtraEditors.XtraForm
    {
        private string _UserShortName;
        /// <summary>
        /// 帳號短名稱
        /// </summary>
        public string UserShortName
        {
            get { return _UserShortName; }
        }

        /// <summary>
        /// Starts false, and checkbox1_CheckedChanged rewrites it on every change of the box.
        /// </summary>
        bool _IsSysAdmin = false;
        /// <summary>
        /// 是否為系統管理員
        /// </summary>
        public bool IsSysAdmin 
        { 
            get { return _IsSysAdmin; }
            set { _IsSysAdmin = value; }
        }


        #region Control 項目
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit m_edtShortName;
        private DevExpress.XtraEditors.CheckButton m_ckbOK;
        private DevExpress.XtraEditors.CheckButton m_ckbCancel;
        private System.Windows.Forms.CheckBox checkBox1;
        #endregion Control 項目

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 建構式
        /// </summary>
        public NewUser(  )
            : base()
        {            
            InitializeComponent();
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Reset first so that an unticked box always yields false.
            IsSysAdmin = false;
            if (checkBox1.Checked)
            {
                IsSysAdmin = true;
            }
        }

        /// <summary>
        /// No form-level KeyPress handler is wired here, so Enter accepts only while the name box
        /// has focus.
        /// </summary>
        private void m_edtShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if( e.KeyChar == '\r')
            {
                if (string.IsNullOrEmpty(m_edtShortName.Text.Trim()))
                {
                    return;
                }
                _UserShortName = m_edtShortName.Text.Trim();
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
            _UserShortName = m_edtShortName.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_ckbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void checkBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                //按下enter鍵時改變是否會系統管理員
                if (checkBox1.Checked)
                {
                    checkBox1.Checked = false;
                }
                else
                {
                    checkBox1.Checked = true;
                }
                // Toggling Checked above raises CheckedChanged, which keeps IsSysAdmin in step;
                // focus then moves to the OK button.
                m_ckbOK.Focus(); 
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewUser));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_edtShortName = new DevExpress.XtraEditors.TextEdit();
            this.m_ckbOK = new DevExpress.XtraEditors.CheckButton();
            this.m_ckbCancel = new DevExpress.XtraEditors.CheckButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtShortName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // m_edtShortName
            // 
            resources.ApplyResources(this.m_edtShortName, "m_edtShortName");
            this.m_edtShortName.Name = "m_edtShortName";
            this.m_edtShortName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_edtShortName.Properties.Appearance.Font")));
            this.m_edtShortName.Properties.Appearance.Options.UseFont = true;
            this.m_edtShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_edtShortName_KeyPress);
            // 
            // m_ckbOK
            // 
            resources.ApplyResources(this.m_ckbOK, "m_ckbOK");
            this.m_ckbOK.Name = "m_ckbOK";
            this.m_ckbOK.Click += new System.EventHandler(this.m_ckbOK_Click);
            // 
            // m_ckbCancel
            // 
            resources.ApplyResources(this.m_ckbCancel, "m_ckbCancel");
            this.m_ckbCancel.Name = "m_ckbCancel";
            this.m_ckbCancel.Click += new System.EventHandler(this.m_ckbCancel_Click);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkBox1_KeyPress);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // NewUser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.m_ckbCancel);
            this.Controls.Add(this.m_ckbOK);
            this.Controls.Add(this.m_edtShortName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.m_edtShortName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
