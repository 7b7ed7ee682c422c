/*
 * A confirmation form that closes with OK or Cancel; its texts and layout come from resources.
 * Enter acts as OK through AcceptButton, and Escape acts as Cancel through CancelButton. It stays
 * on top and out of the taskbar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Location
{
	/// <summary>
	/// Summary description for DeleteDialog.
	/// </summary>
	public class DeleteDialog : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.CheckButton m_ckbOK;
		private DevExpress.XtraEditors.CheckButton m_ckbCancel;
		private LabelControl labelControl1;

		private string _LocationShortName = "";
		public string LocationShortName
		{
			get { return _LocationShortName; }
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DeleteDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Setting DialogResult before Close makes ShowDialog return OK to the caller.
		/// </summary>
		private void m_ckbOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Same as OK, but ShowDialog returns Cancel.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteDialog));
            this.m_ckbOK = new DevExpress.XtraEditors.CheckButton();
            this.m_ckbCancel = new DevExpress.XtraEditors.CheckButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            resources.ApplyResources(this.m_ckbOK, "m_ckbOK");
            this.m_ckbOK.Name = "m_ckbOK";
            this.m_ckbOK.Click += new System.EventHandler(this.m_ckbOK_Click);
            this.m_ckbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_ckbCancel, "m_ckbCancel");
            this.m_ckbCancel.Name = "m_ckbCancel";
            this.m_ckbCancel.Click += new System.EventHandler(this.m_ckbCancel_Click);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.AcceptButton = this.m_ckbOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_ckbCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_ckbCancel);
            this.Controls.Add(this.m_ckbOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
