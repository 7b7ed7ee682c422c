/*
 * Hosts a DevExpress editor for one institution record. The constructor wires the properties and
 * children toolbars to their handlers, registers this control as listener on both quick-input
 * controls, adds a RatingGUI tab and fills the ID type list. Load pushes the choice-list loaders
 * through thread-pool callbacks that marshal back to the UI thread before touching controls.
 * Setting ModuleName runs an authorisation check that sets the toolbar layout and, when granted,
 * fills the ExternalCustRole and ExternalStatus maps. The sync button then fetches customer data
 * off the UI thread, and SetCustInfo translates the external codes through those maps into
 * checkbox and radio selections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Frame.Module;
using Brivalin.Plugin;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Quariro.Utils.UI.Dailog;
using Ats.Message;
using Brivalin.Common.Data;
using Brivalin.Common.Core;
using Brivalin.Common;
using Ats.Pingo.DataManager.StaticData.Customer;
using Brivalin.Common.UI;
using Ats.Model.Organization;
using Ats.Foundation.Utils;
using Ats.DAL.Interface.Organization;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using System.Threading;
using Brivalin.Quariro.Utils;
using Ats.Pingo.DataManager.StaticData;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Ats.Model;
using Ats.Model.Common;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class InstitutionGUI : DevExpress.XtraEditors.XtraUserControl,IEdtJoinComListener
    {
        private string shortName = "";
        private string fullName = "";
        /// <summary>
        /// Sent with the customer number in both the customer and the account request of the sync
        /// handler; until BranchName is set, an empty branch is sent.
        /// </summary>
        private string branchName="";
        /// <summary>
        /// Module id used for the Institution.SyncCustInfo authorisation check; when it is empty,
        /// SetPropertiesToolBar fills it from ModuleManager.
        /// </summary>
        private string moduleName = "";
        /// <summary>
        /// Static, so every InstitutionGUI instance shares one caption object; Title reads its
        /// DisplayCaption on each access instead of caching a string.
        /// </summary>
        private static LanguageObject staticDataTitle = new LanguageObject()
        {
            Chinese = "金融机构",
            English = "Institution"
        };
        private string m_strUID = "";
        private string m_strVersion = "1.0.0.1";
        private string m_strParameter = "";
        private string m_strAboutInfo = "InstitutionGUI";
        private int m_intIsEdit = 0;
        private int m_intIsFormat = 0;
        private bool m_bisCut = false;
        private bool m_bIsCopy = false;
        private bool m_bIsStart = false;
        private bool m_bIsPaste = false;
        private bool m_shortNameChanged = false;
        private bool m_propertiesInit = false;
        private bool m_parentInit = false;
        private bool m_childrenInit = false;
        private TreeNode m_childrenRootNode = null;
        private Dictionary<string, decimal> m_childrenOwnedPart = new Dictionary<string, decimal>();
        private Dictionary<string, decimal> m_parentOwnedPart = new Dictionary<string, decimal>();
        /// <summary>
        /// Custom .NET numeric format: the zeros force at least one integer digit and exactly two
        /// decimals, and there is no group separator, so 1234.5 formats as "1234.50".
        /// </summary>
        private string m_numFormat = "##0.00";

        /// <summary>
        /// Row source for m_gridControlExApp; the Load handler binds it as DataSource, so the grid
        /// shows whatever this collection holds.
        /// </summary>
        private GridIBindingListRecords m_ExternalAppUserDB = new GridIBindingListRecords();

        /// <summary>
        /// Keyed by code; SetCustInfo ticks a role box only when the code it got from _KeyDics is
        /// also a key here.
        /// </summary>
        private Dictionary<string, ItemObject> _ValueDics = new Dictionary<string, ItemObject>();
        /// <summary>
        /// Maps a role name, as produced by ExternalCustRole, to the code that is compared with the
        /// checked list box item values.
        /// </summary>
        private Dictionary<string, string> _KeyDics = new Dictionary<string, string>();

        #region Sync customer info
        /// <summary>
        /// Maps an external customer-type code to a role name. It is filled only on the authorised
        /// path of SetPropertiesToolBar, so without that every custTyp lookup in SetCustInfo misses
        /// and no role box is ticked.
        /// </summary>
        private Dictionary<string, string> ExternalCustRole = new Dictionary<string, string>();
        /// <summary>
        /// Maps an external status code to the Value of an rgStatus radio item, e.g. "1" selects
        /// the item whose Value is "F"; like ExternalCustRole it stays empty without sync
        /// authorisation.
        /// </summary>
        private Dictionary<string, string> ExternalStatus = new Dictionary<string, string>();
        /// <summary>
        /// Account data from the latest sync, written on a thread-pool thread; SetCustInfo does not
        /// apply it to any control.
        /// </summary>
        private AccountMsg accountMsg = null;
        #endregion
        public string Title
        {
            get
            {
                string title = staticDataTitle.DisplayCaption;
                return title;
            }
        }
        /// <summary>
        /// The getter returns only the stored field, not what the user may since have typed into
        /// m_shortNameText. The setter runs the clear handler first, then loads the name into the
        /// head quick input and the text box, raises the selection path under "HeadQuickInput" (the
        /// id given to m_headQuickInput in the constructor), and calls selectCustomer last.
        /// </summary>
        public string ShortName
        {
            get
            {
                return shortName;
            }
            set
            {
                shortName = value;
                this.ClearButton_Click(null, null);
                this.m_headQuickInput.ShortName = shortName;
                m_shortNameText.Text = value;
                this.EdtJoinCom_SelectValue("HeadQuickInput");
                selectCustomer();
            }
        }



        /// <summary>
        /// Unlike ShortName, setting this forwards the name to the head quick input only and
        /// triggers no clear or reload.
        /// </summary>
        public string FullName
        {
            get
            {
                return fullName;
            }
            set
            {
                fullName = value;
                this.m_headQuickInput.FullName = fullName;
            }
        }
        public string ATSLocation { get; set; }


        /// <summary>
        /// Read by the sync worker when it builds both requests, so a change takes effect on the
        /// next sync.
        /// </summary>
        public string BranchName
        {
            get
            {
                return branchName;
            }
            set
            {
                branchName = value;
            }
        }
        /// <summary>
        /// Write-only; every assignment re-runs SetPropertiesToolBar, so the toolbar layout and the
        /// sync maps follow the module now assigned.
        /// </summary>
        public string ModuleName
        {
            set
            {
                moduleName = value;
                SetPropertiesToolBar();
            }
        }

        /// <summary>
        /// Re-invokes itself synchronously on the UI thread when called from another thread, so the
        /// dictionary is only ever filled on one thread.
        /// </summary>
        private void InitExternalCustRole()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(InitExternalCustRole));
            }
            else
            {
                // These role names must match keys of _KeyDics for SetCustInfo to tick a role.
                ExternalCustRole.Add("00", "Client");
                ExternalCustRole.Add("01", "CustClient");
                ExternalCustRole.Add("02", "OFFClient");
                ExternalCustRole.Add("03", "OFFBank");
            }
        }

        private void InitExternalStatus()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(InitExternalStatus));
            }
            else
            {
                // Codes absent from this map, such as "2", leave rgStatus unchanged during a sync.
                ExternalStatus.Add("0", "N");
                ExternalStatus.Add("1", "F");
                ExternalStatus.Add("3", "C");
            }

        }

        /// <summary>
        /// Fetches the YM_ID_TYPE choice list and appends it to cbeIDType; both calls marshal to
        /// the UI thread on their own when needed.
        /// </summary>
        private void InitIDType()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(InitIDType));
            }
            else
            {
                List<ComboBoxData> idTypes = GetAdbchoicesvalues("YM_ID_TYPE");
                bindIDType(idTypes);
            }

        }

        /// <summary>
        /// Builds combo entries from an IAdbChoices lookup resolved through SpringHelper. Each
        /// entry keeps Internalvalue as its Value, and SetCustInfo later compares that with the
        /// customer's idKd.
        /// </summary>
        private List<ComboBoxData> GetAdbchoicesvalues(string name)
        {
            List <ComboBoxData> result = new List<ComboBoxData>();
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the lookup and passes back its list,
                // which is why the returning delegate de1 is used.
                result = (List<ComboBoxData>)this.Invoke(new de1(GetAdbchoicesvalues), name);
            }
            else
            {
                IAdbChoices iAdbChoices = SpringHelper.GetObject<IAdbChoices>("IAdbChoices");
                List<Ats.Model.Common.Adbchoicesvalues> tokenData = iAdbChoices.GetAdbchoicesvalues(name);
                foreach (Ats.Model.Common.Adbchoicesvalues values in tokenData)
                {
                    ComboBoxData comboBoxData = new ComboBoxData();
                    comboBoxData.Value = values.Internalvalue;
                    // Chinese shows Itemdisplayname and English shows Switchvalue; for any other
                    // language Text stays unset, but the entry is still added.
                    switch (EnvDef.CurrentLanguageType)
                    {
                        case LanguageType.Chinese:
                            comboBoxData.Text = values.Itemdisplayname;
                            break;
                        case LanguageType.English:
                            comboBoxData.Text = values.Switchvalue;
                            break;
                    }
                    result.Add(comboBoxData);
                }
            }
            return result;

        }

        /// <summary>
        /// Has the same signature as GetAdbchoicesvalues, so that Control.Invoke can return that
        /// method's list to the calling thread.
        /// </summary>
        protected delegate List<ComboBoxData> de1(string name);
        private void bindIDType(List<ComboBoxData> list)
        {
            if (this.InvokeRequired)
            {
                DelComboBoxData method = new DelComboBoxData(bindIDType);
                this.Invoke(method, list);
            }
            else
            {
                cbeIDType.Properties.Items.AddRange(list.ToArray());
                // Index -1 leaves no ID type selected after loading, so the user or a sync has to
                // pick one.
                cbeIDType.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Sets up the control in a fixed order: InitializeComponent runs first because every later
        /// line uses the controls it creates, and the clear calls come last so they act on fully
        /// wired controls.
        /// </summary>
        public InstitutionGUI()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Insert and delete start disabled on the properties bar while update stays enabled;
            // the children bar starts with all three disabled.
            m_propertiesToolBar.m_barDelete.Enabled = false;
            m_propertiesToolBar.m_barInsert.Enabled = false;
            m_propertiesToolBar.m_barUpdate.Enabled = true;
            m_propertiesToolBar.m_barInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PropertiesToolBarInsertButton_Click);
            m_propertiesToolBar.m_barDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PropertiesToolBarDeleteButton_Click);
            m_propertiesToolBar.m_barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PropertiesToolBarUpdateButton_Click);

            // The sync handler is attached in every case; SetPropertiesToolBar later decides
            // whether the button is shown and enabled.
            m_propertiesToolBar.m_barSyncCustInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(m_barSyncCustInfo_ItemClick);

            m_childrenToolBar.m_barInsert.Enabled = false;
            m_childrenToolBar.m_barUpdate.Enabled = false;
            m_childrenToolBar.m_barDelete.Enabled = false;
            m_childrenToolBar.m_barInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ChildrenToolBarInsertButton_Click);
            m_childrenToolBar.m_barDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ChildrenToolBarDeleteButton_Click);
            m_childrenToolBar.m_barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ChildrenToolBarUpdateButton_Click);
            // These ids let EdtJoinCom_SelectValue tell the two quick inputs apart, because this
            // control listens to both.
            m_headQuickInput.UserControlId = "HeadQuickInput";
            m_childrenQuickInput.UserControlId = "ChildrenQuickInput";
            // Caps typed short names at five characters.
            m_shortNameText.Properties.MaxLength = 5;
            m_headQuickInput.Title = "Counterparty";
            m_childrenQuickInput.Title = "Counterparty";
            this.m_childrenQuickInput.m_ShortName.Properties.ReadOnly = true;
            m_headQuickInput.AddEdtJoinComListener(this);
            m_childrenQuickInput.AddEdtJoinComListener(this);
            // Each instance creates its own RatingGUI, which fills xtraTabPage1.
            RatingGUI rating = new RatingGUI();
            rating.Dock = DockStyle.Fill;
            xtraTabPage1.PageVisible = true;
            this.xtraTabPage1.Controls.Add(rating);

            // Runs on the constructing thread, so the ID type list is in place before Load starts
            // the background loaders.
            InitIDType();
            #region Quick Input Init
            // Quick input, properties, parent and children are cleared in turn, so the control
            // opens empty.
            ClearUserQuickInput();
            #endregion
            ClearProperties();
            ClearParent();
            ClearChildren();
        }


        #region Sync customer info
        private void m_barSyncCustInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string custNo = m_contactText.Text;
            // An empty customer number never reaches the server; the user gets a bilingual prompt
            // instead.
            if (!string.IsNullOrEmpty(custNo))
            {
                ICustInfoDALServer dalcustServer = SpringHelper.GetObject<ICustInfoDALServer>("ICustInfoDALServer");
                // Disabling the whole control first keeps the user from editing fields or starting
                // a second sync while the worker runs; both the success path and the catch path
                // enable it again.
                this.SetStatus(false);
                ThreadPool.QueueUserWorkItem(delegate (object o)
                {
                    try
                    {
                        // The customer and account requests run one after the other with the same
                        // number and branch; if the customer call throws, accountMsg keeps its
                        // previous value.
                        CustInfo custInfo = dalcustServer.RequestCustInfoData(custNo, branchName);
                        accountMsg = dalcustServer.RequestAcctInfoData(custNo, branchName);
                        // SetCustInfo and SetStatus marshal to the UI thread on their own, so the
                        // worker can call them directly.
                        this.SetCustInfo(custInfo);
                        this.SetStatus(true);
                        this.selectCustomer();
                    }
                    catch (Exception ex)
                    {
                        // Failures only go to the console; the form is enabled again with the
                        // field values it already had.
                        Console.WriteLine(ex);
                        this.SetStatus(true);
                    }
                });
            }
            else
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("INFO", new string[] { "Please input cust no.", "请输入客户号" });
            }
        }

        /// <summary>
        /// Copies a fetched customer into the form. A null result returns before any control is
        /// touched, on any thread.
        /// </summary>
        private void SetCustInfo(CustInfo custInfo)
        {
            if (custInfo == null)
                return;
            if (this.InvokeRequired)
            {
                DelSetCustInfo method = new DelSetCustInfo(SetCustInfo);
                this.Invoke(method, custInfo);
            }
            else
            {
                m_contactText.Text = custInfo.custno;
                // The number field is locked after a sync, so later syncs reuse the same customer
                // number.
                m_contactText.Enabled = false;
                m_nameText.Text = custInfo.custChnNm;
                m_fullNameText.Text = custInfo.custEnglNm;
                // Example: custTyp "02" maps to "OFFClient". If _KeyDics maps that name to a code
                // that _ValueDics also holds, every checked-list item whose value string equals
                // the code is ticked. Boxes are never unticked here, so roles that were already
                // ticked stay ticked.
                if (!string.IsNullOrEmpty(custInfo.custTyp))
                {
                    if (ExternalCustRole.ContainsKey(custInfo.custTyp))
                    {
                        string role = ExternalCustRole[custInfo.custTyp];
                        if (_KeyDics.ContainsKey(role))
                        {
                            string code = _KeyDics[role];
                            if (_ValueDics.ContainsKey(code))
                            {
                                for (int i = 0; i < m_checkedListBox.Items.Count; i++)
                                {
                                    string tempV = this.m_checkedListBox.GetItemValue(i).ToString();
                                    if (tempV.Equals(code))
                                    {
                                        m_checkedListBox.SetItemChecked(i, true);
                                    }
                                }
                            }
                        }
                    }
                }
                // Cleared first, so an empty or unknown idKd leaves no ID type selected instead of
                // the previous one.
                cbeIDType.SelectedIndex = -1;
                if (!string.IsNullOrEmpty(custInfo.idKd))
                {
                    for (int i = 0; i < cbeIDType.Properties.Items.Count; i++)
                    {
                        ComboBoxData data = cbeIDType.Properties.Items[i] as ComboBoxData;
                        if (data.Value == custInfo.idKd)
                        {
                            cbeIDType.SelectedIndex = i;
                            break;
                        }
                    }
                }
                teIDNumber.Text = custInfo.idno;
                m_address1Text.Text = custInfo.rgsAddr;
                // There is no reset here: if isBlackList matches no radio Value, the previous
                // selection stays.
                for (int i = 0; i < rgIsBlackList.Properties.Items.Count; i++)
                {
                    RadioGroupItem raGroupItem = rgIsBlackList.Properties.Items[i];
                    if ((string)raGroupItem.Value == custInfo.isBlackList)
                    {
                        rgIsBlackList.SelectedIndex = i;
                        break;
                    }
                }

                // The code is translated through ExternalStatus before matching, e.g. "3" selects
                // the item with Value "C"; unknown codes leave rgStatus as it was.
                if (!string.IsNullOrEmpty(custInfo.status))
                {
                    if (ExternalStatus.ContainsKey(custInfo.status))
                    {
                        string status1 = ExternalStatus[custInfo.status];
                        for (int i = 0; i < rgStatus.Properties.Items.Count; i++)
                        {
                            RadioGroupItem raGroupItem = rgStatus.Properties.Items[i];
                            if ((string)raGroupItem.Value == status1)
                            {
                                rgStatus.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Sets Enabled on the whole user control, so every child editor and toolbar follows it.
        /// </summary>
        private void SetStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                SimpleB method = new SimpleB(SetStatus);
                this.Invoke(method, status);
            }
            else
            {
                this.Enabled = status;
            }
        }
        #endregion

        private void SetPropertiesToolBar()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(SetPropertiesToolBar));
            }
            else
            {
                AuthorisedConstants ac = Brivalin.Quariro.Utils.Handlers.AuthorisedConstants.Instance();
                // Without an explicit ModuleName, the module that owns this instance supplies the
                // id. If none is found, the check is skipped and the action counts as not
                // authorised.
                if (string.IsNullOrEmpty(this.moduleName))
                {
                    ModuleObject mo = ModuleManager.GetByInstance(this);
                    if (mo != null)
                        this.moduleName = mo.ID;
                }
                bool hasAuth = false;
                if (!string.IsNullOrEmpty(this.moduleName)) hasAuth = ac.IsActionAuthorised(this.moduleName, "Institution.SyncCustInfo");
                // The strings given to the toolbar differ only in their last position between the
                // authorised and the unauthorised case; the sync maps are filled only on the
                // authorised path.
                if (hasAuth)
                {
                    m_propertiesToolBar.EnableItemValue = "0110001";
                    m_propertiesToolBar.ShowItemValue = "0110001";
                    InitExternalCustRole();
                    InitExternalStatus();
                }
                else
                {
                    m_propertiesToolBar.EnableItemValue = "0110000";
                    m_propertiesToolBar.ShowItemValue = "0110000";
                }
            }
        }
        private void InstitutionGUI_Load(object sender, EventArgs e)
        {
            m_gridControlExApp.DataSource = m_ExternalAppUserDB;
            // This background thread only hands InitUIData back to the UI thread with BeginInvoke,
            // so Load returns without waiting for any list.
            System.Threading.Thread initThread = new System.Threading.Thread(new System.Threading.ThreadStart(InitUIData));
            initThread.IsBackground = true;
            initThread.Start();

        }

        /// <summary>
        /// Off the UI thread it posts itself with BeginInvoke and returns. On the UI thread it
        /// queues the four list loaders to the thread pool, which gives no guarantee about the
        /// order in which they finish.
        /// </summary>
        private void InitUIData()
        {
            if (this.InvokeRequired)
            {
                DelegateObject method = new DelegateObject(this.InitUIData);
                this.BeginInvoke(method);
            }
            else
            {
                System.Threading.ThreadPool.GetMaxThreads(out int w, out int c);
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.IntializeListComBox));
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.InitIlevelComBox));
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.InitElevelComBox));
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.InitCountryComBox));
            }
        }

        /// <summary>
        /// Queued to the pool, but it posts itself back with BeginInvoke at once, so both the
        /// server request and the filling of the combo box run on the UI thread.
        /// </summary>
        private void InitElevelComBox(object state)
        {
            if (this.InvokeRequired)
            {
                HaveArgNoReturn method = new HaveArgNoReturn(this.InitElevelComBox);
                this.BeginInvoke(method, state);
            }
            else
            {
                ATSFeedMessage replyFeedMsg = null;
                string code = "";
                try
                {
                    // An exception from the request is printed and leaves replyFeedMsg null, and
                    // the method then returns with the list unchanged.
                    replyFeedMsg = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectADBChoicesValuesByChoiceName(new string[] { "ELEVEL" });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
                if (replyFeedMsg == null)
                    return;
                code = replyFeedMsg.GetHeaderField("Code").GetFieldValue();
                // Items are added only when the reply's Code header equals this value; any other
                // code leaves the combo box as it was.
                if (code.Equals("0000"))
                {
                    // Walks each component and takes only the first ITEMDISPLAYNAME field inside
                    // it; a component without that field adds nothing. Items are appended, never
                    // replaced.
                    while (replyFeedMsg.NextComponent() != null)
                    {
                        IField field;
                        string choiceName = "";
                        while ((field = replyFeedMsg.Next()) != null)
                        {
                            if (field.GetFieldName() == "ITEMDISPLAYNAME")
                            {
                                choiceName = field.GetFieldValue();
                                this.m_ElevelComboBox.Properties.Items.Add(choiceName);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Child controls of the form: tab pages, layout tables, editors, grids and grid columns.
        /// The handlers above read and write several of them directly.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraTab.XtraTabControl m_pageTab;
        private DevExpress.XtraTab.XtraTabPage m_properties;
        private DevExpress.XtraTab.XtraTabPage m_parent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraTab.XtraTabPage m_children;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TreeView m_parentTree;
        private System.Windows.Forms.TreeView m_childrenTree;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.TextEdit m_shortNameText;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit m_nameText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// This instance is registered as IEdtJoinComListener on both quick-input controls in the
        /// constructor.
        /// </summary>
        private XtraEdtJoinCom m_headQuickInput;
        private DevExpress.XtraEditors.SimpleButton m_clearButton;
        private XtraUserToolBarNew m_propertiesToolBar;
        private XtraUserToolBar m_childrenToolBar;
        private XtraEdtJoinCom m_childrenQuickInput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.TextEdit m_parentOwnedPartText;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit m_childrenOwnedPartText;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage m_externalApplicationPage;
        private DevExpress.XtraTab.XtraTabPage m_addressPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit m_cityText;
        private DevExpress.XtraEditors.TextEdit m_phoneText;
        private DevExpress.XtraEditors.TextEdit m_telexText;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit m_countryText;
        private DevExpress.XtraEditors.TextEdit m_faxText;
        private DevExpress.XtraEditors.TextEdit m_answerBackText;
        private DevExpress.XtraEditors.TextEdit m_fullNameText;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit m_posatCodeText;
        private DevExpress.XtraEditors.ComboBoxEdit m_carrierCombox;
        private DevExpress.XtraEditors.TextEdit m_address1Text;
        private DevExpress.XtraEditors.TextEdit m_contactText;
        private DevExpress.XtraEditors.TextEdit m_address2Text;
        private DevExpress.XtraEditors.TextEdit m_address3Text;
        private DevExpress.XtraEditors.TextEdit m_address4Text;
        private DevExpress.XtraEditors.TextEdit m_address5Text;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit m_departmentText;
        private DevExpress.XtraEditors.TextEdit m_emailText;
        private DevExpress.XtraEditors.TextEdit m_comments1Text;
        private DevExpress.XtraEditors.TextEdit m_comments2Text;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl59;
        private DevExpress.XtraEditors.LabelControl m_version;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private XtraUserToolBar m_ssicashToolBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private XtraUserToolBar m_ssisecurityToolBar;
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.GridControl m_gridControlExApp;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ExApp;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private DevExpress.XtraGrid.Columns.GridColumn ColExtapp;
        private DevExpress.XtraGrid.Columns.GridColumn ColRole;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName;
        private DevExpress.XtraGrid.Columns.GridColumn colInstitutionRole;
        private DevExpress.XtraGrid.Columns.GridColumn colEffectiveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDealType;
        private DevExpress.XtraGrid.Columns.GridColumn colDealSubType;
        private DevExpress.XtraGrid.Columns.GridColumn colEventType;
        private DevExpress.XtraGrid.Columns.GridColumn colPayOrReceive;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn colPayIfMatched;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankACCOUNT;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankCodeType;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankCodeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentBankNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryCodeType;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryValue;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colBeneficiaryNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediarycodetype;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryCodeValue;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryInstitution;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediaryNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colMessageType;
        private DevExpress.XtraGrid.Columns.GridColumn colCarrier;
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
        private DevExpress.XtraGrid.Columns.GridColumn cShortName;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colDefault;
        private DevExpress.XtraGrid.Columns.GridColumn cActive;
        private DevExpress.XtraGrid.Columns.GridColumn cDefault;
        private DevExpress.XtraGrid.Columns.GridColumn cMarginAccount;

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.ComboBoxEdit m_IlevleComboBox;
        /// <summary>
        /// Receives the display names read by InitElevelComBox; each load appends to the existing
        /// items.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit m_ElevelComboBox;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        /// <summary>
        /// SetCustInfo matches each item's value, taken as a string, against the code it got from
        /// _KeyDics.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl m_checkedListBox;
        private DevExpress.XtraEditors.LabelControl labelControl56;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit m_BICText;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        /// <summary>
        /// Holds the ComboBoxData items from bindIDType; SetCustInfo selects the first item whose
        /// Value equals idKd.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeIDType;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit teIDNumber;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        /// <summary>
        /// Its item Values are compared with the status name mapped through ExternalStatus.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgStatus;
        /// <summary>
        /// Its item Values are compared directly with the customer's isBlackList string.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgIsBlackList;
        private DevExpress.XtraEditors.LabelControl labelCountry;
        private DevExpress.XtraEditors.ComboBoxEdit cbCountry;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl Addressee1;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.TextEdit txtAddressee1;
        private DevExpress.XtraEditors.TextEdit txtAddressee2;
        private DevExpress.XtraTab.XtraTabPage m_customerPage;
        private DevExpress.XtraGrid.GridControl grid_customer;
        private DevExpress.XtraGrid.Views.Grid.GridView gc_cusomer;
        private DevExpress.XtraGrid.Columns.GridColumn gc_productId;
        private DevExpress.XtraGrid.Columns.GridColumn gc_ccy;
        private DevExpress.XtraGrid.Columns.GridColumn gc_accountNo;
        private DevExpress.XtraGrid.Columns.GridColumn gc_accountSubNo;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.TextEdit uiLGD;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

    }
}
