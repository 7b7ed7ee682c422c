namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    partial class AddpublishAnnecu
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddpublishAnnecu));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txsuject = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.receiver4 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.receiver1 = new DevExpress.XtraEditors.CheckEdit();
            this.receiver3 = new DevExpress.XtraEditors.CheckEdit();
            this.receiver2 = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txExpirydate = new DevExpress.XtraEditors.DateEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.txReceiver = new DevExpress.XtraEditors.MemoEdit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txpubliser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txcontent = new DevExpress.XtraEditors.MemoEdit();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider3 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider4 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider5 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider6 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txsuject.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receiver4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiver1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiver3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiver2.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txExpirydate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txExpirydate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txReceiver.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txpubliser.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txcontent.Properties)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 0, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txsuject, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabStop = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txsuject
            // 
            resources.ApplyResources(this.txsuject, "txsuject");
            this.dxErrorProvider2.SetIconAlignment(this.txsuject, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.txsuject, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txsuject, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.txsuject, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.txsuject, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txsuject, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txsuject.Name = "txsuject";
            this.txsuject.Properties.MaxLength = 50;
            this.txsuject.EditValueChanged += new System.EventHandler(this.txsuject_EditValueChanged);
            this.txsuject.Leave += new System.EventHandler(this.txsuject_Leave);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.txExpirydate, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabStop = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 3);
            this.tableLayoutPanel4.Controls.Add(this.panelControl1, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.receiver4);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.receiver1);
            this.panelControl1.Controls.Add(this.receiver3);
            this.panelControl1.Controls.Add(this.receiver2);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // receiver4
            // 
            resources.ApplyResources(this.receiver4, "receiver4");
            this.receiver4.Name = "receiver4";
            this.receiver4.Properties.Caption = resources.GetString("receiver4.Properties.Caption");
            this.receiver4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.receiver4.Properties.RadioGroupIndex = 1;
            this.receiver4.TabStop = false;
            this.receiver4.CheckedChanged += new System.EventHandler(this.receiver4_CheckedChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // receiver1
            // 
            resources.ApplyResources(this.receiver1, "receiver1");
            this.receiver1.Name = "receiver1";
            this.receiver1.Properties.Caption = resources.GetString("receiver1.Properties.Caption");
            this.receiver1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.receiver1.Properties.RadioGroupIndex = 1;
            this.receiver1.CheckedChanged += new System.EventHandler(this.receiver1_CheckedChanged);
            // 
            // receiver3
            // 
            resources.ApplyResources(this.receiver3, "receiver3");
            this.receiver3.Name = "receiver3";
            this.receiver3.Properties.Caption = resources.GetString("receiver3.Properties.Caption");
            this.receiver3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.receiver3.Properties.RadioGroupIndex = 1;
            this.receiver3.TabStop = false;
            this.receiver3.CheckedChanged += new System.EventHandler(this.receiver3_CheckedChanged);
            // 
            // receiver2
            // 
            resources.ApplyResources(this.receiver2, "receiver2");
            this.receiver2.Name = "receiver2";
            this.receiver2.Properties.Caption = resources.GetString("receiver2.Properties.Caption");
            this.receiver2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.receiver2.Properties.RadioGroupIndex = 1;
            this.receiver2.TabStop = false;
            this.receiver2.CheckedChanged += new System.EventHandler(this.receiver2_CheckedChanged);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.panelControl3, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl9);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txExpirydate
            // 
            resources.ApplyResources(this.txExpirydate, "txExpirydate");
            this.txExpirydate.EditValue = null;
            this.dxErrorProvider4.SetIconAlignment(this.txExpirydate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txExpirydate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.txExpirydate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txExpirydate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.txExpirydate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.txExpirydate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txExpirydate.Name = "txExpirydate";
            this.txExpirydate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txExpirydate.Properties.Buttons"))))});
            this.txExpirydate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txExpirydate.EditValueChanged += new System.EventHandler(this.txExpirydate_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl2.Controls.Add(this.panelControl2);
            this.groupControl2.Controls.Add(this.txReceiver);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            this.groupControl2.TabStop = true;
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.checkEdit4);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.checkEdit1);
            this.panelControl2.Controls.Add(this.checkEdit2);
            this.panelControl2.Controls.Add(this.checkEdit3);
            this.panelControl2.Name = "panelControl2";
            // 
            // checkEdit4
            // 
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit4.Properties.RadioGroupIndex = 1;
            this.checkEdit4.TabStop = false;
            this.checkEdit4.CheckedChanged += new System.EventHandler(this.checkEdit4_CheckedChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit1.Properties.RadioGroupIndex = 1;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged_1);
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.Properties.RadioGroupIndex = 1;
            this.checkEdit2.TabStop = false;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged_1);
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit3.Properties.RadioGroupIndex = 1;
            this.checkEdit3.TabStop = false;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged_1);
            // 
            // txReceiver
            // 
            resources.ApplyResources(this.txReceiver, "txReceiver");
            this.dxErrorProvider4.SetIconAlignment(this.txReceiver, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txReceiver, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txReceiver, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.txReceiver, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.txReceiver, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.txReceiver, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txReceiver.Name = "txReceiver";
            this.txReceiver.EditValueChanged += new System.EventHandler(this.txReceiver_EditValueChanged);
            this.txReceiver.MouseEnter += new System.EventHandler(this.txReceiver_MouseEnter);
            this.txReceiver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txReceiver_KeyPress_1);
            this.txReceiver.MouseLeave += new System.EventHandler(this.txReceiver_MouseLeave);
            this.txReceiver.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txReceiver_KeyDown);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.txpubliser, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelControl8, 2, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.TabStop = true;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // txpubliser
            // 
            resources.ApplyResources(this.txpubliser, "txpubliser");
            this.dxErrorProvider2.SetIconAlignment(this.txpubliser, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.txpubliser, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txpubliser, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.txpubliser, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.txpubliser, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txpubliser, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txpubliser.Name = "txpubliser";
            this.txpubliser.Properties.MaxLength = 10;
            this.txpubliser.EditValueChanged += new System.EventHandler(this.txpubliser_EditValueChanged);
            this.txpubliser.Leave += new System.EventHandler(this.txpubliser_Leave);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.txcontent, 0, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // txcontent
            // 
            resources.ApplyResources(this.txcontent, "txcontent");
            this.dxErrorProvider2.SetIconAlignment(this.txcontent, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider4.SetIconAlignment(this.txcontent, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txcontent, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider6.SetIconAlignment(this.txcontent, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txcontent, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider5.SetIconAlignment(this.txcontent, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txcontent.Name = "txcontent";
            this.txcontent.EditValueChanged += new System.EventHandler(this.txcontent_EditValueChanged);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.btOk, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.btCancel, 2, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // toolTipController1
            // 
            this.toolTipController1.Rounded = true;
            this.toolTipController1.ShowBeak = true;
            // 
            // dxErrorProvider2
            // 
            this.dxErrorProvider2.ContainerControl = this;
            // 
            // dxErrorProvider3
            // 
            this.dxErrorProvider3.ContainerControl = this;
            // 
            // dxErrorProvider4
            // 
            this.dxErrorProvider4.ContainerControl = this;
            // 
            // dxErrorProvider5
            // 
            this.dxErrorProvider5.ContainerControl = this;
            // 
            // dxErrorProvider6
            // 
            this.dxErrorProvider6.ContainerControl = this;
            // 
            // AddpublishAnnecu
            // 
            this.AcceptButton = this.btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddpublishAnnecu";
            this.Load += new System.EventHandler(this.AddpublishAnnecu_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txsuject.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receiver4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiver1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiver3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiver2.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txExpirydate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txExpirydate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txReceiver.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txpubliser.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txcontent.Properties)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txsuject;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit txExpirydate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit receiver1;
        private DevExpress.XtraEditors.CheckEdit receiver2;
        private DevExpress.XtraEditors.CheckEdit receiver3;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txpubliser;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit txReceiver;
        private DevExpress.XtraEditors.MemoEdit txcontent;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider4;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider5;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.CheckEdit receiver4;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
    }
}
