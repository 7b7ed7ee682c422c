using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    partial class InstitutionGUI
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstitutionGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_clearButton = new DevExpress.XtraEditors.SimpleButton();
            this.m_headQuickInput = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.m_pageTab = new DevExpress.XtraTab.XtraTabControl();
            this.m_properties = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_propertiesToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBarNew();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.m_addressPage = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.m_fullNameText = new DevExpress.XtraEditors.TextEdit();
            this.m_cityText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.m_phoneText = new DevExpress.XtraEditors.TextEdit();
            this.m_telexText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.m_countryText = new DevExpress.XtraEditors.TextEdit();
            this.m_faxText = new DevExpress.XtraEditors.TextEdit();
            this.m_answerBackText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.m_posatCodeText = new DevExpress.XtraEditors.TextEdit();
            this.m_carrierCombox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_contactText = new DevExpress.XtraEditors.TextEdit();
            this.m_address1Text = new DevExpress.XtraEditors.TextEdit();
            this.m_address2Text = new DevExpress.XtraEditors.TextEdit();
            this.m_address3Text = new DevExpress.XtraEditors.TextEdit();
            this.m_address4Text = new DevExpress.XtraEditors.TextEdit();
            this.m_address5Text = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.m_departmentText = new DevExpress.XtraEditors.TextEdit();
            this.m_emailText = new DevExpress.XtraEditors.TextEdit();
            this.m_comments1Text = new DevExpress.XtraEditors.TextEdit();
            this.m_comments2Text = new DevExpress.XtraEditors.TextEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.Addressee1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddressee1 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddressee2 = new DevExpress.XtraEditors.TextEdit();
            this.m_externalApplicationPage = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.m_gridControlExApp = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_ExApp = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColExtapp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColRole = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_customerPage = new DevExpress.XtraTab.XtraTabPage();
            this.grid_customer = new DevExpress.XtraGrid.GridControl();
            this.gc_cusomer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc_productId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_ccy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_accountNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_accountSubNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl59 = new DevExpress.XtraEditors.LabelControl();
            this.m_version = new DevExpress.XtraEditors.LabelControl();
            this.m_checkedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl56 = new DevExpress.XtraEditors.LabelControl();
            this.m_shortNameText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.m_nameText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.cbeIDType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.teIDNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.rgStatus = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.m_BICText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.m_IlevleComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rgIsBlackList = new DevExpress.XtraEditors.RadioGroup();
            this.m_ElevelComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelCountry = new DevExpress.XtraEditors.LabelControl();
            this.cbCountry = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.uiLGD = new DevExpress.XtraEditors.TextEdit();
            this.m_parent = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.m_parentTree = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.m_parentOwnedPartText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.m_children = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.m_childrenTree = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.m_childrenToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.m_childrenQuickInput = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.m_childrenOwnedPartText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl4 = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstitutionRole = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEffectiveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPayOrReceive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPayIfMatched = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessageType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarrier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankCodeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankCodeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankACCOUNT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediarycodetype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryCodeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryCodeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_ssicashToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ssisecurityToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.gridControl6 = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cInstitutionRole = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cEffectiveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cDealType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cSecurityType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cSecuritySubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cPayOrReceive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cSettlementMethod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cCarrier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSMessageType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSPayIfMatched = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoryInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoryCodeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoryCodeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoryAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepositoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIntermediaryInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIntermediaryCodeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIntermediaryCodeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIntermediaryAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIntermediaryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBeneficiaryInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBeneficiaryCodeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBeneficiaryValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBeneficiaryAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBeneficiaryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cMarginAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pageTab)).BeginInit();
            this.m_pageTab.SuspendLayout();
            this.m_properties.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.m_addressPage.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_fullNameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cityText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_phoneText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_telexText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_countryText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_faxText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_answerBackText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_posatCodeText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_carrierCombox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_contactText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address1Text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address2Text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address3Text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address4Text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address5Text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_departmentText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_emailText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comments1Text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comments2Text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressee1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressee2.Properties)).BeginInit();
            this.m_externalApplicationPage.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlExApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExApp)).BeginInit();
            this.m_customerPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_customer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_cusomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_shortNameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeIDType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIDNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BICText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_IlevleComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgIsBlackList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ElevelComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiLGD.Properties)).BeginInit();
            this.m_parent.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_parentOwnedPartText.Properties)).BeginInit();
            this.m_children.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_childrenOwnedPartText.Properties)).BeginInit();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.tableLayoutPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.tableLayoutPanel16.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_pageTab, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.m_clearButton, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_headQuickInput, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_clearButton
            // 
            resources.ApplyResources(this.m_clearButton, "m_clearButton");
            this.m_clearButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("m_clearButton.ImageOptions.Image")));
            this.m_clearButton.Name = "m_clearButton";
            this.m_clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // m_headQuickInput
            // 
            this.m_headQuickInput.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_headQuickInput.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.m_headQuickInput, "m_headQuickInput");
            this.m_headQuickInput.FullName = "";
            this.m_headQuickInput.Name = "m_headQuickInput";
            this.m_headQuickInput.ShortName = "";
            this.m_headQuickInput.Title = "Folder";
            this.m_headQuickInput.UserControlId = "";
            // 
            // m_pageTab
            // 
            resources.ApplyResources(this.m_pageTab, "m_pageTab");
            this.m_pageTab.Name = "m_pageTab";
            this.m_pageTab.SelectedTabPage = this.m_properties;
            this.m_pageTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_properties,
            this.m_parent,
            this.m_children,
            this.xtraTabPage1});
            this.m_pageTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.PageTab_SelectedPageChanged);
            // 
            // m_properties
            // 
            this.m_properties.Controls.Add(this.tableLayoutPanel3);
            this.m_properties.Name = "m_properties";
            resources.ApplyResources(this.m_properties, "m_properties");
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_propertiesToolBar, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.xtraTabControl1, 0, 9);
            this.tableLayoutPanel3.Controls.Add(this.labelControl59, 11, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_version, 12, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_checkedListBox, 8, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl56, 8, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_shortNameText, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.m_nameText, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl27, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.cbeIDType, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl28, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.teIDNumber, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelControl29, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.rgStatus, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelControl30, 6, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelControl23, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.m_BICText, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.labelControl3, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.labelControl44, 6, 7);
            this.tableLayoutPanel3.Controls.Add(this.m_IlevleComboBox, 2, 7);
            this.tableLayoutPanel3.Controls.Add(this.rgIsBlackList, 8, 5);
            this.tableLayoutPanel3.Controls.Add(this.m_ElevelComboBox, 8, 7);
            this.tableLayoutPanel3.Controls.Add(this.labelCountry, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.cbCountry, 2, 8);
            this.tableLayoutPanel3.Controls.Add(this.labelControl31, 5, 8);
            this.tableLayoutPanel3.Controls.Add(this.labelControl40, 7, 8);
            this.tableLayoutPanel3.Controls.Add(this.uiLGD, 8, 8);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // m_propertiesToolBar
            // 
            resources.ApplyResources(this.m_propertiesToolBar, "m_propertiesToolBar");
            this.tableLayoutPanel3.SetColumnSpan(this.m_propertiesToolBar, 14);
            this.m_propertiesToolBar.EnableItemValue = "1111000";
            this.m_propertiesToolBar.Name = "m_propertiesToolBar";
            this.m_propertiesToolBar.ShowItemValue = "1110000";
            // 
            // xtraTabControl1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.xtraTabControl1, 14);
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.m_addressPage;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_addressPage,
            this.m_externalApplicationPage,
            this.m_customerPage});
            // 
            // m_addressPage
            // 
            resources.ApplyResources(this.m_addressPage, "m_addressPage");
            this.m_addressPage.Controls.Add(this.tableLayoutPanel13);
            this.m_addressPage.Name = "m_addressPage";
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.m_fullNameText, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.m_cityText, 2, 7);
            this.tableLayoutPanel13.Controls.Add(this.labelControl4, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.labelControl13, 1, 11);
            this.tableLayoutPanel13.Controls.Add(this.labelControl14, 1, 9);
            this.tableLayoutPanel13.Controls.Add(this.labelControl15, 1, 8);
            this.tableLayoutPanel13.Controls.Add(this.labelControl16, 1, 7);
            this.tableLayoutPanel13.Controls.Add(this.labelControl21, 1, 2);
            this.tableLayoutPanel13.Controls.Add(this.labelControl22, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.m_phoneText, 2, 8);
            this.tableLayoutPanel13.Controls.Add(this.m_telexText, 2, 9);
            this.tableLayoutPanel13.Controls.Add(this.labelControl17, 3, 7);
            this.tableLayoutPanel13.Controls.Add(this.labelControl12, 3, 8);
            this.tableLayoutPanel13.Controls.Add(this.labelControl18, 3, 9);
            this.tableLayoutPanel13.Controls.Add(this.m_countryText, 4, 7);
            this.tableLayoutPanel13.Controls.Add(this.m_faxText, 4, 8);
            this.tableLayoutPanel13.Controls.Add(this.m_answerBackText, 4, 9);
            this.tableLayoutPanel13.Controls.Add(this.labelControl20, 5, 7);
            this.tableLayoutPanel13.Controls.Add(this.labelControl19, 5, 8);
            this.tableLayoutPanel13.Controls.Add(this.m_posatCodeText, 6, 7);
            this.tableLayoutPanel13.Controls.Add(this.m_carrierCombox, 6, 8);
            this.tableLayoutPanel13.Controls.Add(this.m_contactText, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.m_address1Text, 2, 2);
            this.tableLayoutPanel13.Controls.Add(this.m_address2Text, 2, 3);
            this.tableLayoutPanel13.Controls.Add(this.m_address3Text, 2, 4);
            this.tableLayoutPanel13.Controls.Add(this.m_address4Text, 2, 5);
            this.tableLayoutPanel13.Controls.Add(this.m_address5Text, 2, 6);
            this.tableLayoutPanel13.Controls.Add(this.labelControl24, 4, 0);
            this.tableLayoutPanel13.Controls.Add(this.labelControl25, 4, 1);
            this.tableLayoutPanel13.Controls.Add(this.m_departmentText, 5, 0);
            this.tableLayoutPanel13.Controls.Add(this.m_emailText, 5, 1);
            this.tableLayoutPanel13.Controls.Add(this.m_comments1Text, 2, 11);
            this.tableLayoutPanel13.Controls.Add(this.m_comments2Text, 2, 12);
            this.tableLayoutPanel13.Controls.Add(this.labelControl32, 1, 3);
            this.tableLayoutPanel13.Controls.Add(this.Addressee1, 1, 10);
            this.tableLayoutPanel13.Controls.Add(this.labelControl41, 3, 10);
            this.tableLayoutPanel13.Controls.Add(this.txtAddressee1, 2, 10);
            this.tableLayoutPanel13.Controls.Add(this.txtAddressee2, 4, 10);
            this.tableLayoutPanel13.ForeColor = System.Drawing.Color.Blue;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // m_fullNameText
            // 
            this.m_fullNameText.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_fullNameText, 2);
            resources.ApplyResources(this.m_fullNameText, "m_fullNameText");
            this.m_fullNameText.Name = "m_fullNameText";
            this.m_fullNameText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_fullNameText.Properties.Appearance.Font")));
            this.m_fullNameText.Properties.Appearance.Options.UseFont = true;
            this.m_fullNameText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_fullNameText.Properties.MaxLength = 180;
            this.m_fullNameText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_cityText
            // 
            this.m_cityText.AllowDrop = true;
            resources.ApplyResources(this.m_cityText, "m_cityText");
            this.m_cityText.Name = "m_cityText";
            this.m_cityText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cityText.Properties.Appearance.Font")));
            this.m_cityText.Properties.Appearance.Options.UseFont = true;
            this.m_cityText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_cityText.Properties.MaxLength = 12;
            this.m_cityText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl13.Appearance.Options.UseForeColor = true;
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl14.Appearance.Options.UseForeColor = true;
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl15.Appearance.Options.UseForeColor = true;
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl16.Appearance.Options.UseForeColor = true;
            this.labelControl16.Name = "labelControl16";
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl21.Appearance.Options.UseForeColor = true;
            this.labelControl21.Name = "labelControl21";
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl22.Appearance.Options.UseForeColor = true;
            this.labelControl22.Name = "labelControl22";
            // 
            // m_phoneText
            // 
            this.m_phoneText.AllowDrop = true;
            resources.ApplyResources(this.m_phoneText, "m_phoneText");
            this.m_phoneText.Name = "m_phoneText";
            this.m_phoneText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_phoneText.Properties.Appearance.Font")));
            this.m_phoneText.Properties.Appearance.Options.UseFont = true;
            this.m_phoneText.Properties.Appearance.Options.UseTextOptions = true;
            this.m_phoneText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_phoneText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_phoneText.Properties.MaxLength = 24;
            this.m_phoneText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_telexText
            // 
            this.m_telexText.AllowDrop = true;
            resources.ApplyResources(this.m_telexText, "m_telexText");
            this.m_telexText.Name = "m_telexText";
            this.m_telexText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_telexText.Properties.Appearance.Font")));
            this.m_telexText.Properties.Appearance.Options.UseFont = true;
            this.m_telexText.Properties.Appearance.Options.UseTextOptions = true;
            this.m_telexText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_telexText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_telexText.Properties.MaxLength = 24;
            this.m_telexText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl17.Appearance.Options.UseForeColor = true;
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl12.Appearance.Options.UseForeColor = true;
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.Name = "labelControl18";
            // 
            // m_countryText
            // 
            this.m_countryText.AllowDrop = true;
            resources.ApplyResources(this.m_countryText, "m_countryText");
            this.m_countryText.Name = "m_countryText";
            this.m_countryText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_countryText.Properties.Appearance.Font")));
            this.m_countryText.Properties.Appearance.Options.UseFont = true;
            this.m_countryText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_countryText.Properties.MaxLength = 12;
            this.m_countryText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_faxText
            // 
            this.m_faxText.AllowDrop = true;
            resources.ApplyResources(this.m_faxText, "m_faxText");
            this.m_faxText.Name = "m_faxText";
            this.m_faxText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_faxText.Properties.Appearance.Font")));
            this.m_faxText.Properties.Appearance.Options.UseFont = true;
            this.m_faxText.Properties.Appearance.Options.UseTextOptions = true;
            this.m_faxText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.m_faxText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_faxText.Properties.MaxLength = 24;
            this.m_faxText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_answerBackText
            // 
            this.m_answerBackText.AllowDrop = true;
            resources.ApplyResources(this.m_answerBackText, "m_answerBackText");
            this.m_answerBackText.Name = "m_answerBackText";
            this.m_answerBackText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_answerBackText.Properties.Appearance.Font")));
            this.m_answerBackText.Properties.Appearance.Options.UseFont = true;
            this.m_answerBackText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_answerBackText.Properties.MaxLength = 16;
            this.m_answerBackText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl20.Appearance.Options.UseForeColor = true;
            this.labelControl20.Name = "labelControl20";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl19.Appearance.Options.UseForeColor = true;
            this.labelControl19.Name = "labelControl19";
            // 
            // m_posatCodeText
            // 
            this.m_posatCodeText.AllowDrop = true;
            resources.ApplyResources(this.m_posatCodeText, "m_posatCodeText");
            this.m_posatCodeText.Name = "m_posatCodeText";
            this.m_posatCodeText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_posatCodeText.Properties.Appearance.Font")));
            this.m_posatCodeText.Properties.Appearance.Options.UseFont = true;
            this.m_posatCodeText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_posatCodeText.Properties.MaxLength = 16;
            this.m_posatCodeText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_carrierCombox
            // 
            resources.ApplyResources(this.m_carrierCombox, "m_carrierCombox");
            this.m_carrierCombox.Name = "m_carrierCombox";
            this.m_carrierCombox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_carrierCombox.Properties.Appearance.Font")));
            this.m_carrierCombox.Properties.Appearance.Options.UseFont = true;
            this.m_carrierCombox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_carrierCombox.Properties.Buttons"))))});
            this.m_carrierCombox.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_contactText
            // 
            this.m_contactText.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_contactText, 2);
            resources.ApplyResources(this.m_contactText, "m_contactText");
            this.m_contactText.Name = "m_contactText";
            this.m_contactText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_contactText.Properties.Appearance.Font")));
            this.m_contactText.Properties.Appearance.Options.UseFont = true;
            this.m_contactText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_contactText.Properties.MaxLength = 35;
            this.m_contactText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_address1Text
            // 
            this.m_address1Text.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_address1Text, 5);
            resources.ApplyResources(this.m_address1Text, "m_address1Text");
            this.m_address1Text.Name = "m_address1Text";
            this.m_address1Text.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_address1Text.Properties.Appearance.Font")));
            this.m_address1Text.Properties.Appearance.Options.UseFont = true;
            this.m_address1Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_address1Text.Properties.MaxLength = 200;
            this.m_address1Text.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_address2Text
            // 
            this.m_address2Text.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_address2Text, 5);
            resources.ApplyResources(this.m_address2Text, "m_address2Text");
            this.m_address2Text.Name = "m_address2Text";
            this.m_address2Text.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_address2Text.Properties.Appearance.Font")));
            this.m_address2Text.Properties.Appearance.Options.UseFont = true;
            this.m_address2Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_address2Text.Properties.MaxLength = 200;
            this.m_address2Text.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_address3Text
            // 
            this.m_address3Text.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_address3Text, 5);
            resources.ApplyResources(this.m_address3Text, "m_address3Text");
            this.m_address3Text.Name = "m_address3Text";
            this.m_address3Text.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_address3Text.Properties.Appearance.Font")));
            this.m_address3Text.Properties.Appearance.Options.UseFont = true;
            this.m_address3Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_address3Text.Properties.MaxLength = 200;
            this.m_address3Text.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_address4Text
            // 
            this.m_address4Text.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_address4Text, 5);
            resources.ApplyResources(this.m_address4Text, "m_address4Text");
            this.m_address4Text.Name = "m_address4Text";
            this.m_address4Text.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_address4Text.Properties.Appearance.Font")));
            this.m_address4Text.Properties.Appearance.Options.UseFont = true;
            this.m_address4Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_address4Text.Properties.MaxLength = 200;
            this.m_address4Text.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_address5Text
            // 
            this.m_address5Text.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_address5Text, 5);
            resources.ApplyResources(this.m_address5Text, "m_address5Text");
            this.m_address5Text.Name = "m_address5Text";
            this.m_address5Text.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_address5Text.Properties.Appearance.Font")));
            this.m_address5Text.Properties.Appearance.Options.UseFont = true;
            this.m_address5Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_address5Text.Properties.MaxLength = 200;
            this.m_address5Text.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl24
            // 
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl24.Appearance.Options.UseForeColor = true;
            this.labelControl24.Name = "labelControl24";
            // 
            // labelControl25
            // 
            resources.ApplyResources(this.labelControl25, "labelControl25");
            this.labelControl25.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl25.Appearance.Options.UseForeColor = true;
            this.labelControl25.Name = "labelControl25";
            // 
            // m_departmentText
            // 
            this.m_departmentText.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_departmentText, 2);
            resources.ApplyResources(this.m_departmentText, "m_departmentText");
            this.m_departmentText.Name = "m_departmentText";
            this.m_departmentText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_departmentText.Properties.Appearance.Font")));
            this.m_departmentText.Properties.Appearance.Options.UseFont = true;
            this.m_departmentText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_departmentText.Properties.MaxLength = 50;
            this.m_departmentText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_emailText
            // 
            this.m_emailText.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_emailText, 2);
            resources.ApplyResources(this.m_emailText, "m_emailText");
            this.m_emailText.Name = "m_emailText";
            this.m_emailText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_emailText.Properties.Appearance.Font")));
            this.m_emailText.Properties.Appearance.Options.UseFont = true;
            this.m_emailText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_emailText.Properties.MaxLength = 255;
            this.m_emailText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_comments1Text
            // 
            this.m_comments1Text.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_comments1Text, 5);
            resources.ApplyResources(this.m_comments1Text, "m_comments1Text");
            this.m_comments1Text.Name = "m_comments1Text";
            this.m_comments1Text.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comments1Text.Properties.Appearance.Font")));
            this.m_comments1Text.Properties.Appearance.Options.UseFont = true;
            this.m_comments1Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_comments1Text.Properties.MaxLength = 50;
            this.m_comments1Text.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_comments2Text
            // 
            this.m_comments2Text.AllowDrop = true;
            this.tableLayoutPanel13.SetColumnSpan(this.m_comments2Text, 5);
            resources.ApplyResources(this.m_comments2Text, "m_comments2Text");
            this.m_comments2Text.Name = "m_comments2Text";
            this.m_comments2Text.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_comments2Text.Properties.Appearance.Font")));
            this.m_comments2Text.Properties.Appearance.Options.UseFont = true;
            this.m_comments2Text.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_comments2Text.Properties.MaxLength = 50;
            this.m_comments2Text.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl32
            // 
            resources.ApplyResources(this.labelControl32, "labelControl32");
            this.labelControl32.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl32.Appearance.Options.UseForeColor = true;
            this.labelControl32.Name = "labelControl32";
            // 
            // Addressee1
            // 
            resources.ApplyResources(this.Addressee1, "Addressee1");
            this.Addressee1.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.Addressee1.Appearance.Options.UseForeColor = true;
            this.Addressee1.Name = "Addressee1";
            // 
            // labelControl41
            // 
            resources.ApplyResources(this.labelControl41, "labelControl41");
            this.labelControl41.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl41.Appearance.Options.UseForeColor = true;
            this.labelControl41.Name = "labelControl41";
            // 
            // txtAddressee1
            // 
            this.txtAddressee1.AllowDrop = true;
            resources.ApplyResources(this.txtAddressee1, "txtAddressee1");
            this.txtAddressee1.Name = "txtAddressee1";
            this.txtAddressee1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtAddressee1.Properties.Appearance.Font")));
            this.txtAddressee1.Properties.Appearance.Options.UseFont = true;
            this.txtAddressee1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtAddressee1.Properties.MaxLength = 24;
            this.txtAddressee1.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // txtAddressee2
            // 
            this.txtAddressee2.AllowDrop = true;
            resources.ApplyResources(this.txtAddressee2, "txtAddressee2");
            this.txtAddressee2.Name = "txtAddressee2";
            this.txtAddressee2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtAddressee2.Properties.Appearance.Font")));
            this.txtAddressee2.Properties.Appearance.Options.UseFont = true;
            this.txtAddressee2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtAddressee2.Properties.MaxLength = 24;
            this.txtAddressee2.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // m_externalApplicationPage
            // 
            this.m_externalApplicationPage.Controls.Add(this.tableLayoutPanel18);
            this.m_externalApplicationPage.Name = "m_externalApplicationPage";
            resources.ApplyResources(this.m_externalApplicationPage, "m_externalApplicationPage");
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.labelControl26, 1, 1);
            this.tableLayoutPanel18.Controls.Add(this.m_gridControlExApp, 0, 2);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // labelControl26
            // 
            resources.ApplyResources(this.labelControl26, "labelControl26");
            this.labelControl26.Name = "labelControl26";
            // 
            // m_gridControlExApp
            // 
            this.tableLayoutPanel18.SetColumnSpan(this.m_gridControlExApp, 3);
            resources.ApplyResources(this.m_gridControlExApp, "m_gridControlExApp");
            this.m_gridControlExApp.FormsUseDefaultLookAndFeel = true;
            this.m_gridControlExApp.MainView = this.m_gridView_ExApp;
            this.m_gridControlExApp.Name = "m_gridControlExApp";
            this.m_gridControlExApp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_ExApp});
            this.m_gridControlExApp.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.m_gridControlExApp_ProcessGridKey);
            // 
            // m_gridView_ExApp
            // 
            this.m_gridView_ExApp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue,
            this.ColExtapp,
            this.ColRole});
            this.m_gridView_ExApp.GridControl = this.m_gridControlExApp;
            this.m_gridView_ExApp.Name = "m_gridView_ExApp";
            this.m_gridView_ExApp.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.m_gridView_ExApp.OptionsView.ShowGroupPanel = false;
            // 
            // colValue
            // 
            this.colValue.AppearanceHeader.ForeColor = System.Drawing.Color.DodgerBlue;
            this.colValue.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            // 
            // ColExtapp
            // 
            this.ColExtapp.AppearanceHeader.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ColExtapp.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.ColExtapp, "ColExtapp");
            this.ColExtapp.FieldName = "AppName";
            this.ColExtapp.Name = "ColExtapp";
            // 
            // ColRole
            // 
            this.ColRole.AppearanceHeader.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ColRole.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.ColRole, "ColRole");
            this.ColRole.FieldName = "Role";
            this.ColRole.Name = "ColRole";
            // 
            // m_customerPage
            // 
            resources.ApplyResources(this.m_customerPage, "m_customerPage");
            this.m_customerPage.Controls.Add(this.grid_customer);
            this.m_customerPage.Name = "m_customerPage";
            // 
            // grid_customer
            // 
            resources.ApplyResources(this.grid_customer, "grid_customer");
            this.grid_customer.MainView = this.gc_cusomer;
            this.grid_customer.Name = "grid_customer";
            this.grid_customer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gc_cusomer});
            // 
            // gc_cusomer
            // 
            this.gc_cusomer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc_productId,
            this.gc_ccy,
            this.gc_accountNo,
            this.gc_accountSubNo});
            this.gc_cusomer.GridControl = this.grid_customer;
            this.gc_cusomer.Name = "gc_cusomer";
            this.gc_cusomer.OptionsView.ShowGroupPanel = false;
            // 
            // gc_productId
            // 
            resources.ApplyResources(this.gc_productId, "gc_productId");
            this.gc_productId.FieldName = "ProductId";
            this.gc_productId.Name = "gc_productId";
            this.gc_productId.OptionsColumn.AllowEdit = false;
            // 
            // gc_ccy
            // 
            resources.ApplyResources(this.gc_ccy, "gc_ccy");
            this.gc_ccy.FieldName = "Ccy";
            this.gc_ccy.Name = "gc_ccy";
            this.gc_ccy.OptionsColumn.AllowEdit = false;
            // 
            // gc_accountNo
            // 
            resources.ApplyResources(this.gc_accountNo, "gc_accountNo");
            this.gc_accountNo.FieldName = "AccountNo";
            this.gc_accountNo.Name = "gc_accountNo";
            this.gc_accountNo.OptionsColumn.AllowEdit = false;
            // 
            // gc_accountSubNo
            // 
            resources.ApplyResources(this.gc_accountSubNo, "gc_accountSubNo");
            this.gc_accountSubNo.FieldName = "AccountSubNo";
            this.gc_accountSubNo.Name = "gc_accountSubNo";
            this.gc_accountSubNo.OptionsColumn.AllowEdit = false;
            // 
            // labelControl59
            // 
            resources.ApplyResources(this.labelControl59, "labelControl59");
            this.labelControl59.Name = "labelControl59";
            // 
            // m_version
            // 
            resources.ApplyResources(this.m_version, "m_version");
            this.m_version.Name = "m_version";
            // 
            // m_checkedListBox
            // 
            resources.ApplyResources(this.m_checkedListBox, "m_checkedListBox");
            this.m_checkedListBox.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.m_checkedListBox.Name = "m_checkedListBox";
            this.tableLayoutPanel3.SetRowSpan(this.m_checkedListBox, 3);
            this.m_checkedListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_checkedListBox_ItemCheck);
            // 
            // labelControl56
            // 
            resources.ApplyResources(this.labelControl56, "labelControl56");
            this.labelControl56.Name = "labelControl56";
            // 
            // m_shortNameText
            // 
            this.m_shortNameText.AllowDrop = true;
            this.tableLayoutPanel3.SetColumnSpan(this.m_shortNameText, 4);
            resources.ApplyResources(this.m_shortNameText, "m_shortNameText");
            this.m_shortNameText.Name = "m_shortNameText";
            this.m_shortNameText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_shortNameText.Properties.Appearance.Font")));
            this.m_shortNameText.Properties.Appearance.Options.UseFont = true;
            this.m_shortNameText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_shortNameText.Properties.MaxLength = 20;
            this.m_shortNameText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            this.m_shortNameText.TextChanged += new System.EventHandler(this.ShortNameText_TextChanged);
            this.m_shortNameText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_shortNameText_KeyPress);
            this.m_shortNameText.Leave += new System.EventHandler(this.ShortNameText_Leave);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // m_nameText
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.m_nameText, 5);
            resources.ApplyResources(this.m_nameText, "m_nameText");
            this.m_nameText.Name = "m_nameText";
            this.m_nameText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_nameText.Properties.Appearance.Font")));
            this.m_nameText.Properties.Appearance.Options.UseFont = true;
            this.m_nameText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_nameText.Properties.Mask.EditMask = resources.GetString("m_nameText.Properties.Mask.EditMask");
            this.m_nameText.Properties.MaxLength = 200;
            this.m_nameText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.Options.UseTextOptions = true;
            this.labelControl27.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl27, "labelControl27");
            this.labelControl27.Name = "labelControl27";
            // 
            // cbeIDType
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.cbeIDType, 4);
            resources.ApplyResources(this.cbeIDType, "cbeIDType");
            this.cbeIDType.Name = "cbeIDType";
            this.cbeIDType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeIDType.Properties.Buttons"))))});
            this.cbeIDType.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.Options.UseTextOptions = true;
            this.labelControl28.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl28, "labelControl28");
            this.labelControl28.Name = "labelControl28";
            // 
            // teIDNumber
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.teIDNumber, 5);
            resources.ApplyResources(this.teIDNumber, "teIDNumber");
            this.teIDNumber.Name = "teIDNumber";
            this.teIDNumber.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Options.UseTextOptions = true;
            this.labelControl29.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl29, "labelControl29");
            this.labelControl29.Name = "labelControl29";
            // 
            // rgStatus
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.rgStatus, 4);
            resources.ApplyResources(this.rgStatus, "rgStatus");
            this.rgStatus.Name = "rgStatus";
            this.rgStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rgStatus.Properties.Items"))), resources.GetString("rgStatus.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rgStatus.Properties.Items2"))), resources.GetString("rgStatus.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rgStatus.Properties.Items4"))), resources.GetString("rgStatus.Properties.Items5"))});
            this.rgStatus.SelectedIndexChanged += new System.EventHandler(this.rgStatus_SelectedIndexChanged);
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Options.UseTextOptions = true;
            this.labelControl30.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl30, "labelControl30");
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl30, 2);
            this.labelControl30.Name = "labelControl30";
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl23.Appearance.Options.UseForeColor = true;
            this.labelControl23.Appearance.Options.UseTextOptions = true;
            this.labelControl23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // m_BICText
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.m_BICText, 4);
            resources.ApplyResources(this.m_BICText, "m_BICText");
            this.m_BICText.Name = "m_BICText";
            this.m_BICText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_BICText.Properties.Appearance.Font")));
            this.m_BICText.Properties.Appearance.Options.UseFont = true;
            this.m_BICText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_BICText.Properties.Mask.EditMask = resources.GetString("m_BICText.Properties.Mask.EditMask");
            this.m_BICText.Properties.MaxLength = 11;
            this.m_BICText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            this.m_BICText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_BICText_KeyPress);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl44
            // 
            this.labelControl44.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl44.Appearance.Options.UseForeColor = true;
            this.labelControl44.Appearance.Options.UseTextOptions = true;
            this.labelControl44.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl44, "labelControl44");
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl44, 2);
            this.labelControl44.Name = "labelControl44";
            // 
            // m_IlevleComboBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.m_IlevleComboBox, 4);
            resources.ApplyResources(this.m_IlevleComboBox, "m_IlevleComboBox");
            this.m_IlevleComboBox.Name = "m_IlevleComboBox";
            this.m_IlevleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_IlevleComboBox.Properties.Buttons"))))});
            this.m_IlevleComboBox.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // rgIsBlackList
            // 
            resources.ApplyResources(this.rgIsBlackList, "rgIsBlackList");
            this.rgIsBlackList.Name = "rgIsBlackList";
            this.rgIsBlackList.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rgIsBlackList.Properties.Items"))), resources.GetString("rgIsBlackList.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rgIsBlackList.Properties.Items2"))), resources.GetString("rgIsBlackList.Properties.Items3"))});
            // 
            // m_ElevelComboBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.m_ElevelComboBox, 3);
            resources.ApplyResources(this.m_ElevelComboBox, "m_ElevelComboBox");
            this.m_ElevelComboBox.Name = "m_ElevelComboBox";
            this.m_ElevelComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_ElevelComboBox.Properties.Buttons"))))});
            this.m_ElevelComboBox.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelCountry
            // 
            resources.ApplyResources(this.labelCountry, "labelCountry");
            this.labelCountry.Name = "labelCountry";
            // 
            // cbCountry
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.cbCountry, 3);
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbCountry.Properties.Buttons"))))});
            this.cbCountry.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl31
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.labelControl31, 2);
            resources.ApplyResources(this.labelControl31, "labelControl31");
            this.labelControl31.Name = "labelControl31";
            // 
            // labelControl40
            // 
            resources.ApplyResources(this.labelControl40, "labelControl40");
            this.labelControl40.Name = "labelControl40";
            // 
            // uiLGD
            // 
            resources.ApplyResources(this.uiLGD, "uiLGD");
            this.uiLGD.Name = "uiLGD";
            this.uiLGD.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uiLGD.Properties.Appearance.Font")));
            this.uiLGD.Properties.Appearance.Options.UseFont = true;
            this.uiLGD.Properties.BeepOnError = ((bool)(resources.GetObject("uiLGD.Properties.BeepOnError")));
            this.uiLGD.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.uiLGD.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.uiLGD.Properties.MaxLength = 15;
            this.uiLGD.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            this.uiLGD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_BICText_KeyPress);
            // 
            // m_parent
            // 
            this.m_parent.Controls.Add(this.tableLayoutPanel4);
            this.m_parent.Name = "m_parent";
            this.m_parent.PageVisible = false;
            resources.ApplyResources(this.m_parent, "m_parent");
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.m_parentTree, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // m_parentTree
            // 
            resources.ApplyResources(this.m_parentTree, "m_parentTree");
            this.m_parentTree.HideSelection = false;
            this.m_parentTree.Name = "m_parentTree";
            this.m_parentTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ParentTree_AfterSelect);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.labelControl5, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 1, 2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.m_parentOwnedPartText, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelControl6, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // m_parentOwnedPartText
            // 
            this.m_parentOwnedPartText.AllowDrop = true;
            resources.ApplyResources(this.m_parentOwnedPartText, "m_parentOwnedPartText");
            this.m_parentOwnedPartText.Name = "m_parentOwnedPartText";
            this.m_parentOwnedPartText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_parentOwnedPartText.Properties.Appearance.Font")));
            this.m_parentOwnedPartText.Properties.Appearance.Options.UseFont = true;
            this.m_parentOwnedPartText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // m_children
            // 
            this.m_children.Controls.Add(this.tableLayoutPanel5);
            this.m_children.Name = "m_children";
            this.m_children.PageVisible = false;
            resources.ApplyResources(this.m_children, "m_children");
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.m_childrenTree, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel11, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // m_childrenTree
            // 
            resources.ApplyResources(this.m_childrenTree, "m_childrenTree");
            this.m_childrenTree.HideSelection = false;
            this.m_childrenTree.Name = "m_childrenTree";
            this.m_childrenTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ChildrenTree_AfterSelect);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelControl7, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.m_childrenToolBar, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.m_childrenQuickInput, 0, 2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // m_childrenToolBar
            // 
            resources.ApplyResources(this.m_childrenToolBar, "m_childrenToolBar");
            this.tableLayoutPanel6.SetColumnSpan(this.m_childrenToolBar, 2);
            this.m_childrenToolBar.EnableItemValue = "111100";
            this.m_childrenToolBar.Name = "m_childrenToolBar";
            this.m_childrenToolBar.ShowItemValue = "111000";
            // 
            // m_childrenQuickInput
            // 
            this.m_childrenQuickInput.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_childrenQuickInput.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.m_childrenQuickInput, "m_childrenQuickInput");
            this.m_childrenQuickInput.FullName = "";
            this.m_childrenQuickInput.Name = "m_childrenQuickInput";
            this.m_childrenQuickInput.ShortName = "";
            this.m_childrenQuickInput.Title = "Folder";
            this.m_childrenQuickInput.UserControlId = "";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel12, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.labelControl10, 1, 1);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.labelControl11, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.m_childrenOwnedPartText, 0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // m_childrenOwnedPartText
            // 
            this.m_childrenOwnedPartText.AllowDrop = true;
            resources.ApplyResources(this.m_childrenOwnedPartText, "m_childrenOwnedPartText");
            this.m_childrenOwnedPartText.Name = "m_childrenOwnedPartText";
            this.m_childrenOwnedPartText.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_childrenOwnedPartText.Properties.Appearance.Font")));
            this.m_childrenOwnedPartText.Properties.Appearance.Options.UseFont = true;
            this.m_childrenOwnedPartText.Properties.Mask.EditMask = resources.GetString("m_childrenOwnedPartText.Properties.Mask.EditMask");
            this.m_childrenOwnedPartText.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("m_childrenOwnedPartText.Properties.Mask.MaskType")));
            this.m_childrenOwnedPartText.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            this.m_childrenOwnedPartText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_childrenOwnedPartText_KeyPress);
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.gridControl4, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.m_ssicashToolBar, 0, 0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // gridControl4
            // 
            resources.ApplyResources(this.gridControl4, "gridControl4");
            this.gridControl4.FormsUseDefaultLookAndFeel = true;
            this.gridControl4.MainView = this.gridView4;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShortName,
            this.colInstitutionRole,
            this.colEffectiveDate,
            this.colDealType,
            this.colDealSubType,
            this.colPayOrReceive,
            this.colCurrency,
            this.colPayIfMatched,
            this.colEventType,
            this.colMessageType,
            this.colCarrier,
            this.colAgentBankInstitution,
            this.colAgentBankCodeType,
            this.colAgentBankCodeValue,
            this.colAgentBankACCOUNT,
            this.colAgentBankNAME,
            this.colIntermediaryInstitution,
            this.colIntermediarycodetype,
            this.colIntermediaryCodeValue,
            this.colIntermediaryAccount,
            this.colIntermediaryNAME,
            this.colBeneficiaryInstitution,
            this.colBeneficiaryCodeType,
            this.colBeneficiaryValue,
            this.colBeneficiaryAccount,
            this.colBeneficiaryNAME,
            this.colActive,
            this.colDefault});
            this.gridView4.GridControl = this.gridControl4;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ColumnAutoWidth = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // colShortName
            // 
            resources.ApplyResources(this.colShortName, "colShortName");
            this.colShortName.FieldName = "ShortName";
            this.colShortName.Name = "colShortName";
            this.colShortName.OptionsColumn.AllowEdit = false;
            this.colShortName.OptionsColumn.FixedWidth = true;
            this.colShortName.OptionsColumn.ReadOnly = true;
            // 
            // colInstitutionRole
            // 
            resources.ApplyResources(this.colInstitutionRole, "colInstitutionRole");
            this.colInstitutionRole.FieldName = "InstitutionRole";
            this.colInstitutionRole.Name = "colInstitutionRole";
            this.colInstitutionRole.OptionsColumn.AllowEdit = false;
            this.colInstitutionRole.OptionsColumn.FixedWidth = true;
            this.colInstitutionRole.OptionsColumn.ReadOnly = true;
            // 
            // colEffectiveDate
            // 
            resources.ApplyResources(this.colEffectiveDate, "colEffectiveDate");
            this.colEffectiveDate.FieldName = "EffectiveDate";
            this.colEffectiveDate.Name = "colEffectiveDate";
            this.colEffectiveDate.OptionsColumn.AllowEdit = false;
            this.colEffectiveDate.OptionsColumn.FixedWidth = true;
            this.colEffectiveDate.OptionsColumn.ReadOnly = true;
            // 
            // colDealType
            // 
            resources.ApplyResources(this.colDealType, "colDealType");
            this.colDealType.FieldName = "DealType";
            this.colDealType.Name = "colDealType";
            this.colDealType.OptionsColumn.AllowEdit = false;
            this.colDealType.OptionsColumn.FixedWidth = true;
            this.colDealType.OptionsColumn.ReadOnly = true;
            // 
            // colDealSubType
            // 
            resources.ApplyResources(this.colDealSubType, "colDealSubType");
            this.colDealSubType.FieldName = "DealSubType";
            this.colDealSubType.Name = "colDealSubType";
            this.colDealSubType.OptionsColumn.AllowEdit = false;
            this.colDealSubType.OptionsColumn.FixedWidth = true;
            this.colDealSubType.OptionsColumn.ReadOnly = true;
            // 
            // colPayOrReceive
            // 
            resources.ApplyResources(this.colPayOrReceive, "colPayOrReceive");
            this.colPayOrReceive.FieldName = "PayOrReceive";
            this.colPayOrReceive.Name = "colPayOrReceive";
            this.colPayOrReceive.OptionsColumn.AllowEdit = false;
            this.colPayOrReceive.OptionsColumn.FixedWidth = true;
            this.colPayOrReceive.OptionsColumn.ReadOnly = true;
            // 
            // colCurrency
            // 
            resources.ApplyResources(this.colCurrency, "colCurrency");
            this.colCurrency.FieldName = "Currency";
            this.colCurrency.Name = "colCurrency";
            this.colCurrency.OptionsColumn.AllowEdit = false;
            this.colCurrency.OptionsColumn.FixedWidth = true;
            this.colCurrency.OptionsColumn.ReadOnly = true;
            // 
            // colPayIfMatched
            // 
            resources.ApplyResources(this.colPayIfMatched, "colPayIfMatched");
            this.colPayIfMatched.FieldName = "PayIfMatched";
            this.colPayIfMatched.Name = "colPayIfMatched";
            this.colPayIfMatched.OptionsColumn.AllowEdit = false;
            this.colPayIfMatched.OptionsColumn.FixedWidth = true;
            this.colPayIfMatched.OptionsColumn.ReadOnly = true;
            // 
            // colEventType
            // 
            resources.ApplyResources(this.colEventType, "colEventType");
            this.colEventType.FieldName = "EventType";
            this.colEventType.Name = "colEventType";
            this.colEventType.OptionsColumn.AllowEdit = false;
            this.colEventType.OptionsColumn.FixedWidth = true;
            this.colEventType.OptionsColumn.ReadOnly = true;
            // 
            // colMessageType
            // 
            resources.ApplyResources(this.colMessageType, "colMessageType");
            this.colMessageType.FieldName = "MessageType";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.OptionsColumn.AllowEdit = false;
            this.colMessageType.OptionsColumn.FixedWidth = true;
            this.colMessageType.OptionsColumn.ReadOnly = true;
            // 
            // colCarrier
            // 
            resources.ApplyResources(this.colCarrier, "colCarrier");
            this.colCarrier.FieldName = "Carrier";
            this.colCarrier.Name = "colCarrier";
            this.colCarrier.OptionsColumn.AllowEdit = false;
            this.colCarrier.OptionsColumn.FixedWidth = true;
            this.colCarrier.OptionsColumn.ReadOnly = true;
            // 
            // colAgentBankInstitution
            // 
            resources.ApplyResources(this.colAgentBankInstitution, "colAgentBankInstitution");
            this.colAgentBankInstitution.FieldName = "AgentBankInstitution";
            this.colAgentBankInstitution.Name = "colAgentBankInstitution";
            this.colAgentBankInstitution.OptionsColumn.AllowEdit = false;
            this.colAgentBankInstitution.OptionsColumn.FixedWidth = true;
            this.colAgentBankInstitution.OptionsColumn.ReadOnly = true;
            // 
            // colAgentBankCodeType
            // 
            resources.ApplyResources(this.colAgentBankCodeType, "colAgentBankCodeType");
            this.colAgentBankCodeType.FieldName = "AgentBankCodeType";
            this.colAgentBankCodeType.Name = "colAgentBankCodeType";
            this.colAgentBankCodeType.OptionsColumn.AllowEdit = false;
            this.colAgentBankCodeType.OptionsColumn.FixedWidth = true;
            this.colAgentBankCodeType.OptionsColumn.ReadOnly = true;
            // 
            // colAgentBankCodeValue
            // 
            resources.ApplyResources(this.colAgentBankCodeValue, "colAgentBankCodeValue");
            this.colAgentBankCodeValue.FieldName = "AgentBankCodeValue";
            this.colAgentBankCodeValue.Name = "colAgentBankCodeValue";
            this.colAgentBankCodeValue.OptionsColumn.AllowEdit = false;
            this.colAgentBankCodeValue.OptionsColumn.FixedWidth = true;
            this.colAgentBankCodeValue.OptionsColumn.ReadOnly = true;
            // 
            // colAgentBankACCOUNT
            // 
            resources.ApplyResources(this.colAgentBankACCOUNT, "colAgentBankACCOUNT");
            this.colAgentBankACCOUNT.FieldName = "AgentBankACCOUNT";
            this.colAgentBankACCOUNT.Name = "colAgentBankACCOUNT";
            this.colAgentBankACCOUNT.OptionsColumn.AllowEdit = false;
            this.colAgentBankACCOUNT.OptionsColumn.FixedWidth = true;
            this.colAgentBankACCOUNT.OptionsColumn.ReadOnly = true;
            // 
            // colAgentBankNAME
            // 
            resources.ApplyResources(this.colAgentBankNAME, "colAgentBankNAME");
            this.colAgentBankNAME.FieldName = "AgentBankNAME";
            this.colAgentBankNAME.Name = "colAgentBankNAME";
            this.colAgentBankNAME.OptionsColumn.AllowEdit = false;
            this.colAgentBankNAME.OptionsColumn.FixedWidth = true;
            this.colAgentBankNAME.OptionsColumn.ReadOnly = true;
            // 
            // colIntermediaryInstitution
            // 
            resources.ApplyResources(this.colIntermediaryInstitution, "colIntermediaryInstitution");
            this.colIntermediaryInstitution.FieldName = "IntermediaryInstitution";
            this.colIntermediaryInstitution.Name = "colIntermediaryInstitution";
            this.colIntermediaryInstitution.OptionsColumn.AllowEdit = false;
            this.colIntermediaryInstitution.OptionsColumn.FixedWidth = true;
            this.colIntermediaryInstitution.OptionsColumn.ReadOnly = true;
            // 
            // colIntermediarycodetype
            // 
            resources.ApplyResources(this.colIntermediarycodetype, "colIntermediarycodetype");
            this.colIntermediarycodetype.FieldName = "Intermediarycodetype";
            this.colIntermediarycodetype.Name = "colIntermediarycodetype";
            this.colIntermediarycodetype.OptionsColumn.AllowEdit = false;
            this.colIntermediarycodetype.OptionsColumn.FixedWidth = true;
            this.colIntermediarycodetype.OptionsColumn.ReadOnly = true;
            // 
            // colIntermediaryCodeValue
            // 
            resources.ApplyResources(this.colIntermediaryCodeValue, "colIntermediaryCodeValue");
            this.colIntermediaryCodeValue.FieldName = "IntermediaryCodeValue";
            this.colIntermediaryCodeValue.Name = "colIntermediaryCodeValue";
            this.colIntermediaryCodeValue.OptionsColumn.AllowEdit = false;
            this.colIntermediaryCodeValue.OptionsColumn.FixedWidth = true;
            this.colIntermediaryCodeValue.OptionsColumn.ReadOnly = true;
            // 
            // colIntermediaryAccount
            // 
            resources.ApplyResources(this.colIntermediaryAccount, "colIntermediaryAccount");
            this.colIntermediaryAccount.FieldName = "IntermediaryAccount";
            this.colIntermediaryAccount.Name = "colIntermediaryAccount";
            this.colIntermediaryAccount.OptionsColumn.AllowEdit = false;
            this.colIntermediaryAccount.OptionsColumn.FixedWidth = true;
            this.colIntermediaryAccount.OptionsColumn.ReadOnly = true;
            // 
            // colIntermediaryNAME
            // 
            resources.ApplyResources(this.colIntermediaryNAME, "colIntermediaryNAME");
            this.colIntermediaryNAME.FieldName = "IntermediaryNAME";
            this.colIntermediaryNAME.Name = "colIntermediaryNAME";
            this.colIntermediaryNAME.OptionsColumn.AllowEdit = false;
            this.colIntermediaryNAME.OptionsColumn.FixedWidth = true;
            this.colIntermediaryNAME.OptionsColumn.ReadOnly = true;
            // 
            // colBeneficiaryInstitution
            // 
            resources.ApplyResources(this.colBeneficiaryInstitution, "colBeneficiaryInstitution");
            this.colBeneficiaryInstitution.FieldName = "BeneficiaryInstitution";
            this.colBeneficiaryInstitution.Name = "colBeneficiaryInstitution";
            this.colBeneficiaryInstitution.OptionsColumn.AllowEdit = false;
            this.colBeneficiaryInstitution.OptionsColumn.FixedWidth = true;
            this.colBeneficiaryInstitution.OptionsColumn.ReadOnly = true;
            // 
            // colBeneficiaryCodeType
            // 
            resources.ApplyResources(this.colBeneficiaryCodeType, "colBeneficiaryCodeType");
            this.colBeneficiaryCodeType.FieldName = "BeneficiaryCodeType";
            this.colBeneficiaryCodeType.Name = "colBeneficiaryCodeType";
            this.colBeneficiaryCodeType.OptionsColumn.AllowEdit = false;
            this.colBeneficiaryCodeType.OptionsColumn.FixedWidth = true;
            this.colBeneficiaryCodeType.OptionsColumn.ReadOnly = true;
            // 
            // colBeneficiaryValue
            // 
            resources.ApplyResources(this.colBeneficiaryValue, "colBeneficiaryValue");
            this.colBeneficiaryValue.FieldName = "BeneficiaryValue";
            this.colBeneficiaryValue.Name = "colBeneficiaryValue";
            this.colBeneficiaryValue.OptionsColumn.AllowEdit = false;
            this.colBeneficiaryValue.OptionsColumn.FixedWidth = true;
            this.colBeneficiaryValue.OptionsColumn.ReadOnly = true;
            // 
            // colBeneficiaryAccount
            // 
            resources.ApplyResources(this.colBeneficiaryAccount, "colBeneficiaryAccount");
            this.colBeneficiaryAccount.FieldName = "BeneficiaryAccount";
            this.colBeneficiaryAccount.Name = "colBeneficiaryAccount";
            this.colBeneficiaryAccount.OptionsColumn.AllowEdit = false;
            this.colBeneficiaryAccount.OptionsColumn.FixedWidth = true;
            this.colBeneficiaryAccount.OptionsColumn.ReadOnly = true;
            // 
            // colBeneficiaryNAME
            // 
            resources.ApplyResources(this.colBeneficiaryNAME, "colBeneficiaryNAME");
            this.colBeneficiaryNAME.FieldName = "BeneficiaryNAME";
            this.colBeneficiaryNAME.Name = "colBeneficiaryNAME";
            this.colBeneficiaryNAME.OptionsColumn.AllowEdit = false;
            this.colBeneficiaryNAME.OptionsColumn.FixedWidth = true;
            this.colBeneficiaryNAME.OptionsColumn.ReadOnly = true;
            // 
            // colActive
            // 
            resources.ApplyResources(this.colActive, "colActive");
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.OptionsColumn.AllowEdit = false;
            this.colActive.OptionsColumn.FixedWidth = true;
            this.colActive.OptionsColumn.ReadOnly = true;
            // 
            // colDefault
            // 
            resources.ApplyResources(this.colDefault, "colDefault");
            this.colDefault.FieldName = "Default";
            this.colDefault.Name = "colDefault";
            this.colDefault.OptionsColumn.AllowEdit = false;
            this.colDefault.OptionsColumn.FixedWidth = true;
            this.colDefault.OptionsColumn.ReadOnly = true;
            // 
            // m_ssicashToolBar
            // 
            resources.ApplyResources(this.m_ssicashToolBar, "m_ssicashToolBar");
            this.m_ssicashToolBar.EnableItemValue = "111100";
            this.m_ssicashToolBar.Name = "m_ssicashToolBar";
            this.m_ssicashToolBar.ShowItemValue = "111000";
            // 
            // tableLayoutPanel21
            // 
            resources.ApplyResources(this.tableLayoutPanel21, "tableLayoutPanel21");
            this.tableLayoutPanel21.Controls.Add(this.m_ssisecurityToolBar, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.gridControl6, 0, 1);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // m_ssisecurityToolBar
            // 
            resources.ApplyResources(this.m_ssisecurityToolBar, "m_ssisecurityToolBar");
            this.m_ssisecurityToolBar.EnableItemValue = "111100";
            this.m_ssisecurityToolBar.Name = "m_ssisecurityToolBar";
            this.m_ssisecurityToolBar.ShowItemValue = "111000";
            // 
            // gridControl6
            // 
            resources.ApplyResources(this.gridControl6, "gridControl6");
            this.gridControl6.FormsUseDefaultLookAndFeel = true;
            this.gridControl6.MainView = this.gridView6;
            this.gridControl6.Name = "gridControl6";
            this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView6});
            // 
            // gridView6
            // 
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cShortName,
            this.cInstitutionRole,
            this.cEffectiveDate,
            this.cDealType,
            this.cSecurityType,
            this.cSecuritySubType,
            this.cPayOrReceive,
            this.cCurrency,
            this.cSettlementMethod,
            this.cCarrier,
            this.colSMessageType,
            this.colSPayIfMatched,
            this.colDepositoryInstitution,
            this.colDepositoryCodeType,
            this.colDepositoryCodeValue,
            this.colDepositoryAccount,
            this.colDepositoryName,
            this.colSIntermediaryInstitution,
            this.colSIntermediaryCodeType,
            this.colSIntermediaryCodeValue,
            this.colSIntermediaryAccount,
            this.colSIntermediaryName,
            this.colSBeneficiaryInstitution,
            this.colSBeneficiaryCodeType,
            this.colSBeneficiaryValue,
            this.colSBeneficiaryAccount,
            this.colSBeneficiaryName,
            this.cActive,
            this.cDefault,
            this.cMarginAccount});
            this.gridView6.GridControl = this.gridControl6;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ColumnAutoWidth = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // cShortName
            // 
            resources.ApplyResources(this.cShortName, "cShortName");
            this.cShortName.FieldName = "ShortName";
            this.cShortName.Name = "cShortName";
            this.cShortName.OptionsColumn.AllowEdit = false;
            this.cShortName.OptionsColumn.FixedWidth = true;
            this.cShortName.OptionsColumn.ReadOnly = true;
            // 
            // cInstitutionRole
            // 
            resources.ApplyResources(this.cInstitutionRole, "cInstitutionRole");
            this.cInstitutionRole.FieldName = "InstitutionRole";
            this.cInstitutionRole.Name = "cInstitutionRole";
            this.cInstitutionRole.OptionsColumn.AllowEdit = false;
            this.cInstitutionRole.OptionsColumn.FixedWidth = true;
            this.cInstitutionRole.OptionsColumn.ReadOnly = true;
            // 
            // cEffectiveDate
            // 
            resources.ApplyResources(this.cEffectiveDate, "cEffectiveDate");
            this.cEffectiveDate.FieldName = "EffectiveDate";
            this.cEffectiveDate.Name = "cEffectiveDate";
            this.cEffectiveDate.OptionsColumn.AllowEdit = false;
            this.cEffectiveDate.OptionsColumn.FixedWidth = true;
            this.cEffectiveDate.OptionsColumn.ReadOnly = true;
            // 
            // cDealType
            // 
            resources.ApplyResources(this.cDealType, "cDealType");
            this.cDealType.FieldName = "DealType";
            this.cDealType.Name = "cDealType";
            this.cDealType.OptionsColumn.AllowEdit = false;
            this.cDealType.OptionsColumn.FixedWidth = true;
            this.cDealType.OptionsColumn.ReadOnly = true;
            // 
            // cSecurityType
            // 
            resources.ApplyResources(this.cSecurityType, "cSecurityType");
            this.cSecurityType.FieldName = "SecurityType";
            this.cSecurityType.Name = "cSecurityType";
            this.cSecurityType.OptionsColumn.AllowEdit = false;
            this.cSecurityType.OptionsColumn.FixedWidth = true;
            this.cSecurityType.OptionsColumn.ReadOnly = true;
            // 
            // cSecuritySubType
            // 
            resources.ApplyResources(this.cSecuritySubType, "cSecuritySubType");
            this.cSecuritySubType.FieldName = "SecuritySubType";
            this.cSecuritySubType.Name = "cSecuritySubType";
            this.cSecuritySubType.OptionsColumn.AllowEdit = false;
            this.cSecuritySubType.OptionsColumn.FixedWidth = true;
            this.cSecuritySubType.OptionsColumn.ReadOnly = true;
            // 
            // cPayOrReceive
            // 
            resources.ApplyResources(this.cPayOrReceive, "cPayOrReceive");
            this.cPayOrReceive.FieldName = "PayOrReceive";
            this.cPayOrReceive.Name = "cPayOrReceive";
            this.cPayOrReceive.OptionsColumn.AllowEdit = false;
            this.cPayOrReceive.OptionsColumn.FixedWidth = true;
            this.cPayOrReceive.OptionsColumn.ReadOnly = true;
            // 
            // cCurrency
            // 
            resources.ApplyResources(this.cCurrency, "cCurrency");
            this.cCurrency.FieldName = "Currency";
            this.cCurrency.Name = "cCurrency";
            this.cCurrency.OptionsColumn.AllowEdit = false;
            this.cCurrency.OptionsColumn.FixedWidth = true;
            this.cCurrency.OptionsColumn.ReadOnly = true;
            // 
            // cSettlementMethod
            // 
            resources.ApplyResources(this.cSettlementMethod, "cSettlementMethod");
            this.cSettlementMethod.FieldName = "SettlementMethod";
            this.cSettlementMethod.Name = "cSettlementMethod";
            this.cSettlementMethod.OptionsColumn.AllowEdit = false;
            this.cSettlementMethod.OptionsColumn.FixedWidth = true;
            this.cSettlementMethod.OptionsColumn.ReadOnly = true;
            // 
            // cCarrier
            // 
            resources.ApplyResources(this.cCarrier, "cCarrier");
            this.cCarrier.FieldName = "Carrier";
            this.cCarrier.Name = "cCarrier";
            this.cCarrier.OptionsColumn.AllowEdit = false;
            this.cCarrier.OptionsColumn.FixedWidth = true;
            this.cCarrier.OptionsColumn.ReadOnly = true;
            // 
            // colSMessageType
            // 
            resources.ApplyResources(this.colSMessageType, "colSMessageType");
            this.colSMessageType.FieldName = "MessageType";
            this.colSMessageType.Name = "colSMessageType";
            this.colSMessageType.OptionsColumn.AllowEdit = false;
            this.colSMessageType.OptionsColumn.FixedWidth = true;
            this.colSMessageType.OptionsColumn.ReadOnly = true;
            // 
            // colSPayIfMatched
            // 
            resources.ApplyResources(this.colSPayIfMatched, "colSPayIfMatched");
            this.colSPayIfMatched.FieldName = "PayIfMatched";
            this.colSPayIfMatched.Name = "colSPayIfMatched";
            this.colSPayIfMatched.OptionsColumn.AllowEdit = false;
            this.colSPayIfMatched.OptionsColumn.FixedWidth = true;
            this.colSPayIfMatched.OptionsColumn.ReadOnly = true;
            // 
            // colDepositoryInstitution
            // 
            resources.ApplyResources(this.colDepositoryInstitution, "colDepositoryInstitution");
            this.colDepositoryInstitution.FieldName = "DepositoryInstitution";
            this.colDepositoryInstitution.Name = "colDepositoryInstitution";
            this.colDepositoryInstitution.OptionsColumn.AllowEdit = false;
            this.colDepositoryInstitution.OptionsColumn.FixedWidth = true;
            this.colDepositoryInstitution.OptionsColumn.ReadOnly = true;
            // 
            // colDepositoryCodeType
            // 
            resources.ApplyResources(this.colDepositoryCodeType, "colDepositoryCodeType");
            this.colDepositoryCodeType.FieldName = "DepositoryCodeType";
            this.colDepositoryCodeType.Name = "colDepositoryCodeType";
            this.colDepositoryCodeType.OptionsColumn.AllowEdit = false;
            this.colDepositoryCodeType.OptionsColumn.FixedWidth = true;
            this.colDepositoryCodeType.OptionsColumn.ReadOnly = true;
            // 
            // colDepositoryCodeValue
            // 
            resources.ApplyResources(this.colDepositoryCodeValue, "colDepositoryCodeValue");
            this.colDepositoryCodeValue.FieldName = "DepositoryCodeValue";
            this.colDepositoryCodeValue.Name = "colDepositoryCodeValue";
            this.colDepositoryCodeValue.OptionsColumn.AllowEdit = false;
            this.colDepositoryCodeValue.OptionsColumn.FixedWidth = true;
            this.colDepositoryCodeValue.OptionsColumn.ReadOnly = true;
            // 
            // colDepositoryAccount
            // 
            resources.ApplyResources(this.colDepositoryAccount, "colDepositoryAccount");
            this.colDepositoryAccount.FieldName = "DepositoryAccount";
            this.colDepositoryAccount.Name = "colDepositoryAccount";
            this.colDepositoryAccount.OptionsColumn.AllowEdit = false;
            this.colDepositoryAccount.OptionsColumn.FixedWidth = true;
            this.colDepositoryAccount.OptionsColumn.ReadOnly = true;
            // 
            // colDepositoryName
            // 
            resources.ApplyResources(this.colDepositoryName, "colDepositoryName");
            this.colDepositoryName.FieldName = "DepositoryName";
            this.colDepositoryName.Name = "colDepositoryName";
            this.colDepositoryName.OptionsColumn.AllowEdit = false;
            this.colDepositoryName.OptionsColumn.FixedWidth = true;
            this.colDepositoryName.OptionsColumn.ReadOnly = true;
            // 
            // colSIntermediaryInstitution
            // 
            resources.ApplyResources(this.colSIntermediaryInstitution, "colSIntermediaryInstitution");
            this.colSIntermediaryInstitution.FieldName = "IntermediaryInstitution";
            this.colSIntermediaryInstitution.Name = "colSIntermediaryInstitution";
            this.colSIntermediaryInstitution.OptionsColumn.AllowEdit = false;
            this.colSIntermediaryInstitution.OptionsColumn.FixedWidth = true;
            this.colSIntermediaryInstitution.OptionsColumn.ReadOnly = true;
            // 
            // colSIntermediaryCodeType
            // 
            resources.ApplyResources(this.colSIntermediaryCodeType, "colSIntermediaryCodeType");
            this.colSIntermediaryCodeType.FieldName = "IntermediaryCodeType";
            this.colSIntermediaryCodeType.Name = "colSIntermediaryCodeType";
            this.colSIntermediaryCodeType.OptionsColumn.AllowEdit = false;
            this.colSIntermediaryCodeType.OptionsColumn.FixedWidth = true;
            this.colSIntermediaryCodeType.OptionsColumn.ReadOnly = true;
            // 
            // colSIntermediaryCodeValue
            // 
            resources.ApplyResources(this.colSIntermediaryCodeValue, "colSIntermediaryCodeValue");
            this.colSIntermediaryCodeValue.FieldName = "IntermediaryCodeValue";
            this.colSIntermediaryCodeValue.Name = "colSIntermediaryCodeValue";
            this.colSIntermediaryCodeValue.OptionsColumn.AllowEdit = false;
            this.colSIntermediaryCodeValue.OptionsColumn.FixedWidth = true;
            this.colSIntermediaryCodeValue.OptionsColumn.ReadOnly = true;
            // 
            // colSIntermediaryAccount
            // 
            resources.ApplyResources(this.colSIntermediaryAccount, "colSIntermediaryAccount");
            this.colSIntermediaryAccount.FieldName = "IntermediaryAccount";
            this.colSIntermediaryAccount.Name = "colSIntermediaryAccount";
            this.colSIntermediaryAccount.OptionsColumn.AllowEdit = false;
            this.colSIntermediaryAccount.OptionsColumn.FixedWidth = true;
            this.colSIntermediaryAccount.OptionsColumn.ReadOnly = true;
            // 
            // colSIntermediaryName
            // 
            resources.ApplyResources(this.colSIntermediaryName, "colSIntermediaryName");
            this.colSIntermediaryName.FieldName = "IntermediaryName";
            this.colSIntermediaryName.Name = "colSIntermediaryName";
            this.colSIntermediaryName.OptionsColumn.AllowEdit = false;
            this.colSIntermediaryName.OptionsColumn.FixedWidth = true;
            this.colSIntermediaryName.OptionsColumn.ReadOnly = true;
            // 
            // colSBeneficiaryInstitution
            // 
            resources.ApplyResources(this.colSBeneficiaryInstitution, "colSBeneficiaryInstitution");
            this.colSBeneficiaryInstitution.FieldName = "BeneficiaryInstitution";
            this.colSBeneficiaryInstitution.Name = "colSBeneficiaryInstitution";
            this.colSBeneficiaryInstitution.OptionsColumn.AllowEdit = false;
            this.colSBeneficiaryInstitution.OptionsColumn.FixedWidth = true;
            this.colSBeneficiaryInstitution.OptionsColumn.ReadOnly = true;
            // 
            // colSBeneficiaryCodeType
            // 
            resources.ApplyResources(this.colSBeneficiaryCodeType, "colSBeneficiaryCodeType");
            this.colSBeneficiaryCodeType.FieldName = "BeneficiaryCodeType";
            this.colSBeneficiaryCodeType.Name = "colSBeneficiaryCodeType";
            this.colSBeneficiaryCodeType.OptionsColumn.AllowEdit = false;
            this.colSBeneficiaryCodeType.OptionsColumn.FixedWidth = true;
            this.colSBeneficiaryCodeType.OptionsColumn.ReadOnly = true;
            // 
            // colSBeneficiaryValue
            // 
            resources.ApplyResources(this.colSBeneficiaryValue, "colSBeneficiaryValue");
            this.colSBeneficiaryValue.FieldName = "BeneficiaryValue";
            this.colSBeneficiaryValue.Name = "colSBeneficiaryValue";
            this.colSBeneficiaryValue.OptionsColumn.AllowEdit = false;
            this.colSBeneficiaryValue.OptionsColumn.FixedWidth = true;
            this.colSBeneficiaryValue.OptionsColumn.ReadOnly = true;
            // 
            // colSBeneficiaryAccount
            // 
            resources.ApplyResources(this.colSBeneficiaryAccount, "colSBeneficiaryAccount");
            this.colSBeneficiaryAccount.FieldName = "BeneficiaryAccount";
            this.colSBeneficiaryAccount.Name = "colSBeneficiaryAccount";
            this.colSBeneficiaryAccount.OptionsColumn.AllowEdit = false;
            this.colSBeneficiaryAccount.OptionsColumn.FixedWidth = true;
            this.colSBeneficiaryAccount.OptionsColumn.ReadOnly = true;
            // 
            // colSBeneficiaryName
            // 
            resources.ApplyResources(this.colSBeneficiaryName, "colSBeneficiaryName");
            this.colSBeneficiaryName.FieldName = "BeneficiaryName";
            this.colSBeneficiaryName.Name = "colSBeneficiaryName";
            this.colSBeneficiaryName.OptionsColumn.AllowEdit = false;
            this.colSBeneficiaryName.OptionsColumn.FixedWidth = true;
            this.colSBeneficiaryName.OptionsColumn.ReadOnly = true;
            // 
            // cActive
            // 
            resources.ApplyResources(this.cActive, "cActive");
            this.cActive.FieldName = "Active";
            this.cActive.Name = "cActive";
            this.cActive.OptionsColumn.AllowEdit = false;
            this.cActive.OptionsColumn.FixedWidth = true;
            this.cActive.OptionsColumn.ReadOnly = true;
            // 
            // cDefault
            // 
            resources.ApplyResources(this.cDefault, "cDefault");
            this.cDefault.FieldName = "Default";
            this.cDefault.Name = "cDefault";
            this.cDefault.OptionsColumn.AllowEdit = false;
            this.cDefault.OptionsColumn.FixedWidth = true;
            this.cDefault.OptionsColumn.ReadOnly = true;
            // 
            // cMarginAccount
            // 
            resources.ApplyResources(this.cMarginAccount, "cMarginAccount");
            this.cMarginAccount.FieldName = "MarginAccount";
            this.cMarginAccount.Name = "cMarginAccount";
            this.cMarginAccount.OptionsColumn.AllowEdit = false;
            this.cMarginAccount.OptionsColumn.FixedWidth = true;
            this.cMarginAccount.OptionsColumn.ReadOnly = true;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.labelControl8, 1, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.textEdit1, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelControl9, 1, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // textEdit1
            // 
            this.textEdit1.AllowDrop = true;
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly | DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue)));
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.labelControl33, 1, 1);
            this.tableLayoutPanel16.Controls.Add(this.labelControl34, 1, 2);
            this.tableLayoutPanel16.Controls.Add(this.labelControl35, 1, 3);
            this.tableLayoutPanel16.Controls.Add(this.labelControl36, 1, 4);
            this.tableLayoutPanel16.Controls.Add(this.labelControl37, 1, 5);
            this.tableLayoutPanel16.Controls.Add(this.labelControl38, 1, 6);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // labelControl33
            // 
            resources.ApplyResources(this.labelControl33, "labelControl33");
            this.labelControl33.Name = "labelControl33";
            // 
            // labelControl34
            // 
            resources.ApplyResources(this.labelControl34, "labelControl34");
            this.labelControl34.Name = "labelControl34";
            // 
            // labelControl35
            // 
            resources.ApplyResources(this.labelControl35, "labelControl35");
            this.labelControl35.Name = "labelControl35";
            // 
            // labelControl36
            // 
            resources.ApplyResources(this.labelControl36, "labelControl36");
            this.labelControl36.Name = "labelControl36";
            // 
            // labelControl37
            // 
            resources.ApplyResources(this.labelControl37, "labelControl37");
            this.labelControl37.Name = "labelControl37";
            // 
            // labelControl38
            // 
            resources.ApplyResources(this.labelControl38, "labelControl38");
            this.labelControl38.Name = "labelControl38";
            // 
            // labelControl39
            // 
            resources.ApplyResources(this.labelControl39, "labelControl39");
            this.labelControl39.Name = "labelControl39";
            // 
            // InstitutionGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "InstitutionGUI";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.InstitutionGUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pageTab)).EndInit();
            this.m_pageTab.ResumeLayout(false);
            this.m_properties.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.m_addressPage.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_fullNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cityText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_phoneText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_telexText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_countryText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_faxText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_answerBackText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_posatCodeText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_carrierCombox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_contactText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address1Text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address2Text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address3Text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address4Text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_address5Text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_departmentText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_emailText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comments1Text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_comments2Text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressee1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressee2.Properties)).EndInit();
            this.m_externalApplicationPage.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlExApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ExApp)).EndInit();
            this.m_customerPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_customer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_cusomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkedListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_shortNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeIDType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIDNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_BICText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_IlevleComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgIsBlackList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ElevelComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiLGD.Properties)).EndInit();
            this.m_parent.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_parentOwnedPartText.Properties)).EndInit();
            this.m_children.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_childrenOwnedPartText.Properties)).EndInit();
            this.tableLayoutPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.tableLayoutPanel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
