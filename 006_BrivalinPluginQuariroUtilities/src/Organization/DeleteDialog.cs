/*
 * Modal confirmation dialog whose result the caller reads as OK or Cancel. The OK button is the
 * form's AcceptButton and Cancel its CancelButton, so Enter and Esc map to them; texts and layout
 * come from the form's resources.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
	/// <summary>
	/// Summary description for DeleteDialog.
	/// </summary>
	public class DeleteDialog : XtraForm
	{
        public String LocationShortName
        {
            get
            {
                return this._LocationShortName;
            }
        }

        private String _LocationShortName = "";

        #region ---------Components---------
        private CheckButton m_ckbOK;
        private CheckButton m_ckbCancel;
        private LabelControl labelControl1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        public DeleteDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			
			InitializeComponent();
		}

        /// <summary>
        /// OK is set before closing, so ShowDialog returns OK.
        /// </summary>
        private void m_ckbOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// The designer code also sets Cancel on the button itself, so Esc gives the same result.
        /// </summary>
        private void m_ckbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
            // 
            // m_ckbOK
            // 
            resources.ApplyResources(this.m_ckbOK, "m_ckbOK");
            this.m_ckbOK.Name = "m_ckbOK";
            this.m_ckbOK.Click += new System.EventHandler(this.m_ckbOK_Click);
            // 
            // m_ckbCancel
            // 
            this.m_ckbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_ckbCancel, "m_ckbCancel");
            this.m_ckbCancel.Name = "m_ckbCancel";
            this.m_ckbCancel.Click += new System.EventHandler(this.m_ckbCancel_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // DeleteDialog
            // 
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
        #endregion
    }
}
