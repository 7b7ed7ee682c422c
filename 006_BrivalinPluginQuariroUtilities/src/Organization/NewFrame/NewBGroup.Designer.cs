namespace Brivalin.Plugin.Quariro.Utilities.Organization.NewFrame
{
    partial class NewBGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewBGroup));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teGroupId = new DevExpress.XtraEditors.TextEdit();
            this.m_ckbOK = new DevExpress.XtraEditors.CheckButton();
            this.m_ckbCancel = new DevExpress.XtraEditors.CheckButton();
            this.tlp1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupType = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.teGroupShortname = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teGroupId.Properties)).BeginInit();
            this.tlp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teGroupShortname.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // teGroupId
            // 
            resources.ApplyResources(this.teGroupId, "teGroupId");
            this.teGroupId.Name = "teGroupId";
            this.teGroupId.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teGroupId.Properties.Appearance.Font")));
            this.teGroupId.Properties.Appearance.Options.UseFont = true;
            this.teGroupId.Properties.MaxLength = 4;
            this.teGroupId.Properties.ValidateOnEnterKey = true;
            this.teGroupId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_edtShortName_KeyPress);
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
            // tlp1
            // 
            resources.ApplyResources(this.tlp1, "tlp1");
            this.tlp1.Controls.Add(this.labelControl2, 1, 1);
            this.tlp1.Controls.Add(this.labelControl1, 1, 3);
            this.tlp1.Controls.Add(this.teGroupId, 2, 3);
            this.tlp1.Controls.Add(this.radioGroupType, 2, 1);
            this.tlp1.Controls.Add(this.tableLayoutPanel1, 1, 5);
            this.tlp1.Controls.Add(this.labelControl3, 1, 2);
            this.tlp1.Controls.Add(this.teGroupShortname, 2, 2);
            this.tlp1.Name = "tlp1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // radioGroupType
            // 
            resources.ApplyResources(this.radioGroupType, "radioGroupType");
            this.radioGroupType.Name = "radioGroupType";
            this.radioGroupType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupType.Properties.Appearance.BackColor")));
            this.radioGroupType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupType.SelectedIndexChanged += new System.EventHandler(this.radioGroupType_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tlp1.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_ckbOK, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_ckbCancel, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // teGroupShortname
            // 
            resources.ApplyResources(this.teGroupShortname, "teGroupShortname");
            this.teGroupShortname.Name = "teGroupShortname";
            this.teGroupShortname.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("teGroupShortname.Properties.Appearance.Font")));
            this.teGroupShortname.Properties.Appearance.Options.UseFont = true;
            this.teGroupShortname.Properties.MaxLength = 30;
            this.teGroupShortname.Properties.ValidateOnEnterKey = true;
            this.teGroupShortname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_edtShortName_KeyPress);
            // 
            // NewBGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tlp1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewBGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.teGroupId.Properties)).EndInit();
            this.tlp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teGroupShortname.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teGroupId;
        private DevExpress.XtraEditors.CheckButton m_ckbOK;
        private DevExpress.XtraEditors.CheckButton m_ckbCancel;
        private System.Windows.Forms.TableLayoutPanel tlp1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroupType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit teGroupShortname;
    }
}
