/*
 * Asks for a short name in a single text box and returns it through LocationShortName when the
 * dialog closes with OK. Enter in the box, Enter anywhere on the form, and the OK button all run
 * the same check. The text is trimmed, and if anything remains it is stored and the form closes
 * with OK. Blank or whitespace-only text leaves the dialog open with no message.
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
	/// Summary description for NewLcoation.
	/// </summary>
	public class NewLcoation : DevExpress.XtraEditors.XtraForm
	{
		private LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit m_edtShortName;

		private DevExpress.XtraEditors.CheckButton m_ckbOK;
		private DevExpress.XtraEditors.CheckButton m_ckbCancel;

		private string _LocationShortName = "";
		public string LocationShortName
		{
			get { return _LocationShortName; }
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public NewLcoation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Because KeyPreview is on, the form-level handler sees Enter first; this handler repeats
		/// the same steps for the editor.
		/// </summary>
		private void m_edtShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (string.IsNullOrEmpty(m_edtShortName.Text.Trim()))
				{
					return;
				}
				// The trimmed value is stored, so "  AB " becomes "AB"; the property returns this
				// copy, not the raw box text.
				_LocationShortName = m_edtShortName.Text.Trim();

				this.DialogResult = DialogResult.OK;

				this.Close();
			}
		}

		private void NewLcoation_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// KeyPreview is set to true, so this handler catches Enter while focus is on any control,
		/// including the buttons.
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

		/// <summary>
		/// _LocationShortName is not cleared here, but it is only set just before closing with OK.
		/// </summary>
		private void m_ckbCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewLcoation));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_edtShortName = new DevExpress.XtraEditors.TextEdit();
            this.m_ckbOK = new DevExpress.XtraEditors.CheckButton();
            this.m_ckbCancel = new DevExpress.XtraEditors.CheckButton();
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
            this.m_edtShortName.Properties.ValidateOnEnterKey = true;
            this.m_edtShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_edtShortName_KeyPress);
            resources.ApplyResources(this.m_ckbOK, "m_ckbOK");
            this.m_ckbOK.Name = "m_ckbOK";
            this.m_ckbOK.Click += new System.EventHandler(this.m_ckbOK_Click);
            resources.ApplyResources(this.m_ckbCancel, "m_ckbCancel");
            this.m_ckbCancel.Name = "m_ckbCancel";
            this.m_ckbCancel.Click += new System.EventHandler(this.m_ckbCancel_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ckbCancel);
            this.Controls.Add(this.m_ckbOK);
            this.Controls.Add(this.m_edtShortName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HelpButton = true;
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
            this.PerformLayout();
        }
		#endregion
	}
}
