namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    partial class TakerPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakerPanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.pbcTimeOut = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbeTradeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeAccount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lcMsg = new DevExpress.XtraEditors.LabelControl();
            this.lcStatus = new DevExpress.XtraEditors.LabelControl();
            this.panel = new DevExpress.XtraEditors.PanelControl();
            this.timerTimeOut = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcTimeOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTradeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAccount.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.toolStrip3, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.pbcTimeOut, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbeTradeType, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbeAccount, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // toolStrip3
            // 
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint});
            this.toolStrip3.Name = "toolStrip3";
            // 
            // tsbPrint
            // 
            resources.ApplyResources(this.tsbPrint, "tsbPrint");
            this.tsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // pbcTimeOut
            // 
            resources.ApplyResources(this.pbcTimeOut, "pbcTimeOut");
            this.pbcTimeOut.Name = "pbcTimeOut";
            this.pbcTimeOut.Properties.AutoHeight = ((bool)(resources.GetObject("pbcTimeOut.Properties.AutoHeight")));
            this.pbcTimeOut.Properties.PercentView = false;
            this.pbcTimeOut.Properties.ShowTitle = true;
            this.pbcTimeOut.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.pbcTimeOut_Properties_CustomDisplayText);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // cbeTradeType
            // 
            resources.ApplyResources(this.cbeTradeType, "cbeTradeType");
            this.cbeTradeType.Name = "cbeTradeType";
            this.cbeTradeType.Properties.AllowFocused = false;
            this.cbeTradeType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cbeTradeType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbeTradeType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbeTradeType.Properties.Appearance.Font")));
            this.cbeTradeType.Properties.Appearance.Options.UseBackColor = true;
            this.cbeTradeType.Properties.Appearance.Options.UseFont = true;
            this.cbeTradeType.Properties.Appearance.Options.UseTextOptions = true;
            this.cbeTradeType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbeTradeType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cbeTradeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeTradeType.Properties.Buttons"))))});
            this.cbeTradeType.Properties.CycleOnDblClick = false;
            this.cbeTradeType.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            this.cbeTradeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeTradeType.SelectedIndexChanged += new System.EventHandler(this.cbeTradeType_SelectedIndexChanged);
            // 
            // cbeAccount
            // 
            resources.ApplyResources(this.cbeAccount, "cbeAccount");
            this.cbeAccount.Name = "cbeAccount";
            this.cbeAccount.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbeAccount.Properties.Appearance.Font")));
            this.cbeAccount.Properties.Appearance.Options.UseFont = true;
            this.cbeAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeAccount.Properties.Buttons"))))});
            this.cbeAccount.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            this.cbeAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeAccount.SelectedIndexChanged += new System.EventHandler(this.cbeAccount_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lcMsg, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lcStatus, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lcMsg
            // 
            resources.ApplyResources(this.lcMsg, "lcMsg");
            this.lcMsg.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lcMsg.Appearance.Font")));
            this.lcMsg.Appearance.ForeColor = System.Drawing.Color.FromArgb(245, 71, 89);
            this.lcMsg.Appearance.Options.UseFont = true;
            this.lcMsg.Appearance.Options.UseForeColor = true;
            this.lcMsg.Name = "lcMsg";
            // 
            // lcStatus
            // 
            resources.ApplyResources(this.lcStatus, "lcStatus");
            this.lcStatus.Name = "lcStatus";
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel.Name = "panel";
            // 
            // timerTimeOut
            // 
            this.timerTimeOut.Interval = 1000;
            this.timerTimeOut.Tick += new System.EventHandler(this.timerTimeOut_Tick);
            // 
            // TakerPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TakerPanel";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcTimeOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTradeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAccount.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lcMsg;
        private DevExpress.XtraEditors.ProgressBarControl pbcTimeOut;
        private DevExpress.XtraEditors.ComboBoxEdit cbeAccount;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTradeType;
        private DevExpress.XtraEditors.PanelControl panel;
        private System.Windows.Forms.Timer timerTimeOut;
        private DevExpress.XtraEditors.LabelControl lcStatus;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsbPrint;
    }
}
