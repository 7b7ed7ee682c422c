/*
 * Edits standard settlement instructions for one counterparty as a DevExpress user control, with a
 * cash tab and a security tab, each holding a detail form, a party grid, a result grid and a
 * toolbar. The constructor wires each toolbar's insert, update, delete and search items to the
 * matching tab handlers and registers the control as a listener on the counterparty quick-input
 * box. Loading binds the grids to their data sources and starts a background thread that hops back
 * to the UI thread and fans the combo-box fillers out to the thread pool. Each filler marshals
 * itself back onto the UI thread before it touches a control, and the event type, carrier and
 * message type fillers also rebuild lookup maps between internal values and display names. Setting
 * ShortName resets the form and reloads both tabs for the new counterparty.
 */
using Brivalin.Frame.Language;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.Plugin.Quariro.Utilities.Properties;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Plugin.Imp;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brivalin.Common;
using Ats.Foundation.Utils;
using Ats.Message;
using Ats.Model.Common;
using Ats.Pingo.DataManager.StaticData;
using Folder = Ats.Pingo.DataManager.StaticData.Folder;
using Brivalin.Quariro.Utils;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    public partial class SsiGUI : IPluginDevImpl, IEdtJoinComListener
    {
        #region 1. Constructors & Loading
        /// <summary>
        /// Combo editor for grid cells; Load attaches it to the security party grid only, and its
        /// list is not filled here.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_repositoryComBox;
        /// <summary>
        /// Combo editor shared by the cash and security party grids; InitRepositoryComBox fills it
        /// with a blank entry plus the two network names.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox m_repositoryComBox1;
        private DXErrorProvider m_dxErrorProvider;
        private TableLayoutPanel tableLayoutPanel2;
        private SimpleButton m_btClear;
        /// <summary>
        /// Lets a thread-pool callback that takes a state object re-post itself to the UI thread
        /// through BeginInvoke.
        /// </summary>
        private delegate void DelegateObject(object state);
        /// <summary>
        /// Lets GetInitData re-post itself to the UI thread.
        /// </summary>
        private delegate void DelegateVoid();
        /// <summary>
        /// Lets setComBox re-run itself on the UI thread with the same choice code and editor.
        /// </summary>
        private delegate void de1(string adbcCode, ComboBoxEdit edit);
        /// <summary>
        /// Holds an English and a Chinese caption; Title returns whichever DisplayCaption picks.
        /// </summary>
        private LanguageObject ssiTitle = new LanguageObject("SSI", "标准结算指令");
        public string Title 
        { 
            get
            {
                String caption = ssiTitle.DisplayCaption;
                return caption;
            }
        }

        private string shortName = "";
        /// <summary>
        /// Counterparty key for the whole control; assigning it reloads both tabs.
        /// </summary>
        public string ShortName
        {
            get { return shortName; }
            set
            {
                // The field is stored first so the calls below already see the new key.
                shortName = value;
                // 清空所有
                BtnClear_Click(null, null);
                // 设置key
                m_xtrECQuickInput.ShortName = shortName;
                // 设置对应客户
                EdtJoinCom_SelectValue("UserControl1");
                // 查询所有
                m_cashBarSearch_ItemClick(null, null);
                // The security search runs only while its tab is shown; the cash search above
                // always runs.
                if (m_securityPage.PageVisible) m_securityBarSearch_ItemClick(null, null);

            }
        }

        private string m_strUID = "";
        private string m_strVersion = "";
        private string m_strParameter = "";
        private string m_strAboutInfo = "SsiGUI";
        private int m_intIsEdit = 0;
        private int m_intIsFormat = 0;
        private bool m_bisCut = false;
        private bool m_bIsCopy = false;
        private bool m_bIsStart = false;
        private bool m_bIsPaste = false;
        /// <summary>
        /// Supplies the lists bound to the cash and security party grids in ModuleGUI_Load.
        /// </summary>
        private PartyDataSource m_partyDataSource = new PartyDataSource();
        private CashDataSource m_cashDataSource = new CashDataSource();
        private SecurityDataSource m_securityDataSource = new SecurityDataSource();

        /// <summary>
        /// Both start as null, so no cash or security record is marked as current until code sets
        /// them.
        /// </summary>
        private string cashID = null, securityID = null;
        private bool iSCashInit = false;
        private bool iSSecurityInit = false;
        private DevExpress.XtraTab.XtraTabControl m_TabContronl;
        private DevExpress.XtraTab.XtraTabPage m_cashPage;
        private XtraEdtJoinCom m_xtrECQuickInput;
        private DevExpress.XtraTab.XtraTabPage m_securityPage;
        private TableLayoutPanel tableLayoutPanel14;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel15;
        private LabelControl labelControl23;
        private LabelControl labelControl27;
        private LabelControl labelControl28;
        private LabelControl labelControl29;
        private LabelControl labelControl30;
        private LabelControl labelControl31;
        private LabelControl labelControl32;
        private LabelControl labelControl40;
        private ComboBoxEdit m_cashDealTypeComBox;
        private ComboBoxEdit m_cashPayOrReceiveCombox;
        private ComboBoxEdit m_cashCarrierComBox;
        private ComboBoxEdit m_cashMessageTypeComBox;
        private ComboBoxEdit m_cashCurrencyComBox;
        private ComboBoxEdit m_cashDealSubTypeComBox;
        private LabelControl labelControl41;
        private LabelControl labelControl42;
        private ComboBoxEdit m_cashEventTypeComBox;
        private ComboBoxEdit m_cashPayIfMatchedCombox;
        private CheckEdit m_cashDefaultCheck;
        private CheckEdit m_cashActiveCheck;
        private LabelControl labelControl43;
        private LabelControl m_cashVersionLabel;
        private ComboBoxEdit m_cashInstitutionRoleComboBox;
        private GroupBox groupBox2;
        private GridControl m_cashPartiesGridCtrl;
        private GridView m_cashParityGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBank;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediary;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiary;
        private TableLayoutPanel tableLayoutPanel17;
        private GridControl m_ssiCashGridCtrl;
        private GridView m_ssiCashGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName;
        private DevExpress.XtraGrid.Columns.GridColumn colInstitutionRole;
        private DevExpress.XtraGrid.Columns.GridColumn colEffectiveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDealType;
        private DevExpress.XtraGrid.Columns.GridColumn colDealSubType;
        private DevExpress.XtraGrid.Columns.GridColumn colPayOrReceive;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn colPayIfMatched;
        private DevExpress.XtraGrid.Columns.GridColumn colEventType;
        private DevExpress.XtraGrid.Columns.GridColumn colMessageType;
        private DevExpress.XtraGrid.Columns.GridColumn colCarrier;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankCodeType;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankCodeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankACCOUNT;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediarycodetype;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryCodeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryCodeType;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryValue;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colDefault;
        private XtraUserToolBar m_ssicashToolBar;
        private TableLayoutPanel tableLayoutPanel19;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel20;
        private LabelControl labelControl45;
        private LabelControl labelControl46;
        private LabelControl labelControl47;
        private LabelControl labelControl48;
        private LabelControl labelControl49;
        private LabelControl labelControl50;
        private LabelControl labelControl51;
        private ComboBoxEdit m_securityInstitutionRoleComBox;
        private ComboBoxEdit m_securityDealTypeComBox;
        private ComboBoxEdit m_securityPayOrReceiveComBox;
        private ComboBoxEdit m_securityCarrierComBox;
        private ComboBoxEdit m_securityMessageTypeComBox;
        private ComboBoxEdit m_securityCurrencyComBox;
        private ComboBoxEdit m_SecurityTypeComBox;
        private LabelControl labelControl53;
        private ComboBoxEdit m_securitySubTypeComBox;
        private ComboBoxEdit m_securityPayIfMatchedComBox;
        private CheckEdit m_securityDefault;
        private CheckEdit m_securityActiveCheck;
        private LabelControl labelControl55;
        private LabelControl m_securityVersionLabel;
        private LabelControl labelControl52;
        private LabelControl labelControl54;
        private LabelControl labelControl57;
        private ComboBoxEdit m_securitySettlementMethodComBox;
        private CheckEdit m_securityMarginAccountCheck;
        private GroupBox groupBox4;
        private GridControl m_securityPartyGridCtrl;
        private GridView m_securityPartyGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colTitlee;
        private DevExpress.XtraGrid.Columns.GridColumn colDepository;
        private DevExpress.XtraGrid.Columns.GridColumn colSIntermediary;
        private DevExpress.XtraGrid.Columns.GridColumn colSBeneficiary;
        private TableLayoutPanel tableLayoutPanel21;
        private XtraUserToolBar m_ssisecurityToolBar;
        private GridControl m_ssiSecurityGridCtrl;
        private GridView m_ssiSecurityGridView;
        private DevExpress.XtraGrid.Columns.GridColumn cShortName;
        private DevExpress.XtraGrid.Columns.GridColumn cInstitutionRole;
        private DevExpress.XtraGrid.Columns.GridColumn cEffectiveDate;
        private DevExpress.XtraGrid.Columns.GridColumn cDealType;
        private DevExpress.XtraGrid.Columns.GridColumn cSecurityType;
        private DevExpress.XtraGrid.Columns.GridColumn cSecuritySubType;
        private DevExpress.XtraGrid.Columns.GridColumn cPayOrReceive;
        private DevExpress.XtraGrid.Columns.GridColumn cCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn cSettlementMethod;
        private DevExpress.XtraGrid.Columns.GridColumn cCarrier;
        private DevExpress.XtraGrid.Columns.GridColumn colSMessageType;
        private DevExpress.XtraGrid.Columns.GridColumn colSPayIfMatched;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoryInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoryCodeType;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoryCodeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoryAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colSIntermediaryInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colSIntermediaryCodeType;
        private DevExpress.XtraGrid.Columns.GridColumn colSIntermediaryCodeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colSIntermediaryAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colSIntermediaryName;
        private DevExpress.XtraGrid.Columns.GridColumn colSBeneficiaryInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colSBeneficiaryCodeType;
        private DevExpress.XtraGrid.Columns.GridColumn colSBeneficiaryValue;
        private DevExpress.XtraGrid.Columns.GridColumn colSBeneficiaryAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colSBeneficiaryName;
        private DevExpress.XtraGrid.Columns.GridColumn cActive;
        private DevExpress.XtraGrid.Columns.GridColumn cDefault;
        private DevExpress.XtraGrid.Columns.GridColumn cMarginAccount;
        private MdtInputDateEx m_cashDateEdit;
        private MdtInputDateEx m_securityDateEdit;
        /// <summary>
        /// Business service behind every choice-list lookup; the constructor creates it before any
        /// combo filler can run.
        /// </summary>
        private ISsiGUIBLLService iGuiService = null;
        private LabelControl labelControl1;
        private ComboBoxEdit cbFolder;
        private DevExpress.XtraGrid.Columns.GridColumn colFolder;
        private LabelControl labelControl2;
        private RadioGroup radioGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryBankAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryBankAddress;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, creates the service, then sets defaults and event wiring;
        /// InitializeComponent must come first, because every later line uses controls it creates.
        /// </summary>
        public SsiGUI()
        {
            InitializeComponent();
            iGuiService = new SsiGUIBLLService();

            this.Dock = DockStyle.Fill;
            // Only the cash date gets a default, today's date as a year/month/day string; the
            // security date is left empty.
            m_cashDateEdit.EditValue = DateTime.Now.ToString("yyyy/MM/dd");

            // Both party grids get the same row-indicator width.
            m_cashParityGridView.IndicatorWidth = 146;
            m_securityPartyGridView.IndicatorWidth = 146;

            // This id must match the one passed to EdtJoinCom_SelectValue in the ShortName setter.
            m_xtrECQuickInput.UserControlId = "UserControl1";
            m_xtrECQuickInput.Title = "CounterParty";
            // Registers this control with the quick-input box through its IEdtJoinComListener
            // interface.
            m_xtrECQuickInput.AddEdtJoinComListener(this);

            // Both toolbars get the same show and enable flag strings.
            m_ssicashToolBar.ShowItemValue = "11101";
            m_ssicashToolBar.EnableItemValue = "00000";
            // Subscribed once here; wiring these again elsewhere would make each click run its
            // handler twice.
            m_ssicashToolBar.m_barInsert.ItemClick += new ItemClickEventHandler(m_cashBarInsert_ItemClick);
            m_ssicashToolBar.m_barUpdate.ItemClick += new ItemClickEventHandler(m_cashBarUpdate_ItemClick);
            m_ssicashToolBar.m_barDelete.ItemClick += new ItemClickEventHandler(m_cashBarDelete_ItemClick);
            m_ssicashToolBar.m_barSearch.ItemClick += new ItemClickEventHandler(m_cashBarSearch_ItemClick);

            m_ssisecurityToolBar.ShowItemValue = "11101";
            m_ssisecurityToolBar.EnableItemValue = "00000";
            m_ssisecurityToolBar.m_barInsert.ItemClick += new ItemClickEventHandler(m_securityBarInsert_ItemClick);
            m_ssisecurityToolBar.m_barUpdate.ItemClick += new ItemClickEventHandler(m_securityBarUpdate_ItemClick);
            m_ssisecurityToolBar.m_barDelete.ItemClick += new ItemClickEventHandler(m_securityBarDelete_ItemClick);
            m_ssisecurityToolBar.m_barSearch.ItemClick += new ItemClickEventHandler(m_securityBarSearch_ItemClick);
        }

        /// <summary>
        /// Finishes setup when the control loads: creates the grid combo editors, binds every grid
        /// to its data source, starts loading the choice lists, and subscribes to theme changes.
        /// </summary>
        private void ModuleGUI_Load(object sender, EventArgs e)
        {
            // Cash
            {
                m_repositoryComBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                m_repositoryComBox.AutoHeight = true;
                m_repositoryComBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                m_repositoryComBox.Name = "cashRepositoryComBox";
                // This editor goes only into the security party grid's repository.
                this.m_securityPartyGridCtrl.RepositoryItems.Add(this.m_repositoryComBox);

                m_repositoryComBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                m_repositoryComBox1.AutoHeight = true;
                m_repositoryComBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                m_repositoryComBox1.Name = "cashRepositoryComBox1";
                this.m_cashPartiesGridCtrl.RepositoryItems.Add(this.m_repositoryComBox1);
                // The same editor object is added to both grid repositories, so filling its list
                // once serves both party grids.
                this.m_securityPartyGridCtrl.RepositoryItems.Add(this.m_repositoryComBox1);

                // Grids are bound before loading starts, so the shared data source objects stay
                // the same ones the grids show.
                m_cashPartiesGridCtrl.DataSource = m_partyDataSource.CashDataSorce;
                m_securityPartyGridCtrl.DataSource = m_partyDataSource.SecurityPartyData;

                m_ssiCashGridCtrl.DataSource = m_cashDataSource.DataSource;
                m_ssiSecurityGridCtrl.DataSource = m_securityDataSource.DataSource;

                // A background thread lets Load return at once; IsBackground keeps it from holding
                // the process open when the application exits.
                System.Threading.Thread thread = new System.Threading.Thread(GetInitData)
                {
                    IsBackground = true
                };
                thread.Start();

            }

            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Called once directly so the current theme is applied at load, not just after the
            // first change.
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        /// <summary>
        /// Only a theme named black, in any letter case, changes anything: two labels turn white;
        /// white and every other theme leave them as they are.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    labelControl32.Appearance.ForeColor = System.Drawing.Color.White;
                    labelControl40.Appearance.ForeColor = System.Drawing.Color.White;
                    break;
                case "white":
                    break;
            }
        }
        /// <summary>
        /// Runs first on the background thread started in Load, where InvokeRequired is true, so it
        /// posts itself to the UI thread and returns; the second run, on the UI thread, does the
        /// queuing.
        /// </summary>
        private void GetInitData()
        {

            if (this.InvokeRequired)
            {
                DelegateVoid d = new DelegateVoid(GetInitData);
                // BeginInvoke does not wait, so the background thread ends right after posting.
                this.BeginInvoke(d);
            }
            else
            {
                // Each queued filler starts on a pool thread, sees InvokeRequired and posts itself
                // back to the UI thread, so the service calls and control updates all end up
                // running there; the fillers finish in no fixed order.
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitIntitutionroleBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitCurrencyBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitDealTypeBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitRepositoryComBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitPayOrReceiveComBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitPayIfMatchComBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitFolderComBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitEventTypeComBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitCarrierComBox));
                ThreadPool.QueueUserWorkItem(new WaitCallback(InitMsgTypeComBox));
                // These calls already run on the UI thread, so their InvokeRequired checks are
                // false and they fill their combos at once.
                InitSecurityType();
                InitSettlementMethod();
                InitRepositoryComBox();
            }
        }

        /// <summary>
        /// Maps each event type's internal value to its display name, so a chosen caption can be
        /// turned back into the stored value and the reverse.
        /// </summary>
        private BidirectionalMapping<string, string> EventTypeDic = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Fills the cash event type combo from the service's Event type choices and rebuilds
        /// EventTypeDic; the security tab has no event type combo.
        /// </summary>
        private void InitEventTypeComBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject d = new DelegateObject(InitEventTypeComBox);
                // The state object is passed on unchanged; the method does not read it.
                this.BeginInvoke(d, new object[] { state });
            }
            else
            {
                List<Adbchoicesvalues> lstAclist = null;
                try
                {
                    // A failed lookup is only written to the console; lstAclist stays null and the
                    // combo is left as it was.
                    lstAclist = iGuiService.SelectAdbchoicesvalues("Event type");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

                // On a null or empty result nothing is cleared, so any earlier items and map
                // entries stay.
                if (lstAclist != null && lstAclist.Count > 0)
                {
                    EventTypeDic.Clear();
                    m_cashEventTypeComBox.Properties.Items.Clear();
                    // A blank first item lets the user leave the field unset.
                    m_cashEventTypeComBox.Properties.Items.Add("");
                    foreach (Adbchoicesvalues ad in lstAclist)
                    {
                        m_cashEventTypeComBox.Properties.Items.Add(ad.Itemdisplayname);
                        // Map entries go in the same order as the combo items, after the blank.
                        EventTypeDic.Add(ad.Internalvalue,ad.Itemdisplayname);
                    }
                }
            }
        }

        /// <summary>
        /// Maps carrier internal values to display names; shared by the cash and security carrier
        /// combos, which both list the same names.
        /// </summary>
        private BidirectionalMapping<string, string> CarrierTypeDic = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Loads the Carrier choices once and fills the cash and security carrier combos with a
        /// blank first entry plus each display name, rebuilding CarrierTypeDic alongside.
        /// </summary>
        private void InitCarrierComBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject d = new DelegateObject(InitCarrierComBox);
                this.BeginInvoke(d, new object[] { state });
            }
            else
            {
                List<Adbchoicesvalues> lstAclist = null;
                try
                {
                    lstAclist = iGuiService.SelectAdbchoicesvalues("Carrier");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

                // An empty or failed lookup leaves both combos and the map untouched.
                if (lstAclist != null && lstAclist.Count > 0)
                {
                    CarrierTypeDic.Clear();
                    m_cashCarrierComBox.Properties.Items.Clear();
                    m_cashCarrierComBox.Properties.Items.Add("");
                    m_securityCarrierComBox.Properties.Items.Clear();
                    m_securityCarrierComBox.Properties.Items.Add("");
                    foreach (Adbchoicesvalues ad in lstAclist)
                    {
                        m_cashCarrierComBox.Properties.Items.Add(ad.Itemdisplayname);
                        m_securityCarrierComBox.Properties.Items.Add(ad.Itemdisplayname);
                        CarrierTypeDic.Add(ad.Internalvalue,ad.Itemdisplayname);
                    }
                }
            }
        }

        /// <summary>
        /// Maps message type internal values to display names for both tabs' message type combos.
        /// </summary>
        private BidirectionalMapping<string, string> MsgTypeDic = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Same pattern as InitCarrierComBox, using the MsgType choices for the cash and security
        /// message type combos.
        /// </summary>
        private void InitMsgTypeComBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject d = new DelegateObject(InitMsgTypeComBox);
                this.BeginInvoke(d, new object[] { state });
            }
            else
            {
                List<Adbchoicesvalues> lstAclist = null;
                try
                {
                    lstAclist = iGuiService.SelectAdbchoicesvalues("MsgType");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

                // Both combos are cleared together, so after a load they always hold the same
                // list.
                if (lstAclist != null && lstAclist.Count > 0)
                {
                    MsgTypeDic.Clear();
                    m_cashMessageTypeComBox.Properties.Items.Clear();
                    m_cashMessageTypeComBox.Properties.Items.Add("");
                    m_securityMessageTypeComBox.Properties.Items.Clear();
                    m_securityMessageTypeComBox.Properties.Items.Add("");
                    foreach (Adbchoicesvalues ad in lstAclist)
                    {
                        m_cashMessageTypeComBox.Properties.Items.Add(ad.Itemdisplayname);
                        m_securityMessageTypeComBox.Properties.Items.Add(ad.Itemdisplayname);
                        MsgTypeDic.Add(ad.Internalvalue,ad.Itemdisplayname);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the security settlement method combo with a blank plus three fixed codes; no
        /// service call is made.
        /// </summary>
        private void InitSettlementMethod()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has filled the combo,
                // unlike the BeginInvoke used by the pool-thread fillers.
                base.Invoke(new Simple(InitSettlementMethod));
            }
            else
            {
                m_securitySettlementMethodComBox.Properties.Items.Clear();
                m_securitySettlementMethodComBox.Properties.Items.Add("");
                m_securitySettlementMethodComBox.Properties.Items.Add("DUP");
                m_securitySettlementMethodComBox.Properties.Items.Add("DVP");
                m_securitySettlementMethodComBox.Properties.Items.Add("PUD");
            }
        }
        /// <summary>
        /// Fills the security type combo with a blank plus twelve fixed category captions,
        /// hard-coded in Chinese rather than loaded from the service or resources.
        /// </summary>
        private void InitSecurityType()
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new Simple(InitSecurityType));
            }
            else
            {
                m_SecurityTypeComBox.Properties.Items.Clear();
                m_SecurityTypeComBox.Properties.Items.Add("");
                m_SecurityTypeComBox.Properties.Items.Add("国债");
                m_SecurityTypeComBox.Properties.Items.Add("央行票据");
                m_SecurityTypeComBox.Properties.Items.Add("地方政府债");
                m_SecurityTypeComBox.Properties.Items.Add("政策性银行债");
                m_SecurityTypeComBox.Properties.Items.Add("商业银行债");
                m_SecurityTypeComBox.Properties.Items.Add("短期融资债");
                m_SecurityTypeComBox.Properties.Items.Add("资产支持证券");
                m_SecurityTypeComBox.Properties.Items.Add("非银行金融债");
                m_SecurityTypeComBox.Properties.Items.Add("企业债");
                m_SecurityTypeComBox.Properties.Items.Add("中期票据");
                m_SecurityTypeComBox.Properties.Items.Add("国际机构债");
                m_SecurityTypeComBox.Properties.Items.Add("次级债");
            }
        }
        /// <summary>
        /// Fills the shared grid combo editor with a blank plus two fixed network names; since both
        /// party grids hold this editor, both see the list.
        /// </summary>
        private void InitRepositoryComBox()
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new Simple(InitRepositoryComBox));
            }
            else
            {
                // Clearing first means a repeat call replaces the list instead of adding
                // duplicates.
                m_repositoryComBox1.Items.Clear();
                m_repositoryComBox1.Items.Add("");
                m_repositoryComBox1.Items.Add("SWIFT");
                m_repositoryComBox1.Items.Add("CNAPS");
            }
        }

        /// <summary>
        /// General filler: loads the choice list for the given code and puts its display names into
        /// the given combo, with a blank first; it keeps no value map, so only captions are
        /// available afterwards.
        /// </summary>
        private void setComBox(string adbcCode, ComboBoxEdit edit)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits for the UI thread, so a caller on another thread returns only after
                // the combo is filled.
                base.Invoke(new de1(setComBox), new object[] { adbcCode, edit });
            }
            else
            {
                List<Adbchoicesvalues> lstAclist = null;
                try
                {
                    lstAclist = iGuiService.SelectAdbchoicesvalues(adbcCode);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

                // If the lookup fails or returns nothing, the combo keeps whatever items it
                // already had.
                if (lstAclist != null && lstAclist.Count > 0)
                {
                    edit.Properties.Items.Clear();
                    edit.Properties.Items.Add("");
                    foreach (Adbchoicesvalues ad in lstAclist)
                    {
                        edit.Properties.Items.Add(ad.Itemdisplayname);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the folder combo from the folder service's reply, adding one short name per reply
        /// component.
        /// </summary>
        private void InitFolderComBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject d = new DelegateObject(InitFolderComBox);
                this.BeginInvoke(d, new object[] { state });
            }
            else
            {
                ATSFeedMessage lstAclist = null;
                try
                {
                    // The reply is a feed message whose header carries a status code, and whose
                    // components each hold a list of named fields.
                    lstAclist = Folder.FolderServer.Select();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

                // The list is rebuilt only when the header Code field equals "0000"; any other
                // code or a null reply leaves the combo unchanged.
                if (lstAclist != null && lstAclist.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    cbFolder.Properties.Items.Clear();
                    cbFolder.Properties.Items.Add("");
                    // NextComponent advances to the next component and returns null when none
                    // remain; Next then walks that component's fields.
                    while (lstAclist.NextComponent() != null)
                    {
                        IField field = null;
                        while ((field = lstAclist.Next()) != null)
                        {
                            // The inner loop stops at the first SHORTNAME field, so a component
                            // adds at most one name, and a component without that field adds none.
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                cbFolder.Properties.Items.Add(field.GetFieldValue());
                                break;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Fills both pay-or-receive combos with a blank plus localized Pay and Receive captions
        /// from the resources; no service call is made, so this filler cannot fail on a lookup.
        /// </summary>
        private void InitPayOrReceiveComBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject d = new DelegateObject(InitPayOrReceiveComBox);
                this.BeginInvoke(d, new object[] { state });
            }
            else
            {
                m_cashPayOrReceiveCombox.Properties.Items.Clear();
                m_cashPayOrReceiveCombox.Properties.Items.Add("");
                m_cashPayOrReceiveCombox.Properties.Items.Add(Resources.SsiGUI_Pay);
                m_cashPayOrReceiveCombox.Properties.Items.Add(Resources.SsiGUI_Receive);

                // The security combo gets the same three entries in the same order as the cash
                // combo.
                m_securityPayOrReceiveComBox.Properties.Items.Clear();
                m_securityPayOrReceiveComBox.Properties.Items.Add("");
                m_securityPayOrReceiveComBox.Properties.Items.Add(Resources.SsiGUI_Pay);
                m_securityPayOrReceiveComBox.Properties.Items.Add(Resources.SsiGUI_Receive);
            }
        }
        #endregion
    }
}
