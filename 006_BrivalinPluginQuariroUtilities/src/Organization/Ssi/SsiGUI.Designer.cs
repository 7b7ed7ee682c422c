using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

using Brivalin.Quariro.Utils.UI.Dailog;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing.Drawing2D;
using Brivalin.Quariro.Utils;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.Quariro.Utils.UI.Inputbox;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    public partial class SsiGUI : IPluginDevImpl, IEdtJoinComListener
    {
        /// <summary>
        /// Designer-generated layout for both tabs. The cash page is selected first. Every combo
        /// disables text entry, so values come only from their item lists. The three address
        /// columns bind to Info2, Info3 and Info4 rather than to named fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SsiGUI));
            this.m_dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btClear = new DevExpress.XtraEditors.SimpleButton();
            this.m_TabContronl = new DevExpress.XtraTab.XtraTabControl();
            this.m_cashPage = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.m_cashCarrierComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cashMessageTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.m_cashEventTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cashPayIfMatchedCombox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cashDefaultCheck = new DevExpress.XtraEditors.CheckEdit();
            this.m_cashActiveCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.m_cashVersionLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.m_cashInstitutionRoleComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.m_cashCurrencyComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.m_cashPayOrReceiveCombox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbFolder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cashDealSubTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.m_cashDealTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_cashDateEdit = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_cashPartiesGridCtrl = new DevExpress.XtraGrid.GridControl();
            this.m_cashParityGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ssiCashGridCtrl = new DevExpress.XtraGrid.GridControl();
            this.m_ssiCashGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFolder = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colAgentBankAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankCodeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankCodeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankACCOUNT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentBankNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryBankAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediarycodetype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryCodeValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediaryNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryInstitution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryBankAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryCodeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeneficiaryNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_ssicashToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.m_securityPage = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.m_securityInstitutionRoleComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityDealTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityPayOrReceiveComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityCarrierComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityMessageTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityCurrencyComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_SecurityTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.m_securitySubTypeComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityPayIfMatchedComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityDefault = new DevExpress.XtraEditors.CheckEdit();
            this.m_securityActiveCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl55 = new DevExpress.XtraEditors.LabelControl();
            this.m_securityVersionLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl57 = new DevExpress.XtraEditors.LabelControl();
            this.m_securitySettlementMethodComBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_securityMarginAccountCheck = new DevExpress.XtraEditors.CheckEdit();
            this.m_securityDateEdit = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_securityPartyGridCtrl = new DevExpress.XtraGrid.GridControl();
            this.m_securityPartyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTitlee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepository = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSIntermediary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBeneficiary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ssisecurityToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.m_ssiSecurityGridCtrl = new DevExpress.XtraGrid.GridControl();
            this.m_ssiSecurityGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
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
            this.m_xtrECQuickInput = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxErrorProvider)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_TabContronl)).BeginInit();
            this.m_TabContronl.SuspendLayout();
            this.m_cashPage.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashCarrierComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashMessageTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashEventTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashPayIfMatchedCombox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDefaultCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashActiveCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashInstitutionRoleComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashCurrencyComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashPayOrReceiveCombox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDealSubTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDealTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashPartiesGridCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashParityGridView)).BeginInit();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiCashGridCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiCashGridView)).BeginInit();
            this.m_securityPage.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityInstitutionRoleComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityDealTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPayOrReceiveComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityCarrierComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityMessageTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityCurrencyComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecurityTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securitySubTypeComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPayIfMatchedComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityActiveCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securitySettlementMethodComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityMarginAccountCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityDateEdit)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPartyGridCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPartyGridView)).BeginInit();
            this.tableLayoutPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiSecurityGridCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiSecurityGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dxErrorProvider
            // 
            this.m_dxErrorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.m_btClear, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_TabContronl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_xtrECQuickInput, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_btClear
            // 
            this.m_btClear.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("m_btClear.Appearance.BackColor")));
            this.m_btClear.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.m_btClear, "m_btClear");
            this.m_btClear.Image = ((System.Drawing.Image)(resources.GetObject("m_btClear.Image")));
            this.m_btClear.Name = "m_btClear";
            this.m_btClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // m_TabContronl
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.m_TabContronl, 2);
            resources.ApplyResources(this.m_TabContronl, "m_TabContronl");
            this.m_TabContronl.Name = "m_TabContronl";
            this.m_TabContronl.SelectedTabPage = this.m_cashPage;
            this.m_TabContronl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_cashPage,
            this.m_securityPage});
            this.m_TabContronl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.m_TabContronl_SelectedPageChanged);
            // 
            // m_cashPage
            // 
            this.m_cashPage.Controls.Add(this.tableLayoutPanel14);
            this.m_cashPage.Name = "m_cashPage";
            resources.ApplyResources(this.m_cashPage, "m_cashPage");
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel17, 0, 2);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel15);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.labelControl29, 1, 4);
            this.tableLayoutPanel15.Controls.Add(this.labelControl40, 4, 4);
            this.tableLayoutPanel15.Controls.Add(this.m_cashCarrierComBox, 2, 4);
            this.tableLayoutPanel15.Controls.Add(this.m_cashMessageTypeComBox, 5, 4);
            this.tableLayoutPanel15.Controls.Add(this.labelControl41, 7, 2);
            this.tableLayoutPanel15.Controls.Add(this.labelControl42, 7, 4);
            this.tableLayoutPanel15.Controls.Add(this.m_cashEventTypeComBox, 9, 2);
            this.tableLayoutPanel15.Controls.Add(this.m_cashPayIfMatchedCombox, 9, 4);
            this.tableLayoutPanel15.Controls.Add(this.m_cashDefaultCheck, 7, 1);
            this.tableLayoutPanel15.Controls.Add(this.m_cashActiveCheck, 8, 1);
            this.tableLayoutPanel15.Controls.Add(this.labelControl43, 10, 1);
            this.tableLayoutPanel15.Controls.Add(this.m_cashVersionLabel, 11, 1);
            this.tableLayoutPanel15.Controls.Add(this.labelControl23, 7, 3);
            this.tableLayoutPanel15.Controls.Add(this.m_cashInstitutionRoleComboBox, 9, 3);
            this.tableLayoutPanel15.Controls.Add(this.labelControl32, 1, 1);
            this.tableLayoutPanel15.Controls.Add(this.m_cashCurrencyComBox, 2, 1);
            this.tableLayoutPanel15.Controls.Add(this.labelControl28, 4, 1);
            this.tableLayoutPanel15.Controls.Add(this.m_cashPayOrReceiveCombox, 5, 1);
            this.tableLayoutPanel15.Controls.Add(this.labelControl1, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.cbFolder, 2, 2);
            this.tableLayoutPanel15.Controls.Add(this.m_cashDealSubTypeComBox, 5, 3);
            this.tableLayoutPanel15.Controls.Add(this.labelControl31, 4, 3);
            this.tableLayoutPanel15.Controls.Add(this.labelControl27, 1, 3);
            this.tableLayoutPanel15.Controls.Add(this.m_cashDealTypeComBox, 2, 3);
            this.tableLayoutPanel15.Controls.Add(this.m_cashDateEdit, 5, 2);
            this.tableLayoutPanel15.Controls.Add(this.labelControl30, 4, 2);
            this.tableLayoutPanel15.Controls.Add(this.labelControl2, 1, 5);
            this.tableLayoutPanel15.Controls.Add(this.radioGroup1, 2, 5);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // labelControl29
            // 
            resources.ApplyResources(this.labelControl29, "labelControl29");
            this.labelControl29.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl29.Appearance.ForeColor")));
            this.labelControl29.Name = "labelControl29";
            // 
            // labelControl40
            // 
            resources.ApplyResources(this.labelControl40, "labelControl40");
            this.labelControl40.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl40.Appearance.ForeColor")));
            this.labelControl40.Name = "labelControl40";
            // 
            // m_cashCarrierComBox
            // 
            resources.ApplyResources(this.m_cashCarrierComBox, "m_cashCarrierComBox");
            this.m_cashCarrierComBox.Name = "m_cashCarrierComBox";
            this.m_cashCarrierComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashCarrierComBox.Properties.Appearance.Font")));
            this.m_cashCarrierComBox.Properties.Appearance.Options.UseFont = true;
            this.m_cashCarrierComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashCarrierComBox.Properties.Buttons"))))});
            this.m_cashCarrierComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_cashMessageTypeComBox
            // 
            resources.ApplyResources(this.m_cashMessageTypeComBox, "m_cashMessageTypeComBox");
            this.m_cashMessageTypeComBox.Name = "m_cashMessageTypeComBox";
            this.m_cashMessageTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashMessageTypeComBox.Properties.Appearance.Font")));
            this.m_cashMessageTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_cashMessageTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashMessageTypeComBox.Properties.Buttons"))))});
            this.m_cashMessageTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl41
            // 
            resources.ApplyResources(this.labelControl41, "labelControl41");
            this.labelControl41.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl41.Appearance.ForeColor")));
            this.tableLayoutPanel15.SetColumnSpan(this.labelControl41, 2);
            this.labelControl41.Name = "labelControl41";
            // 
            // labelControl42
            // 
            resources.ApplyResources(this.labelControl42, "labelControl42");
            this.labelControl42.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl42.Appearance.ForeColor")));
            this.tableLayoutPanel15.SetColumnSpan(this.labelControl42, 2);
            this.labelControl42.Name = "labelControl42";
            // 
            // m_cashEventTypeComBox
            // 
            this.tableLayoutPanel15.SetColumnSpan(this.m_cashEventTypeComBox, 2);
            resources.ApplyResources(this.m_cashEventTypeComBox, "m_cashEventTypeComBox");
            this.m_cashEventTypeComBox.Name = "m_cashEventTypeComBox";
            this.m_cashEventTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashEventTypeComBox.Properties.Appearance.Font")));
            this.m_cashEventTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_cashEventTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashEventTypeComBox.Properties.Buttons"))))});
            this.m_cashEventTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_cashPayIfMatchedCombox
            // 
            resources.ApplyResources(this.m_cashPayIfMatchedCombox, "m_cashPayIfMatchedCombox");
            this.m_cashPayIfMatchedCombox.Name = "m_cashPayIfMatchedCombox";
            this.m_cashPayIfMatchedCombox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashPayIfMatchedCombox.Properties.Appearance.Font")));
            this.m_cashPayIfMatchedCombox.Properties.Appearance.Options.UseFont = true;
            this.m_cashPayIfMatchedCombox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashPayIfMatchedCombox.Properties.Buttons"))))});
            this.m_cashPayIfMatchedCombox.Properties.Items.AddRange(new object[] {
            resources.GetString("m_cashPayIfMatchedCombox.Properties.Items"),
            resources.GetString("m_cashPayIfMatchedCombox.Properties.Items1")});
            this.m_cashPayIfMatchedCombox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_cashDefaultCheck
            // 
            resources.ApplyResources(this.m_cashDefaultCheck, "m_cashDefaultCheck");
            this.m_cashDefaultCheck.Name = "m_cashDefaultCheck";
            this.m_cashDefaultCheck.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("m_cashDefaultCheck.Properties.Appearance.ForeColor")));
            this.m_cashDefaultCheck.Properties.Appearance.Options.UseForeColor = true;
            this.m_cashDefaultCheck.Properties.Caption = resources.GetString("m_cashDefaultCheck.Properties.Caption");
            // 
            // m_cashActiveCheck
            // 
            resources.ApplyResources(this.m_cashActiveCheck, "m_cashActiveCheck");
            this.tableLayoutPanel15.SetColumnSpan(this.m_cashActiveCheck, 2);
            this.m_cashActiveCheck.Name = "m_cashActiveCheck";
            this.m_cashActiveCheck.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("m_cashActiveCheck.Properties.Appearance.ForeColor")));
            this.m_cashActiveCheck.Properties.Appearance.Options.UseForeColor = true;
            this.m_cashActiveCheck.Properties.Caption = resources.GetString("m_cashActiveCheck.Properties.Caption");
            // 
            // labelControl43
            // 
            resources.ApplyResources(this.labelControl43, "labelControl43");
            this.labelControl43.Name = "labelControl43";
            // 
            // m_cashVersionLabel
            // 
            resources.ApplyResources(this.m_cashVersionLabel, "m_cashVersionLabel");
            this.m_cashVersionLabel.Name = "m_cashVersionLabel";
            // 
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl23.Appearance.ForeColor")));
            this.labelControl23.Name = "labelControl23";
            // 
            // m_cashInstitutionRoleComboBox
            // 
            resources.ApplyResources(this.m_cashInstitutionRoleComboBox, "m_cashInstitutionRoleComboBox");
            this.m_cashInstitutionRoleComboBox.Name = "m_cashInstitutionRoleComboBox";
            this.m_cashInstitutionRoleComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashInstitutionRoleComboBox.Properties.Appearance.Font")));
            this.m_cashInstitutionRoleComboBox.Properties.Appearance.Options.UseFont = true;
            this.m_cashInstitutionRoleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashInstitutionRoleComboBox.Properties.Buttons"))))});
            this.m_cashInstitutionRoleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl32
            // 
            resources.ApplyResources(this.labelControl32, "labelControl32");
            this.labelControl32.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl32.Appearance.ForeColor")));
            this.labelControl32.Name = "labelControl32";
            // 
            // m_cashCurrencyComBox
            // 
            resources.ApplyResources(this.m_cashCurrencyComBox, "m_cashCurrencyComBox");
            this.m_cashCurrencyComBox.Name = "m_cashCurrencyComBox";
            this.m_cashCurrencyComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashCurrencyComBox.Properties.Appearance.Font")));
            this.m_cashCurrencyComBox.Properties.Appearance.Options.UseFont = true;
            this.m_cashCurrencyComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashCurrencyComBox.Properties.Buttons"))))});
            this.m_cashCurrencyComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl28
            // 
            resources.ApplyResources(this.labelControl28, "labelControl28");
            this.labelControl28.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl28.Appearance.ForeColor")));
            this.labelControl28.Name = "labelControl28";
            // 
            // m_cashPayOrReceiveCombox
            // 
            resources.ApplyResources(this.m_cashPayOrReceiveCombox, "m_cashPayOrReceiveCombox");
            this.m_cashPayOrReceiveCombox.Name = "m_cashPayOrReceiveCombox";
            this.m_cashPayOrReceiveCombox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashPayOrReceiveCombox.Properties.Appearance.Font")));
            this.m_cashPayOrReceiveCombox.Properties.Appearance.Options.UseFont = true;
            this.m_cashPayOrReceiveCombox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashPayOrReceiveCombox.Properties.Buttons"))))});
            this.m_cashPayOrReceiveCombox.Properties.Items.AddRange(new object[] {
            resources.GetString("m_cashPayOrReceiveCombox.Properties.Items"),
            resources.GetString("m_cashPayOrReceiveCombox.Properties.Items1")});
            this.m_cashPayOrReceiveCombox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Name = "labelControl1";
            // 
            // cbFolder
            // 
            resources.ApplyResources(this.cbFolder, "cbFolder");
            this.cbFolder.Name = "cbFolder";
            this.cbFolder.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbFolder.Properties.Appearance.Font")));
            this.cbFolder.Properties.Appearance.Options.UseFont = true;
            this.cbFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFolder.Properties.Buttons"))))});
            this.cbFolder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_cashDealSubTypeComBox
            // 
            resources.ApplyResources(this.m_cashDealSubTypeComBox, "m_cashDealSubTypeComBox");
            this.m_cashDealSubTypeComBox.Name = "m_cashDealSubTypeComBox";
            this.m_cashDealSubTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashDealSubTypeComBox.Properties.Appearance.Font")));
            this.m_cashDealSubTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_cashDealSubTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashDealSubTypeComBox.Properties.Buttons"))))});
            this.m_cashDealSubTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl31
            // 
            resources.ApplyResources(this.labelControl31, "labelControl31");
            this.labelControl31.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl31.Appearance.ForeColor")));
            this.labelControl31.Name = "labelControl31";
            // 
            // labelControl27
            // 
            resources.ApplyResources(this.labelControl27, "labelControl27");
            this.labelControl27.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl27.Appearance.ForeColor")));
            this.labelControl27.Name = "labelControl27";
            // 
            // m_cashDealTypeComBox
            // 
            resources.ApplyResources(this.m_cashDealTypeComBox, "m_cashDealTypeComBox");
            this.m_cashDealTypeComBox.Name = "m_cashDealTypeComBox";
            this.m_cashDealTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_cashDealTypeComBox.Properties.Appearance.Font")));
            this.m_cashDealTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_cashDealTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_cashDealTypeComBox.Properties.Buttons"))))});
            this.m_cashDealTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cashDealTypeComBox.EditValueChanged += new System.EventHandler(this.m_cashDealTypeComBox_EditValueChanged);
            // 
            // m_cashDateEdit
            // 
            this.m_cashDateEdit.CurrentDate = new System.DateTime(2010, 3, 29, 0, 0, 0, 0);
            resources.ApplyResources(this.m_cashDateEdit, "m_cashDateEdit");
            this.m_cashDateEdit.Name = "m_cashDateEdit";
            // 
            // labelControl30
            // 
            resources.ApplyResources(this.labelControl30, "labelControl30");
            this.labelControl30.Name = "labelControl30";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.Name = "labelControl2";
            // 
            // radioGroup1
            // 
            this.tableLayoutPanel15.SetColumnSpan(this.radioGroup1, 5);
            resources.ApplyResources(this.radioGroup1, "radioGroup1");
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("radioGroup1.Properties.Items"))), resources.GetString("radioGroup1.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("radioGroup1.Properties.Items2"))), resources.GetString("radioGroup1.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("radioGroup1.Properties.Items4"))), resources.GetString("radioGroup1.Properties.Items5"))});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cashPartiesGridCtrl);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_cashPartiesGridCtrl
            // 
            resources.ApplyResources(this.m_cashPartiesGridCtrl, "m_cashPartiesGridCtrl");
            this.m_cashPartiesGridCtrl.FormsUseDefaultLookAndFeel = true;
            this.m_cashPartiesGridCtrl.MainView = this.m_cashParityGridView;
            this.m_cashPartiesGridCtrl.Name = "m_cashPartiesGridCtrl";
            this.m_cashPartiesGridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_cashParityGridView});
            // 
            // m_cashParityGridView
            // 
            this.m_cashParityGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTitle,
            this.colAgentBank,
            this.colIntermediary,
            this.colBeneficiary});
            this.m_cashParityGridView.GridControl = this.m_cashPartiesGridCtrl;
            this.m_cashParityGridView.Name = "m_cashParityGridView";
            this.m_cashParityGridView.OptionsCustomization.AllowColumnMoving = false;
            this.m_cashParityGridView.OptionsCustomization.AllowGroup = false;
            this.m_cashParityGridView.OptionsView.ShowGroupPanel = false;
            this.m_cashParityGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.m_cashParityGridView_FocusedRowChanged);
            this.m_cashParityGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.m_cashParityGridView_CustomDrawRowIndicator);
            // 
            // colTitle
            // 
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.OptionsColumn.AllowMove = false;
            this.colTitle.OptionsColumn.AllowSize = false;
            this.colTitle.OptionsColumn.FixedWidth = true;
            this.colTitle.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.colTitle, "colTitle");
            // 
            // colAgentBank
            // 
            this.colAgentBank.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("colAgentBank.AppearanceHeader.ForeColor")));
            this.colAgentBank.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.colAgentBank, "colAgentBank");
            this.colAgentBank.FieldName = "AgentBank";
            this.colAgentBank.Name = "colAgentBank";
            this.colAgentBank.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colAgentBank.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAgentBank.OptionsColumn.AllowMove = false;
            this.colAgentBank.OptionsColumn.AllowSize = false;
            this.colAgentBank.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colIntermediary
            // 
            this.colIntermediary.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("colIntermediary.AppearanceHeader.ForeColor")));
            this.colIntermediary.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.colIntermediary, "colIntermediary");
            this.colIntermediary.FieldName = "Intermediary";
            this.colIntermediary.Name = "colIntermediary";
            this.colIntermediary.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colIntermediary.OptionsColumn.AllowMove = false;
            this.colIntermediary.OptionsColumn.AllowSize = false;
            this.colIntermediary.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colBeneficiary
            // 
            resources.ApplyResources(this.colBeneficiary, "colBeneficiary");
            this.colBeneficiary.FieldName = "Beneficiary";
            this.colBeneficiary.Name = "colBeneficiary";
            this.colBeneficiary.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colBeneficiary.OptionsColumn.AllowMove = false;
            this.colBeneficiary.OptionsColumn.AllowSize = false;
            this.colBeneficiary.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.m_ssiCashGridCtrl, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.m_ssicashToolBar, 0, 0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // m_ssiCashGridCtrl
            // 
            resources.ApplyResources(this.m_ssiCashGridCtrl, "m_ssiCashGridCtrl");
            this.m_ssiCashGridCtrl.FormsUseDefaultLookAndFeel = true;
            this.m_ssiCashGridCtrl.MainView = this.m_ssiCashGridView;
            this.m_ssiCashGridCtrl.Name = "m_ssiCashGridCtrl";
            this.m_ssiCashGridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_ssiCashGridView});
            this.m_ssiCashGridCtrl.DoubleClick += new System.EventHandler(this.m_ssiCashGridCtrl_DoubleClick);
            // 
            // m_ssiCashGridView
            // 
            this.m_ssiCashGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShortName,
            this.colFolder,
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
            this.colAgentBankAddress,
            this.colAgentBankCodeType,
            this.colAgentBankCodeValue,
            this.colAgentBankACCOUNT,
            this.colAgentBankNAME,
            this.colIntermediaryInstitution,
            this.colIntermediaryBankAddress,
            this.colIntermediarycodetype,
            this.colIntermediaryCodeValue,
            this.colIntermediaryAccount,
            this.colIntermediaryNAME,
            this.colBeneficiaryInstitution,
            this.colBeneficiaryBankAddress,
            this.colBeneficiaryCodeType,
            this.colBeneficiaryValue,
            this.colBeneficiaryAccount,
            this.colBeneficiaryNAME,
            this.colActive,
            this.colDefault});
            this.m_ssiCashGridView.GridControl = this.m_ssiCashGridCtrl;
            this.m_ssiCashGridView.Name = "m_ssiCashGridView";
            this.m_ssiCashGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_ssiCashGridView.OptionsView.ColumnAutoWidth = false;
            this.m_ssiCashGridView.OptionsView.ShowGroupPanel = false;
            this.m_ssiCashGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.m_ssiCashGridView_CustomDrawCell);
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
            // colFolder
            // 
            this.colFolder.FieldName = "Folder";
            this.colFolder.Name = "colFolder";
            this.colFolder.OptionsColumn.AllowEdit = false;
            this.colFolder.OptionsColumn.FixedWidth = true;
            this.colFolder.OptionsColumn.ReadOnly = true;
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
            // colAgentBankAddress
            // 
            resources.ApplyResources(this.colAgentBankAddress, "colAgentBankAddress");
            this.colAgentBankAddress.FieldName = "Info2";
            this.colAgentBankAddress.Name = "colAgentBankAddress";
            this.colAgentBankAddress.OptionsColumn.AllowEdit = false;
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
            this.colAgentBankACCOUNT.FieldName = "AgentBankAccount";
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
            // colIntermediaryBankAddress
            // 
            resources.ApplyResources(this.colIntermediaryBankAddress, "colIntermediaryBankAddress");
            this.colIntermediaryBankAddress.FieldName = "Info3";
            this.colIntermediaryBankAddress.Name = "colIntermediaryBankAddress";
            this.colIntermediaryBankAddress.OptionsColumn.AllowEdit = false;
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
            // colBeneficiaryBankAddress
            // 
            resources.ApplyResources(this.colBeneficiaryBankAddress, "colBeneficiaryBankAddress");
            this.colBeneficiaryBankAddress.FieldName = "Info4";
            this.colBeneficiaryBankAddress.Name = "colBeneficiaryBankAddress";
            this.colBeneficiaryBankAddress.OptionsColumn.AllowEdit = false;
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
            // m_securityPage
            // 
            this.m_securityPage.Controls.Add(this.tableLayoutPanel19);
            this.m_securityPage.Name = "m_securityPage";
            resources.ApplyResources(this.m_securityPage, "m_securityPage");
            // 
            // tableLayoutPanel19
            // 
            resources.ApplyResources(this.tableLayoutPanel19, "tableLayoutPanel19");
            this.tableLayoutPanel19.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.groupBox4, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel21, 0, 2);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel20);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel20
            // 
            resources.ApplyResources(this.tableLayoutPanel20, "tableLayoutPanel20");
            this.tableLayoutPanel20.Controls.Add(this.labelControl45, 1, 1);
            this.tableLayoutPanel20.Controls.Add(this.labelControl46, 1, 2);
            this.tableLayoutPanel20.Controls.Add(this.labelControl47, 1, 3);
            this.tableLayoutPanel20.Controls.Add(this.labelControl48, 1, 4);
            this.tableLayoutPanel20.Controls.Add(this.labelControl49, 4, 1);
            this.tableLayoutPanel20.Controls.Add(this.labelControl50, 4, 2);
            this.tableLayoutPanel20.Controls.Add(this.labelControl51, 4, 3);
            this.tableLayoutPanel20.Controls.Add(this.m_securityInstitutionRoleComBox, 2, 1);
            this.tableLayoutPanel20.Controls.Add(this.m_securityDealTypeComBox, 2, 2);
            this.tableLayoutPanel20.Controls.Add(this.m_securityPayOrReceiveComBox, 2, 3);
            this.tableLayoutPanel20.Controls.Add(this.m_securityCarrierComBox, 2, 4);
            this.tableLayoutPanel20.Controls.Add(this.m_securityMessageTypeComBox, 5, 4);
            this.tableLayoutPanel20.Controls.Add(this.m_securityCurrencyComBox, 6, 3);
            this.tableLayoutPanel20.Controls.Add(this.m_SecurityTypeComBox, 6, 2);
            this.tableLayoutPanel20.Controls.Add(this.labelControl53, 8, 2);
            this.tableLayoutPanel20.Controls.Add(this.m_securitySubTypeComBox, 11, 2);
            this.tableLayoutPanel20.Controls.Add(this.m_securityPayIfMatchedComBox, 7, 4);
            this.tableLayoutPanel20.Controls.Add(this.m_securityDefault, 8, 1);
            this.tableLayoutPanel20.Controls.Add(this.m_securityActiveCheck, 10, 1);
            this.tableLayoutPanel20.Controls.Add(this.labelControl55, 12, 1);
            this.tableLayoutPanel20.Controls.Add(this.m_securityVersionLabel, 13, 1);
            this.tableLayoutPanel20.Controls.Add(this.labelControl52, 3, 4);
            this.tableLayoutPanel20.Controls.Add(this.labelControl54, 6, 4);
            this.tableLayoutPanel20.Controls.Add(this.labelControl57, 8, 3);
            this.tableLayoutPanel20.Controls.Add(this.m_securitySettlementMethodComBox, 11, 3);
            this.tableLayoutPanel20.Controls.Add(this.m_securityMarginAccountCheck, 10, 4);
            this.tableLayoutPanel20.Controls.Add(this.m_securityDateEdit, 6, 1);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // labelControl45
            // 
            resources.ApplyResources(this.labelControl45, "labelControl45");
            this.labelControl45.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl45.Appearance.ForeColor")));
            this.labelControl45.Name = "labelControl45";
            // 
            // labelControl46
            // 
            resources.ApplyResources(this.labelControl46, "labelControl46");
            this.labelControl46.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl46.Appearance.ForeColor")));
            this.labelControl46.Name = "labelControl46";
            // 
            // labelControl47
            // 
            resources.ApplyResources(this.labelControl47, "labelControl47");
            this.labelControl47.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl47.Appearance.ForeColor")));
            this.labelControl47.Name = "labelControl47";
            // 
            // labelControl48
            // 
            resources.ApplyResources(this.labelControl48, "labelControl48");
            this.labelControl48.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl48.Appearance.ForeColor")));
            this.labelControl48.Name = "labelControl48";
            // 
            // labelControl49
            // 
            resources.ApplyResources(this.labelControl49, "labelControl49");
            this.tableLayoutPanel20.SetColumnSpan(this.labelControl49, 2);
            this.labelControl49.Name = "labelControl49";
            // 
            // labelControl50
            // 
            resources.ApplyResources(this.labelControl50, "labelControl50");
            this.labelControl50.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl50.Appearance.ForeColor")));
            this.tableLayoutPanel20.SetColumnSpan(this.labelControl50, 2);
            this.labelControl50.Name = "labelControl50";
            // 
            // labelControl51
            // 
            resources.ApplyResources(this.labelControl51, "labelControl51");
            this.labelControl51.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl51.Appearance.ForeColor")));
            this.tableLayoutPanel20.SetColumnSpan(this.labelControl51, 2);
            this.labelControl51.Name = "labelControl51";
            // 
            // m_securityInstitutionRoleComBox
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.m_securityInstitutionRoleComBox, 2);
            resources.ApplyResources(this.m_securityInstitutionRoleComBox, "m_securityInstitutionRoleComBox");
            this.m_securityInstitutionRoleComBox.Name = "m_securityInstitutionRoleComBox";
            this.m_securityInstitutionRoleComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securityInstitutionRoleComBox.Properties.Appearance.Font")));
            this.m_securityInstitutionRoleComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securityInstitutionRoleComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securityInstitutionRoleComBox.Properties.Buttons"))))});
            this.m_securityInstitutionRoleComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityDealTypeComBox
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.m_securityDealTypeComBox, 2);
            resources.ApplyResources(this.m_securityDealTypeComBox, "m_securityDealTypeComBox");
            this.m_securityDealTypeComBox.Name = "m_securityDealTypeComBox";
            this.m_securityDealTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securityDealTypeComBox.Properties.Appearance.Font")));
            this.m_securityDealTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securityDealTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securityDealTypeComBox.Properties.Buttons"))))});
            this.m_securityDealTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityPayOrReceiveComBox
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.m_securityPayOrReceiveComBox, 2);
            resources.ApplyResources(this.m_securityPayOrReceiveComBox, "m_securityPayOrReceiveComBox");
            this.m_securityPayOrReceiveComBox.Name = "m_securityPayOrReceiveComBox";
            this.m_securityPayOrReceiveComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securityPayOrReceiveComBox.Properties.Appearance.Font")));
            this.m_securityPayOrReceiveComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securityPayOrReceiveComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securityPayOrReceiveComBox.Properties.Buttons"))))});
            this.m_securityPayOrReceiveComBox.Properties.Items.AddRange(new object[] {
            resources.GetString("m_securityPayOrReceiveComBox.Properties.Items"),
            resources.GetString("m_securityPayOrReceiveComBox.Properties.Items1")});
            this.m_securityPayOrReceiveComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityCarrierComBox
            // 
            resources.ApplyResources(this.m_securityCarrierComBox, "m_securityCarrierComBox");
            this.m_securityCarrierComBox.Name = "m_securityCarrierComBox";
            this.m_securityCarrierComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securityCarrierComBox.Properties.Appearance.Font")));
            this.m_securityCarrierComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securityCarrierComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securityCarrierComBox.Properties.Buttons"))))});
            this.m_securityCarrierComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityMessageTypeComBox
            // 
            resources.ApplyResources(this.m_securityMessageTypeComBox, "m_securityMessageTypeComBox");
            this.m_securityMessageTypeComBox.Name = "m_securityMessageTypeComBox";
            this.m_securityMessageTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securityMessageTypeComBox.Properties.Appearance.Font")));
            this.m_securityMessageTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securityMessageTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securityMessageTypeComBox.Properties.Buttons"))))});
            this.m_securityMessageTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityCurrencyComBox
            // 
            resources.ApplyResources(this.m_securityCurrencyComBox, "m_securityCurrencyComBox");
            this.m_securityCurrencyComBox.Name = "m_securityCurrencyComBox";
            this.m_securityCurrencyComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securityCurrencyComBox.Properties.Appearance.Font")));
            this.m_securityCurrencyComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securityCurrencyComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securityCurrencyComBox.Properties.Buttons"))))});
            this.m_securityCurrencyComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_SecurityTypeComBox
            // 
            resources.ApplyResources(this.m_SecurityTypeComBox, "m_SecurityTypeComBox");
            this.m_SecurityTypeComBox.Name = "m_SecurityTypeComBox";
            this.m_SecurityTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_SecurityTypeComBox.Properties.Appearance.Font")));
            this.m_SecurityTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_SecurityTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_SecurityTypeComBox.Properties.Buttons"))))});
            this.m_SecurityTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl53
            // 
            resources.ApplyResources(this.labelControl53, "labelControl53");
            this.labelControl53.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl53.Appearance.ForeColor")));
            this.tableLayoutPanel20.SetColumnSpan(this.labelControl53, 3);
            this.labelControl53.Name = "labelControl53";
            // 
            // m_securitySubTypeComBox
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.m_securitySubTypeComBox, 3);
            resources.ApplyResources(this.m_securitySubTypeComBox, "m_securitySubTypeComBox");
            this.m_securitySubTypeComBox.Name = "m_securitySubTypeComBox";
            this.m_securitySubTypeComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securitySubTypeComBox.Properties.Appearance.Font")));
            this.m_securitySubTypeComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securitySubTypeComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securitySubTypeComBox.Properties.Buttons"))))});
            this.m_securitySubTypeComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityPayIfMatchedComBox
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.m_securityPayIfMatchedComBox, 2);
            resources.ApplyResources(this.m_securityPayIfMatchedComBox, "m_securityPayIfMatchedComBox");
            this.m_securityPayIfMatchedComBox.Name = "m_securityPayIfMatchedComBox";
            this.m_securityPayIfMatchedComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securityPayIfMatchedComBox.Properties.Appearance.Font")));
            this.m_securityPayIfMatchedComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securityPayIfMatchedComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securityPayIfMatchedComBox.Properties.Buttons"))))});
            this.m_securityPayIfMatchedComBox.Properties.Items.AddRange(new object[] {
            resources.GetString("m_securityPayIfMatchedComBox.Properties.Items"),
            resources.GetString("m_securityPayIfMatchedComBox.Properties.Items1")});
            this.m_securityPayIfMatchedComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityDefault
            // 
            resources.ApplyResources(this.m_securityDefault, "m_securityDefault");
            this.tableLayoutPanel20.SetColumnSpan(this.m_securityDefault, 2);
            this.m_securityDefault.Name = "m_securityDefault";
            this.m_securityDefault.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("m_securityDefault.Properties.Appearance.ForeColor")));
            this.m_securityDefault.Properties.Appearance.Options.UseForeColor = true;
            this.m_securityDefault.Properties.Caption = resources.GetString("m_securityDefault.Properties.Caption");
            // 
            // m_securityActiveCheck
            // 
            resources.ApplyResources(this.m_securityActiveCheck, "m_securityActiveCheck");
            this.tableLayoutPanel20.SetColumnSpan(this.m_securityActiveCheck, 2);
            this.m_securityActiveCheck.Name = "m_securityActiveCheck";
            this.m_securityActiveCheck.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("m_securityActiveCheck.Properties.Appearance.ForeColor")));
            this.m_securityActiveCheck.Properties.Appearance.Options.UseForeColor = true;
            this.m_securityActiveCheck.Properties.Caption = resources.GetString("m_securityActiveCheck.Properties.Caption");
            // 
            // labelControl55
            // 
            resources.ApplyResources(this.labelControl55, "labelControl55");
            this.labelControl55.Name = "labelControl55";
            // 
            // m_securityVersionLabel
            // 
            resources.ApplyResources(this.m_securityVersionLabel, "m_securityVersionLabel");
            this.m_securityVersionLabel.Name = "m_securityVersionLabel";
            // 
            // labelControl52
            // 
            resources.ApplyResources(this.labelControl52, "labelControl52");
            this.labelControl52.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl52.Appearance.ForeColor")));
            this.tableLayoutPanel20.SetColumnSpan(this.labelControl52, 2);
            this.labelControl52.Name = "labelControl52";
            // 
            // labelControl54
            // 
            resources.ApplyResources(this.labelControl54, "labelControl54");
            this.labelControl54.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl54.Appearance.ForeColor")));
            this.labelControl54.Name = "labelControl54";
            // 
            // labelControl57
            // 
            resources.ApplyResources(this.labelControl57, "labelControl57");
            this.labelControl57.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl57.Appearance.ForeColor")));
            this.tableLayoutPanel20.SetColumnSpan(this.labelControl57, 3);
            this.labelControl57.Name = "labelControl57";
            // 
            // m_securitySettlementMethodComBox
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.m_securitySettlementMethodComBox, 3);
            resources.ApplyResources(this.m_securitySettlementMethodComBox, "m_securitySettlementMethodComBox");
            this.m_securitySettlementMethodComBox.Name = "m_securitySettlementMethodComBox";
            this.m_securitySettlementMethodComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_securitySettlementMethodComBox.Properties.Appearance.Font")));
            this.m_securitySettlementMethodComBox.Properties.Appearance.Options.UseFont = true;
            this.m_securitySettlementMethodComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_securitySettlementMethodComBox.Properties.Buttons"))))});
            this.m_securitySettlementMethodComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_securityMarginAccountCheck
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.m_securityMarginAccountCheck, 3);
            resources.ApplyResources(this.m_securityMarginAccountCheck, "m_securityMarginAccountCheck");
            this.m_securityMarginAccountCheck.Name = "m_securityMarginAccountCheck";
            this.m_securityMarginAccountCheck.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("m_securityMarginAccountCheck.Properties.Appearance.ForeColor")));
            this.m_securityMarginAccountCheck.Properties.Appearance.Options.UseForeColor = true;
            this.m_securityMarginAccountCheck.Properties.Caption = resources.GetString("m_securityMarginAccountCheck.Properties.Caption");
            // 
            // m_securityDateEdit
            // 
            this.m_securityDateEdit.CurrentDate = new System.DateTime(2010, 3, 29, 0, 0, 0, 0);
            resources.ApplyResources(this.m_securityDateEdit, "m_securityDateEdit");
            this.m_securityDateEdit.Name = "m_securityDateEdit";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_securityPartyGridCtrl);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // m_securityPartyGridCtrl
            // 
            resources.ApplyResources(this.m_securityPartyGridCtrl, "m_securityPartyGridCtrl");
            this.m_securityPartyGridCtrl.FormsUseDefaultLookAndFeel = true;
            this.m_securityPartyGridCtrl.MainView = this.m_securityPartyGridView;
            this.m_securityPartyGridCtrl.Name = "m_securityPartyGridCtrl";
            this.m_securityPartyGridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_securityPartyGridView});
            // 
            // m_securityPartyGridView
            // 
            this.m_securityPartyGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTitlee,
            this.colDepository,
            this.colSIntermediary,
            this.colSBeneficiary});
            this.m_securityPartyGridView.GridControl = this.m_securityPartyGridCtrl;
            this.m_securityPartyGridView.Name = "m_securityPartyGridView";
            this.m_securityPartyGridView.OptionsView.ShowGroupPanel = false;
            this.m_securityPartyGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.m_securityPartyGridView_FocusedRowChanged);
            this.m_securityPartyGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.m_securityPartyGridView_CustomDrawRowIndicator);
            // 
            // colTitlee
            // 
            this.colTitlee.FieldName = "Title";
            this.colTitlee.Name = "colTitlee";
            this.colTitlee.OptionsColumn.AllowEdit = false;
            this.colTitlee.OptionsColumn.AllowMove = false;
            this.colTitlee.OptionsColumn.AllowSize = false;
            this.colTitlee.OptionsColumn.FixedWidth = true;
            this.colTitlee.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.colTitlee, "colTitlee");
            // 
            // colDepository
            // 
            this.colDepository.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("colDepository.AppearanceHeader.ForeColor")));
            this.colDepository.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.colDepository, "colDepository");
            this.colDepository.FieldName = "Depository";
            this.colDepository.Name = "colDepository";
            this.colDepository.OptionsColumn.AllowMove = false;
            this.colDepository.OptionsColumn.AllowSize = false;
            this.colDepository.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colSIntermediary
            // 
            this.colSIntermediary.AppearanceHeader.ForeColor = ((System.Drawing.Color)(resources.GetObject("colSIntermediary.AppearanceHeader.ForeColor")));
            this.colSIntermediary.AppearanceHeader.Options.UseForeColor = true;
            resources.ApplyResources(this.colSIntermediary, "colSIntermediary");
            this.colSIntermediary.FieldName = "Intermediary";
            this.colSIntermediary.Name = "colSIntermediary";
            this.colSIntermediary.OptionsColumn.AllowMove = false;
            this.colSIntermediary.OptionsColumn.AllowSize = false;
            this.colSIntermediary.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colSBeneficiary
            // 
            resources.ApplyResources(this.colSBeneficiary, "colSBeneficiary");
            this.colSBeneficiary.FieldName = "Beneficiary";
            this.colSBeneficiary.Name = "colSBeneficiary";
            this.colSBeneficiary.OptionsColumn.AllowMove = false;
            this.colSBeneficiary.OptionsColumn.AllowSize = false;
            this.colSBeneficiary.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // tableLayoutPanel21
            // 
            resources.ApplyResources(this.tableLayoutPanel21, "tableLayoutPanel21");
            this.tableLayoutPanel21.Controls.Add(this.m_ssisecurityToolBar, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.m_ssiSecurityGridCtrl, 0, 1);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // m_ssisecurityToolBar
            // 
            resources.ApplyResources(this.m_ssisecurityToolBar, "m_ssisecurityToolBar");
            this.m_ssisecurityToolBar.EnableItemValue = "111100";
            this.m_ssisecurityToolBar.Name = "m_ssisecurityToolBar";
            this.m_ssisecurityToolBar.ShowItemValue = "111000";
            // 
            // m_ssiSecurityGridCtrl
            // 
            resources.ApplyResources(this.m_ssiSecurityGridCtrl, "m_ssiSecurityGridCtrl");
            this.m_ssiSecurityGridCtrl.FormsUseDefaultLookAndFeel = true;
            this.m_ssiSecurityGridCtrl.MainView = this.m_ssiSecurityGridView;
            this.m_ssiSecurityGridCtrl.Name = "m_ssiSecurityGridCtrl";
            this.m_ssiSecurityGridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_ssiSecurityGridView});
            this.m_ssiSecurityGridCtrl.DoubleClick += new System.EventHandler(this.m_ssiSecurityGridCtrl_DoubleClick);
            // 
            // m_ssiSecurityGridView
            // 
            this.m_ssiSecurityGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.m_ssiSecurityGridView.GridControl = this.m_ssiSecurityGridCtrl;
            this.m_ssiSecurityGridView.Name = "m_ssiSecurityGridView";
            this.m_ssiSecurityGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_ssiSecurityGridView.OptionsView.ColumnAutoWidth = false;
            this.m_ssiSecurityGridView.OptionsView.ShowGroupPanel = false;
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
            // m_xtrECQuickInput
            // 
            this.m_xtrECQuickInput.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("m_xtrECQuickInput.Appearance.BackColor")));
            this.m_xtrECQuickInput.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.m_xtrECQuickInput, "m_xtrECQuickInput");
            this.m_xtrECQuickInput.FullName = "";
            this.m_xtrECQuickInput.Name = "m_xtrECQuickInput";
            this.m_xtrECQuickInput.ShortName = "";
            this.m_xtrECQuickInput.Title = "Folder";
            this.m_xtrECQuickInput.UserControlId = "";
            // 
            // SsiGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "SsiGUI";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ModuleGUI_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_dxErrorProvider)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_TabContronl)).EndInit();
            this.m_TabContronl.ResumeLayout(false);
            this.m_cashPage.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashCarrierComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashMessageTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashEventTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashPayIfMatchedCombox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDefaultCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashActiveCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashInstitutionRoleComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashCurrencyComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashPayOrReceiveCombox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDealSubTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDealTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cashPartiesGridCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cashParityGridView)).EndInit();
            this.tableLayoutPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiCashGridCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiCashGridView)).EndInit();
            this.m_securityPage.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityInstitutionRoleComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityDealTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPayOrReceiveComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityCarrierComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityMessageTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityCurrencyComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecurityTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securitySubTypeComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPayIfMatchedComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityActiveCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securitySettlementMethodComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityMarginAccountCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityDateEdit)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPartyGridCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_securityPartyGridView)).EndInit();
            this.tableLayoutPanel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiSecurityGridCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ssiSecurityGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
