/*
 * Asks for a name and an administrator flag and returns them through LocationShortName and
 * IsSysAdmin. OK, or Enter in the text box, stores the trimmed text and closes with OK only when
 * the text is not blank; Cancel closes with Cancel. The flag mirrors checkBox1, which the
 * constructor hides, so the user cannot change it. It keeps the value the caller set, false by
 * default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Location
{
	/// <summary>
	/// Summary description for NewUser.
	/// </summary>
	public class NewUser : DevExpress.XtraEditors.XtraForm
	{
		private LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit m_edtShortName;

		private DevExpress.XtraEditors.CheckButton m_ckbOK;
		private DevExpress.XtraEditors.CheckButton m_ckbCancel;

		private string _LocationShortName = "";
        private CheckBox checkBox1;
        private bool _IsSysAdmin = false;
		public string LocationShortName
		{
			get { return _LocationShortName; }
		}

        /// <summary>
        /// The caller can set this before showing the form; setting it does not update checkBox1.
        /// </summary>
        public bool IsSysAdmin
        {
            get { return _IsSysAdmin; }
            set { _IsSysAdmin = value; }
        }
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public NewUser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Runs after InitializeComponent, so it overrides any visibility applied from the
            // resources.
            this.checkBox1.Visible = false;
		}

        /// <summary>
        /// Resetting to false and then setting true when checked keeps the flag equal to Checked
        /// after every change.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.IsSysAdmin = false;
            if (this.checkBox1.Checked)
            {
                this.IsSysAdmin = true;
            }
        }

        /// <summary>
        /// No form-level KeyPress handler is attached here, so Enter accepts the dialog only from
        /// the text box.
        /// </summary>
        private void m_edtShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (string.IsNullOrEmpty(this.m_edtShortName.Text.Trim()))
				{
					return;
				}
				this._LocationShortName = this.m_edtShortName.Text.Trim();

				this.DialogResult = DialogResult.OK;

				this.Close();
			}
		}

		/// <summary>
		/// Blank or whitespace-only text leaves the dialog open with no message; otherwise, for
		/// example, " AB " is stored as "AB".
		/// </summary>
		private void m_ckbOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.m_edtShortName.Text.Trim()))
			{
				return;
			}
			this._LocationShortName = this.m_edtShortName.Text.Trim();

			this.DialogResult = DialogResult.OK;

			this.Close();
		}

		private void m_ckbCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

        /// <summary>
        /// Enter on the checkbox toggles it instead of accepting the dialog. The toggle fires
        /// CheckedChanged, which updates IsSysAdmin, and focus then moves to OK.
        /// </summary>
        private void checkBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.checkBox1.Checked)
                {
                    this.checkBox1.Checked = false;
                }
                else
                {
                    this.checkBox1.Checked = true;
                }

                this.m_ckbOK.Focus();
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null check covers the case where the designer created no components container.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewUser));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_edtShortName = new DevExpress.XtraEditors.TextEdit();
            this.m_ckbOK = new DevExpress.XtraEditors.CheckButton();
            this.m_ckbCancel = new DevExpress.XtraEditors.CheckButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtShortName.Properties)).BeginInit();
            this.SuspendLayout();
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            resources.ApplyResources(this.m_edtShortName, "m_edtShortName");
            this.m_edtShortName.Name = "m_edtShortName";
            this.m_edtShortName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.m_edtShortName.Properties.Appearance.Options.UseFont = true;
            this.m_edtShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_edtShortName_KeyPress);
            resources.ApplyResources(this.m_ckbOK, "m_ckbOK");
            this.m_ckbOK.Name = "m_ckbOK";
            this.m_ckbOK.Click += new System.EventHandler(this.m_ckbOK_Click);
            resources.ApplyResources(this.m_ckbCancel, "m_ckbCancel");
            this.m_ckbCancel.Name = "m_ckbCancel";
            this.m_ckbCancel.Click += new System.EventHandler(this.m_ckbCancel_Click);
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkBox1_KeyPress);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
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
		#endregion
	}
}
