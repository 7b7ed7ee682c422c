namespace Brivalin.YG.Plugin.DataManager.ClientManage;

partial class AddClient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brivalin.YG.Plugin.DataManager.ClientManage.AddClient));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbSuper = new DevExpress.XtraEditors.LabelControl();
            this.lbAccount = new DevExpress.XtraEditors.LabelControl();
            this.btSuper = new DevExpress.XtraEditors.ButtonEdit();
            this.txAccount = new DevExpress.XtraEditors.TextEdit();
            this.txAccount2 = new DevExpress.XtraEditors.TextEdit();
            this.lbSuper2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.Details = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.ckMess1 = new DevExpress.XtraEditors.CheckEdit();
            this.ckMail1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.cbPwdType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.txAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txFax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txOffice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txMobile = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.ckClientN = new DevExpress.XtraEditors.CheckEdit();
            this.ckClientW = new DevExpress.XtraEditors.CheckEdit();
            this.ckClientC = new DevExpress.XtraEditors.CheckEdit();
            this.ckClientF = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.ckLoginStatus1 = new DevExpress.XtraEditors.CheckEdit();
            this.ckLoginStatus2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txClient = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbIDtype = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txIdNm = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ckClientType1 = new DevExpress.XtraEditors.CheckEdit();
            this.ckClientType2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.cdnationality = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txShortname = new DevExpress.XtraEditors.TextEdit();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbSymbolGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.rgTerminal = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.Transaction = new DevExpress.XtraTab.XtraTabPage();
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.dxErrorProvider3 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btSuper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txAccount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.Details.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckMess1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMail1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPwdType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMobile.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientF.Properties)).BeginInit();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckLoginStatus1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckLoginStatus2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIDtype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txIdNm.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientType1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientType2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdnationality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txShortname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbolGroup.Properties)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgTerminal)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.xtraTabControl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbSuper, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbAccount, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btSuper, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txAccount, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.txAccount2, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbSuper2, 6, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbSuper
            // 
            resources.ApplyResources(this.lbSuper, "lbSuper");
            this.lbSuper.Name = "lbSuper";
            // 
            // lbAccount
            // 
            resources.ApplyResources(this.lbAccount, "lbAccount");
            this.lbAccount.Name = "lbAccount";
            // 
            // btSuper
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.btSuper, 3);
            this.dxErrorProvider2.SetIconAlignment(this.btSuper, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.btSuper, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.btSuper, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.btSuper, "btSuper");
            this.btSuper.Name = "btSuper";
            this.btSuper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btSuper.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btSuper.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btSuper_ButtonClick);
            this.btSuper.EditValueChanged += new System.EventHandler(this.btSuper_EditValueChanged);
            // 
            // txAccount
            // 
            resources.ApplyResources(this.txAccount, "txAccount");
            this.txAccount.Name = "txAccount";
            // 
            // txAccount2
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txAccount2, 3);
            this.dxErrorProvider2.SetIconAlignment(this.txAccount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txAccount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txAccount2, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txAccount2, "txAccount2");
            this.txAccount2.Name = "txAccount2";
            this.txAccount2.Properties.Mask.EditMask = resources.GetString("txAccount2.Properties.Mask.EditMask");
            this.txAccount2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txAccount2.Properties.Mask.MaskType")));
            this.txAccount2.Properties.MaxLength = 7;
            this.txAccount2.EditValueChanged += new System.EventHandler(this.Value_EditValueChanged);
            this.txAccount2.Leave += new System.EventHandler(this.txAccount2_Leave);
            // 
            // lbSuper2
            // 
            resources.ApplyResources(this.lbSuper2, "lbSuper2");
            this.tableLayoutPanel2.SetColumnSpan(this.lbSuper2, 2);
            this.lbSuper2.Name = "lbSuper2";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.Details;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.Details,
            this.Transaction});
            // 
            // Details
            // 
            this.Details.Controls.Add(this.tableLayoutPanel14);
            this.Details.Name = "Details";
            resources.ApplyResources(this.Details, "Details");
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel14.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.groupBox6, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel11, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl19, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.cbPwdType, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelControl23, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.comboBoxEdit1, 1, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.ckMess1, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.ckMail1, 1, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // ckMess1
            // 
            resources.ApplyResources(this.ckMess1, "ckMess1");
            this.ckMess1.Name = "ckMess1";
            this.ckMess1.Properties.Caption = resources.GetString("ckMess1.Properties.Caption");
            this.ckMess1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckMess1.Properties.RadioGroupIndex = 4;
            this.ckMess1.TabStop = false;
            // 
            // ckMail1
            // 
            resources.ApplyResources(this.ckMail1, "ckMail1");
            this.ckMail1.Name = "ckMail1";
            this.ckMail1.Properties.Caption = resources.GetString("ckMail1.Properties.Caption");
            this.ckMail1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckMail1.Properties.RadioGroupIndex = 4;
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // cbPwdType
            // 
            resources.ApplyResources(this.cbPwdType, "cbPwdType");
            this.cbPwdType.Name = "cbPwdType";
            this.cbPwdType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbPwdType.Properties.Buttons"))))});
            this.cbPwdType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbPwdType.Properties.Items")});
            this.cbPwdType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit1.Properties.Items")});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel17);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.txAddress, 1, 3);
            this.tableLayoutPanel17.Controls.Add(this.labelControl16, 0, 3);
            this.tableLayoutPanel17.Controls.Add(this.txFax, 1, 2);
            this.tableLayoutPanel17.Controls.Add(this.labelControl13, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.txOffice, 1, 1);
            this.tableLayoutPanel17.Controls.Add(this.labelControl15, 0, 2);
            this.tableLayoutPanel17.Controls.Add(this.txMobile, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.labelControl14, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.labelControl33, 2, 0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // txAddress
            // 
            resources.ApplyResources(this.txAddress, "txAddress");
            this.txAddress.Name = "txAddress";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // txFax
            // 
            this.dxErrorProvider2.SetIconAlignment(this.txFax, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txFax, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txFax, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txFax, "txFax");
            this.txFax.Name = "txFax";
            this.txFax.Properties.Mask.EditMask = resources.GetString("txFax.Properties.Mask.EditMask");
            this.txFax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txFax.Properties.Mask.MaskType")));
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // txOffice
            // 
            this.dxErrorProvider1.SetIconAlignment(this.txOffice, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txOffice, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.txOffice, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txOffice, "txOffice");
            this.txOffice.Name = "txOffice";
            this.txOffice.Leave += new System.EventHandler(this.txOffice_Leave);
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl15.Appearance.ForeColor")));
            this.labelControl15.Name = "labelControl15";
            // 
            // txMobile
            // 
            this.dxErrorProvider2.SetIconAlignment(this.txMobile, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txMobile, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txMobile, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txMobile, "txMobile");
            this.txMobile.Name = "txMobile";
            this.txMobile.Properties.Mask.EditMask = resources.GetString("txMobile.Properties.Mask.EditMask");
            this.txMobile.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txMobile.Properties.Mask.MaskType")));
            this.txMobile.Properties.MaxLength = 11;
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl14.Appearance.ForeColor")));
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl33
            // 
            resources.ApplyResources(this.labelControl33, "labelControl33");
            this.labelControl33.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl33.Appearance.ForeColor")));
            this.labelControl33.Name = "labelControl33";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 4, 4);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel15, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txClient, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.txEmail, 4, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl18, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl8, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.cbIDtype, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.txIdNm, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl17, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cdnationality, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.txShortname, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl41, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelControl34, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl6, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.cbSymbolGroup, 1, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.ckClientN, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.ckClientW, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.ckClientC, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.ckClientF, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel5, 2);
            // 
            // ckClientN
            // 
            resources.ApplyResources(this.ckClientN, "ckClientN");
            this.ckClientN.Name = "ckClientN";
            this.ckClientN.Properties.Caption = resources.GetString("ckClientN.Properties.Caption");
            this.ckClientN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckClientN.Properties.RadioGroupIndex = 2;
            this.ckClientN.TabStop = false;
            // 
            // ckClientW
            // 
            resources.ApplyResources(this.ckClientW, "ckClientW");
            this.ckClientW.Name = "ckClientW";
            this.ckClientW.Properties.Caption = resources.GetString("ckClientW.Properties.Caption");
            this.ckClientW.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckClientW.Properties.RadioGroupIndex = 2;
            // 
            // ckClientC
            // 
            resources.ApplyResources(this.ckClientC, "ckClientC");
            this.ckClientC.Name = "ckClientC";
            this.ckClientC.Properties.Caption = resources.GetString("ckClientC.Properties.Caption");
            this.ckClientC.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckClientC.Properties.RadioGroupIndex = 2;
            this.ckClientC.TabStop = false;
            // 
            // ckClientF
            // 
            resources.ApplyResources(this.ckClientF, "ckClientF");
            this.ckClientF.Name = "ckClientF";
            this.ckClientF.Properties.Caption = resources.GetString("ckClientF.Properties.Caption");
            this.ckClientF.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckClientF.Properties.RadioGroupIndex = 2;
            this.ckClientF.TabStop = false;
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.ckLoginStatus1, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.ckLoginStatus2, 1, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // ckLoginStatus1
            // 
            resources.ApplyResources(this.ckLoginStatus1, "ckLoginStatus1");
            this.ckLoginStatus1.Name = "ckLoginStatus1";
            this.ckLoginStatus1.Properties.Caption = resources.GetString("ckLoginStatus1.Properties.Caption");
            this.ckLoginStatus1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckLoginStatus1.Properties.RadioGroupIndex = 1;
            this.ckLoginStatus1.TabStop = false;
            // 
            // ckLoginStatus2
            // 
            resources.ApplyResources(this.ckLoginStatus2, "ckLoginStatus2");
            this.ckLoginStatus2.Name = "ckLoginStatus2";
            this.ckLoginStatus2.Properties.Caption = resources.GetString("ckLoginStatus2.Properties.Caption");
            this.ckLoginStatus2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckLoginStatus2.Properties.RadioGroupIndex = 1;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txClient
            // 
            this.dxErrorProvider2.SetIconAlignment(this.txClient, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txClient, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txClient, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txClient, "txClient");
            this.txClient.Name = "txClient";
            this.txClient.EditValueChanged += new System.EventHandler(this.Value_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txEmail
            // 
            this.dxErrorProvider2.SetIconAlignment(this.txEmail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txEmail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txEmail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txEmail, "txEmail");
            this.txEmail.Name = "txEmail";
            this.txEmail.EditValueChanged += new System.EventHandler(this.Value_EditValueChanged);
            this.txEmail.Leave += new System.EventHandler(this.txEmail_Leave);
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // cbIDtype
            // 
            this.dxErrorProvider1.SetIconAlignment(this.cbIDtype, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.cbIDtype, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.cbIDtype, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.cbIDtype, "cbIDtype");
            this.cbIDtype.Name = "cbIDtype";
            this.cbIDtype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbIDtype.Properties.Buttons"))))});
            this.cbIDtype.Properties.Sorted = true;
            this.cbIDtype.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbIDtype.SelectedIndexChanged += new System.EventHandler(this.Value_EditValueChanged);
            // 
            // txIdNm
            // 
            this.dxErrorProvider2.SetIconAlignment(this.txIdNm, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txIdNm, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txIdNm, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txIdNm, "txIdNm");
            this.txIdNm.Name = "txIdNm";
            this.txIdNm.Properties.MaxLength = 20;
            this.txIdNm.EditValueChanged += new System.EventHandler(this.Value_EditValueChanged);
            this.txIdNm.Leave += new System.EventHandler(this.txIdNm_Leave);
            this.txIdNm.MouseEnter += new System.EventHandler(this.txIdNm_MouseEnter);
            this.txIdNm.MouseLeave += new System.EventHandler(this.txIdNm_MouseLeave);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.ckClientType1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.ckClientType2, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // ckClientType1
            // 
            resources.ApplyResources(this.ckClientType1, "ckClientType1");
            this.ckClientType1.Name = "ckClientType1";
            this.ckClientType1.Properties.Caption = resources.GetString("ckClientType1.Properties.Caption");
            this.ckClientType1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckClientType1.Properties.RadioGroupIndex = 3;
            // 
            // ckClientType2
            // 
            resources.ApplyResources(this.ckClientType2, "ckClientType2");
            this.ckClientType2.Name = "ckClientType2";
            this.ckClientType2.Properties.Caption = resources.GetString("ckClientType2.Properties.Caption");
            this.ckClientType2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckClientType2.Properties.RadioGroupIndex = 3;
            this.ckClientType2.TabStop = false;
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // cdnationality
            // 
            this.dxErrorProvider1.SetIconAlignment(this.cdnationality, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.cdnationality, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.cdnationality, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.cdnationality, "cdnationality");
            this.cdnationality.Name = "cdnationality";
            this.cdnationality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cdnationality.Properties.Buttons"))))});
            this.cdnationality.Properties.Sorted = true;
            this.cdnationality.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cdnationality.SelectedIndexChanged += new System.EventHandler(this.Value_EditValueChanged);
            // 
            // txShortname
            // 
            this.dxErrorProvider2.SetIconAlignment(this.txShortname, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txShortname, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.txShortname, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.txShortname, "txShortname");
            this.txShortname.Name = "txShortname";
            this.txShortname.EditValueChanged += new System.EventHandler(this.Value_EditValueChanged);
            // 
            // labelControl41
            // 
            resources.ApplyResources(this.labelControl41, "labelControl41");
            this.labelControl41.Name = "labelControl41";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl34
            // 
            resources.ApplyResources(this.labelControl34, "labelControl34");
            this.labelControl34.Name = "labelControl34";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // cbSymbolGroup
            // 
            this.dxErrorProvider1.SetIconAlignment(this.cbSymbolGroup, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider3.SetIconAlignment(this.cbSymbolGroup, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.cbSymbolGroup, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            resources.ApplyResources(this.cbSymbolGroup, "cbSymbolGroup");
            this.cbSymbolGroup.Name = "cbSymbolGroup";
            this.cbSymbolGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSymbolGroup.Properties.Buttons"))))});
            this.cbSymbolGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSymbolGroup.EditValueChanged += new System.EventHandler(this.Value_EditValueChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel16);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.labelControl36, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.rgTerminal, 1, 0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // labelControl36
            // 
            resources.ApplyResources(this.labelControl36, "labelControl36");
            this.labelControl36.Name = "labelControl36";
            // 
            // rgTerminal
            // 
            this.rgTerminal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel16.SetColumnSpan(this.rgTerminal, 4);
            resources.ApplyResources(this.rgTerminal, "rgTerminal");
            this.rgTerminal.MultiColumn = true;
            this.rgTerminal.Name = "rgTerminal";
            this.rgTerminal.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.btCancel, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.btOK, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // btCancel
            // 
            this.btCancel.ImageIndex = 0;
            this.btCancel.ImageList = this.imageCollection1;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "reset.png");
            this.imageCollection1.Images.SetKeyName(1, "save.png");
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btOK.Appearance.BackColor")));
            this.btOK.Appearance.Options.UseBackColor = true;
            this.btOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btOK.ImageIndex = 1;
            this.btOK.ImageList = this.imageCollection1;
            this.btOK.Name = "btOK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // Transaction
            // 
            this.Transaction.Name = "Transaction";
            this.Transaction.PageEnabled = false;
            resources.ApplyResources(this.Transaction, "Transaction");
            // 
            // dxErrorProvider2
            // 
            this.dxErrorProvider2.ContainerControl = this;
            // 
            // dxErrorProvider3
            // 
            this.dxErrorProvider3.ContainerControl = this;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // AddClient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddClient";
            this.Load += new System.EventHandler(this.AddClient_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btSuper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txAccount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.Details.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckMess1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMail1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPwdType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMobile.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckClientN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientF.Properties)).EndInit();
            this.tableLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckLoginStatus1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckLoginStatus2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIDtype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txIdNm.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckClientType1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClientType2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdnationality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txShortname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbolGroup.Properties)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgTerminal)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
