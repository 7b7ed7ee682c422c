/*
 * Provides a plugin control for editing roles at a chosen location, across four tabs: role
 * properties, user assignment, a module and action permission tree, and an optional
 * instrument-group page. A role is picked in the quick box or typed into the short-name box.
 * SetValueToUI then fills the properties from the server reply, and the other tabs reload from
 * that role short name and the location combo. Users and modules are fetched on background
 * threads, and tree, grid and checkbox updates are passed back to the UI thread through the Invoke
 * and BeginInvoke wrappers. The in-memory models m_ATSUserDS, m_ModuleDB and m_ModuleGroupDB are
 * filled from server messages, edited through check boxes and turned back into XML bodies on save.
 * ClearValue empties all of them, and a location change calls it before reloading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utilities.Administrator.ATSUser;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Message;
using Ats.Pingo.Utilites.UserManagement;
using Brivalin.Common.Core;
using Brivalin.Common;
using Brivalin.UI.Loading;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using Brivalin.Common.Permission;
using Ats.Model.Common;
using Ats.Foundation.Utils;
using Ats.Foundation.Message;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Role
{
    /// <summary>
    /// <remarks>
    /// 主要负责角色的操作和展现
    /// </remarks>
    /// </summary>
    public class RoleGUI : IPluginDevImpl,IEdtJoinComListener
    {
        /// <summary>
        /// 注入ADBChoices操作对象
        /// </summary>
        private Ats.DAL.Interface.Common.IYmAdbchoicesvaluesDALServer iYmAdbchoicesvaluesDALServer;

        /// <summary>
        /// 设备组界面
        /// </summary>
        private InstrumentGroupUI instrumentGroupUI;

        /// <summary>
        /// 响应设备组界面（为界面解耦）
        /// </summary>
        public InstrumentGroupUI InstrumentGroupUI
        {
            set
            {
                // RoleGUI_Load replaces this with a new InstrumentGroupUI whenever the group tab
                // is permitted, so a value set here survives only when that permission is missing;
                // every other use of the field is guarded by isOpenPage4.
                instrumentGroupUI = value;
            }
        }

        /// <summary>
        /// Builds the controls and wires their events only; services, permissions and list data are
        /// fetched later in RoleGUI_Load.
        /// </summary>
        public RoleGUI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Values handed to the plugin host through the IPluginDevImpl getters below. Of these
        /// fields only m_bIsStart ever changes, through Start and Stop; the rest keep their initial
        /// values, so Copy, Cut and Paste report false and IsEditAble and IsFormatAble report zero.
        /// </summary>
        string m_strUID = "";

        string m_strVersion = "";

        string m_strParameter = "";

        string m_strAboutInfo = "RoleGUI";

        int m_intIsEdit = 0;

        int m_intIsFormat = 0;

        bool m_bisCut = false;

        bool m_bIsCopy = false;

        bool m_bIsStart = false;

        bool m_bIsPaste = false;

        /// <summary>
        /// 是否打开“设备组”页面
        /// </summary>
        bool isOpenPage4 = true;


        //数据源
        GridIBindingListRecords m_ATSUserDS = new GridIBindingListRecords();

        //数据源
        ModuleGridBingingList m_ModuleDB = new ModuleGridBingingList();

        //模块操作权数据源
        List<ModuleAction> m_ModuleActionDB = new List<ModuleAction>();

        //模块组数据源
        List<ModuleGroupPo> m_ModuleGroupDB = new List<ModuleGroupPo>();

        /// <summary>
        /// Pairs each role type's internal value (first side) with its display name (second side),
        /// filled by InitRoleType. GetParams_Properties turns the combo's display text back into
        /// the internal value with GetT1, and SetValueToUI turns a stored value into display text
        /// with GetT2.
        /// </summary>
        BidirectionalMapping<string, string> roleTypeDic = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Stays null, so InitTreeList appends the root module groups at the top level of
        /// m_treeList.
        /// </summary>
        TreeListNode m_Root = null;

        /// <summary>
        /// UI culture name captured in RoleGUI_Load. Module view names and group display names take
        /// the Chinese text only for "zh-CHS" and the English text only for "en"; under any other
        /// culture those names are left unset.
        /// </summary>
        string language = "";

        /// <summary>
        /// AUDITACTION values written by GetUserData: INSERT for a newly ticked user, DELETE for a
        /// newly unticked one.
        /// </summary>
        string action_Insert = "INSERT";

        string action_Delete = "DELETE";

        //判断是否正在搜索AtsUser
        bool isLoadingAtsUser = false;

        /// <summary>
        /// 权限操作接口（FPP框架）
        /// </summary>
        IModuleActionPermission ModuleActionPermission;


        /// <summary>
        /// Running count of modules with Access set. GetModuleData adds one per role-module match,
        /// tree edits add or subtract, and ClearValue resets it; RefreshModuleDataSource and
        /// m_treeList_CellValueChanging compare it with the module count to set the full-access
        /// box.
        /// </summary>
        int _number = 0;

        /// <summary>
        /// 页面加载动画
        /// </summary>
        private Brivalin.UI.Loading.Loading load = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// 判断是否正在查询Module
        /// </summary>
        bool isSearch = false;

        //角色所选的module序列号
        int ModuleSelectIndex = -1;

        //角色所选module的ModuleAction的序列号
        int ModuleActionsSelectIndex = -1;

        /// <summary>
        /// Index into m_ModuleGroupDB of the group node last focused in the tree, set by
        /// m_treeList_FocusedNodeChanged and read when a group's Access cell is edited; ClearValue
        /// and SetValueToUI reset it to zero.
        /// </summary>
        int ModuleGroupSelectIndex = 0;


        /// <summary>
        /// Set by the Click handlers of the two full-access boxes and cleared after handling, so
        /// CheckStateChanged acts only on a user click and ignores CheckState assignments made in
        /// code, such as those in RefreshModuleDataSource and the tree and grid handlers.
        /// </summary>
        bool m_ISClickModule = false;

        bool m_ISClickModuleAction = false;

        /// <summary>
        /// 界面加载
        /// </summary>
        private void RoleGUI_Load(object sender, EventArgs e)
        {
            try
            {
                // Both services are resolved through SpringHelper only when nothing has supplied
                // them yet; the permission service then decides whether the instrument-group tab
                // appears.
                if (ModuleActionPermission == null)
                {
                    ModuleActionPermission = SpringHelper.GetObject<IModuleActionPermission>("FPPModuleActionPermission");
                }
                if (iYmAdbchoicesvaluesDALServer == null)
                {
                    iYmAdbchoicesvaluesDALServer = SpringHelper.GetObject<Ats.DAL.Interface.Common.IYmAdbchoicesvaluesDALServer>("IYmAdbchoicesvaluesDALServer");
                }

                //是否有权限查看“设备组”页签
                isOpenPage4 = ModuleActionPermission.IsActionAuthorised("Role", "Group.Visual");
                // With the "Group.Visual" action granted, tab four hosts a fresh InstrumentGroupUI
                // whose buttons stay off until a role is selected. Without it the tab is hidden
                // and isOpenPage4 stays false, which every later group-tab call checks.
                if (isOpenPage4)
                {
                    instrumentGroupUI = new InstrumentGroupUI();
                    instrumentGroupUI.Dock = DockStyle.Fill;
                    this.m_page4.Controls.Add(instrumentGroupUI);
                    instrumentGroupUI.setBtEnable(false);
                }
                else
                {
                    this.m_page4.PageVisible = false;
                }
                this.Dock = DockStyle.Fill;
                // Registers this control for the quick box's callbacks: EdtJoinCom_GetDataSource
                // fills its suggestion table, and EdtJoinCom_SelectValue and
                // EdtJoinCom_ShortNameLeave react to a chosen role.
                this.m_xtrQuick.AddEdtJoinComListener(this);
                language = System.Globalization.CultureInfo.CurrentUICulture.Name;

                //属性工具栏
                this.m_xtrPropertiesTB.ShowItemValue = "11100";
                // The designer's masks are replaced here. The properties toolbar starts with
                // nothing enabled; SetValueToUI, BarInsert_Properties_ItemClick and ClearValue
                // change what it enables as a role is found, created or cleared.
                this.m_xtrPropertiesTB.EnableItemValue = "00000";
                // The toolbar buttons are attached here rather than in the designer, so their
                // handlers exist only once Load has run.
                this.m_xtrPropertiesTB.m_barInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarInsert_Properties_ItemClick);
                this.m_xtrPropertiesTB.m_barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarUpdate_Properties_ItemClick);
                this.m_xtrPropertiesTB.m_barDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarDelete_Properties_ItemClick);

                //分配用户工具栏
                this.m_xtrSelectUserTB.ShowItemValue = "01000";
                this.m_xtrSelectUserTB.EnableItemValue = "01000";
                this.m_xtrSelectUserTB.m_barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarUpdate_SelectUser_ItemClick);

                //模块工具栏
                this.m_xtraModulesTB.ShowItemValue = "01000";
                this.m_xtraModulesTB.m_barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarUpdate_Modules_ItemClick);

                // Starts the full-access box unchecked; m_ISClickModule is still false, so
                // CheckEditModule_CheckStateChanged ignores this change.
                this.m_checkEditModule.CheckState = CheckState.Unchecked;
                this.m_chkSecurity.Visible = false;

                string location = LocalParams.LOCATION_PARAM;
                this.checkLock.Visible = false;
                // The lock box is shown only at the QUARIRO location.
                if (location == "QUARIRO")
                {
                    this.checkLock.Visible = true;
                }
                // Outside QUARIRO the location cannot be changed. Group type L keeps every tab;
                // other group types lose the properties and modules tabs.
                if (LocalParams.LOCATION_PARAM.CompareTo("QUARIRO") != 0)
                {
                    // Group type "L" only loses the location choice. Any other group type also
                    // loses the properties and modules tabs, leaving user assignment and, where
                    // permitted, the instrument-group tab.
                    if (LocalEnv.UserInfo.ATSGroupType.CompareTo("L") == 0)
                    {
                        this.comboBoxEd_location.Properties.ReadOnly = true;
                    }
                    else
                    {
                        this.m_xtrTable.TabPages.Remove(m_page1);
                        this.m_xtrTable.TabPages.Remove(m_page3);
                        this.comboBoxEd_location.Properties.ReadOnly = true;
                    }
                }
                // The grids are bound once to these lists, and later code edits the lists in place
                // and calls RefreshDataSource. The actions grid is the exception:
                // m_treeList_FocusedNodeChanged rebinds it to the focused module's own action
                // list.
                this.m_gridControl_ATSUser.DataSource = m_ATSUserDS;
                this.m_gridControl_ModulesAction.DataSource = m_ModuleActionDB;
                this.comboBoxEd_location.EditValue = LocalParams.LOCATION_PARAM;

                //异步加载初始数据
                Thread t = new Thread(new ThreadStart(GetInitData));
                t.IsBackground = true;
                // GetInitData immediately re-posts itself to the UI thread with BeginInvoke, so
                // this thread only lets Load finish first; the product menu, locations and role
                // types are then fetched on the UI thread.
                t.Start();
            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged, and the control keeps whatever parts
                // were already configured.
                LogHelper.Error(ex);
            }
        }

        #region IPluginDevImpl 成员

        public void ChangeFontSize(float size)
        {

        }

        /// <summary>
        /// Copy, Cut and Paste only report their flags, which nothing in this class sets to true.
        /// </summary>
        public bool Copy()
        {
            return m_bIsCopy;
        }

        public bool Cut()
        {
            return m_bisCut;
        }

        public void ExchangeMessage(object msg)
        {

        }

        public string GetAboutInfo()
        {
            return m_strAboutInfo;
        }

        public string GetClassName()
        {
            return this.GetType().FullName;
        }

        public string GetParameter()
        {
            return m_strParameter;
        }

        public string GetUID()
        {
            return m_strUID;
        }

        public string GetVersion()
        {
            return m_strVersion;
        }

        public int IsEditAble()
        {
            return m_intIsEdit;
        }

        public int IsFormatAble()
        {
            return m_intIsFormat;
        }

        public bool IsStarted()
        {
            return m_bIsStart;
        }

        public void LinkedMessage(string msg)
        {
        }

        public bool Paste()
        {
            return m_bIsPaste;
        }

        public void Pause(bool bFlag)
        {
        }

        public void RefreshPlugin()
        {
        }

        public void SetFormat(FormateObject format)
        {
        }

        public void SetParameter(string strParameter)
        {
        }

        /// <summary>
        /// Start and Stop only toggle the flag that IsStarted reports; loading is driven by
        /// RoleGUI_Load, not by the host's start call.
        /// </summary>
        public void Start()
        {
            m_bIsStart = true;
        }

        public void Stop()
        {
            m_bIsStart = false;
        }
        #endregion 成员

        #region IEdtJoinComListener接口实现
        /// <summary>
        /// 角色补全数据源
        /// </summary>
        /// <param name="table"></param>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            try
            {
                // Only the role quick box is served, whose UserControlId is "RoleDateSource" in
                // InitializeComponent; any other id leaves the table untouched.
                if (UserControlId == "RoleDateSource")
                {

                    // Fetches the roles for the selected location, whose text is trimmed, in a
                    // single request.
                    ATSFeedMessage msg = RoleServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });
                    string code = msg.GetHeaderField("Code").GetFieldValue();
                    // Any code other than "0000" writes the reply's Comment to the console and
                    // leaves the table without rows.
                    if (code != "0000")
                    {
                        Console.WriteLine(msg.GetHeaderField("Comment").GetFieldValue());
                        return;
                    }

                    // Each body component becomes one row. Only SHORTNAME and NAME are copied,
                    // into columns named "ShortName" and "Name", which the caller's table must
                    // already have. Other fields are ignored, and a missing field leaves that cell
                    // unset.
                    while (msg.NextComponent() != null)
                    {
                        DataRow dr = table.NewRow();

                        //获取body下的字段
                        IField field = null;
                        while ((field = msg.Next()) != null)
                        {
                            switch (field.GetFieldName())
                            {
                                case "SHORTNAME":
                                    dr["ShortName"] = field.GetFieldValue();
                                    break;

                                case "NAME":
                                    dr["Name"] = field.GetFieldValue();
                                    break;
                            }
                        }
                        table.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 角色补全后搜索
        /// </summary>
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            //如果“角色”不为空却搜索不到数据，则clear控件信息
            try
            {
                // An empty short name means the quick box was cleared, so the whole form is reset
                // through ClearValue instead of querying.
                if (!String.IsNullOrEmpty(this.m_xtrQuick.ShortName))
                {
                    if (UserControlId == "RoleDateSource")
                    {
                        //3、设置控件的值
                        // SetValueToUI copies the properties short name into the quick box, so it
                        // takes the role picked here, not the one shown before.
                        this.m_edtPropertiesSN.Text = this.m_xtrQuick.ShortName;
                        SetValueToUI(Ats.Pingo.Utilites.UserManagement.RoleServer.SelectByShortName(new string[] { this.m_xtrQuick.ShortName.Trim(), this.comboBoxEd_location.Text.Trim() }));
                    }

                    //修改页签
                    if (m_xtrTable.SelectedTabPage == m_page2)
                    {
                        //加载“AssignUser”页签信息
                        setATSUserDataSourceBySync();
                    }
                    //修改页签
                    if (m_xtrTable.SelectedTabPage == m_page3)
                    {
                        //清空列表
                        this.m_ModuleDB.Clear();
                        this.m_ModuleGroupDB.Clear();
                        this.m_treeList.ClearNodes();

                        // Unlike XtrTable_SelectedPageChanged, this path always discards and
                        // rebuilds the module tree, because a different role has been chosen.
                        Thread t = new Thread(new ThreadStart(GetModuleDataSource));
                        t.IsBackground = true;
                        t.Start();
                    }

                    //将UserName传入设备组界面，并刷新界面数据
                    if (isOpenPage4)
                    {
                        // The group page is given the login location and the chosen role and is
                        // reloaded on a pool thread, so the selection returns at once.
                        ThreadPoolHelper.QueueUserWorkItem(new WaitCallback((object o) =>
                        {
                            this.instrumentGroupUI.UserLoc = LocalParams.LOCATION_PARAM.Trim();
                            this.instrumentGroupUI.UserName = this.m_xtrQuick.ShortName.Trim();
                            this.instrumentGroupUI.Initialize();
                            this.instrumentGroupUI.setTabVo();
                        }));
                        // Runs on the UI thread right after queuing, so the group buttons are
                        // enabled before the pool thread has finished reloading.
                        this.instrumentGroupUI.setBtEnable(true);
                    }
                }
                else
                {
                    ClearValue();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void setATSUserDataSourceBySync()
        {
            // Starts a background user load only when none is marked as running by
            // isLoadingAtsUser.
            if (!isLoadingAtsUser)
            {
                //异步加载AtsUser数据
                Thread t = new Thread(new ThreadStart(SetATSUserDataSource));
                t.IsBackground = true;
                t.Start();
            }
        }

        /// <summary>
        /// 设置ATSUserDataSource
        /// </summary>
        private void SetATSUserDataSource()
        {
            try
            {
                // Marks the load as running for setATSUserDataSourceBySync. The clear, fetch and
                // refresh run in that order, so the grid is refreshed only after the list has been
                // rebuilt.
                isLoadingAtsUser = true;
                //清空数据源
                this.m_ATSUserDS.Clear();

                //获取数据并放到数据源中
                GetATSUserDataTable();

                //刷新数据源
                RefreashATSUserDataSource();

                isLoadingAtsUser = false;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 角色补全失去焦点时搜索
        /// </summary>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
            // Nothing is done once the control is disposed or not yet created, since the lookups
            // below write into its controls.
            if (this.IsDisposed || !this.Created)
            {
                return;
            }
            // Unlike EdtJoinCom_SelectValue, an empty short name on leaving the box is ignored
            // rather than clearing the form.
            if (String.IsNullOrEmpty(this.m_xtrQuick.ShortName.Trim()))
            {
                return;
            }
            try
            {
                if (UserControlId == "RoleDateSource")
                {
                    this.m_edtPropertiesSN.Text = this.m_xtrQuick.ShortName;
                    SetValueToUI(Ats.Pingo.Utilites.UserManagement.RoleServer.SelectByShortName(new string[] { this.m_xtrQuick.ShortName.Trim(), this.comboBoxEd_location.Text.Trim() }));
                }

                //修改页签
                if (m_xtrTable.SelectedTabPage == m_page2)
                {
                    //加载“AssignUser”页签信息
                    setATSUserDataSourceBySync();
                }
                //修改页签
                if (m_xtrTable.SelectedTabPage == m_page3)
                {
                    //清空列表
                    this.m_ModuleDB.Clear();
                    this.m_ModuleGroupDB.Clear();
                    this.m_treeList.ClearNodes();

                    Thread t = new Thread(new ThreadStart(GetModuleDataSource));
                    t.IsBackground = true;
                    t.Start();
                }

                //将UserName传入设备组界面，并刷新界面数据
                if (isOpenPage4)
                {
                    ThreadPoolHelper.QueueUserWorkItem(new WaitCallback((object o) =>
                    {
                        this.instrumentGroupUI.UserLoc = LocalParams.LOCATION_PARAM.Trim();
                        this.instrumentGroupUI.UserName = this.m_xtrQuick.ShortName.Trim();
                        this.instrumentGroupUI.Initialize();
                        this.instrumentGroupUI.setTabVo();
                    }));
                    this.instrumentGroupUI.setBtEnable(true);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// 页签切换事件
        /// </summary>
        private void XtrTable_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // Tabs are loaded only once a role short name is present in the quick box.
                if (!String.IsNullOrEmpty(this.m_xtrQuick.ShortName))
                {
                    if ((sender as DevExpress.XtraTab.XtraTabControl).SelectedTabPage == m_page2)
                    {
                        //加载“AssignUser”页签信息

                        setATSUserDataSourceBySync();
                    }
                    else if ((sender as DevExpress.XtraTab.XtraTabControl).SelectedTabPage == m_page3)
                    {
                        // An already built module tree is kept, together with any unsaved ticks.
                        // It is rebuilt only through the role selection paths or after ClearValue,
                        // which empty m_ModuleDB first.
                        if (this.m_ModuleDB.Module.Count > 0)
                        {
                            return;
                        }

                        //清空列表
                        this.m_ModuleDB.Clear();
                        this.m_ModuleGroupDB.Clear();
                        this.m_treeList.ClearNodes();

                        Thread t = new Thread(new ThreadStart(GetModuleDataSource));
                        t.IsBackground = true;
                        t.Start();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 跨线程控制按钮是否可以点击
        /// </summary>
        /// <param name="flag"></param>
        private void SetBtnEnable(bool flag)
        {
            // Uses the blocking Invoke, unlike the BeginInvoke wrappers. GetModuleDataSource
            // therefore does not start fetching until the overlay is shown, and does not refresh
            // the grid until the overlay is hidden.
            if (this.InvokeRequired)
            {
                Action<bool> b = new Action<bool>(SetBtnEnable);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke(b, new object[] { flag });
                }
            }
            else
            {
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                // false shows the loading overlay over the module tree; true hides it.
                if (!flag)
                {
                    load.Show(this.m_treeList);
                }
                else
                {
                    load.Hide();
                }
            }
        }


        /// <summary>
        /// 获取Module数据源
        /// </summary>
        private void GetModuleDataSource()
        {
            // isSearch keeps a second background load from rebuilding the same lists while one is
            // running.
            if (!this.isSearch)
            {
                this.isSearch = true;
                // Order matters here. The checkboxes are reset and the overlay shown before the
                // fetch, and the overlay is hidden afterwards. RefreshModuleDataSource comes last
                // because it reads the _number total that GetModuleData produced.
                this.SetCheckState();
                this.SetBtnEnable(false);
                this.GetModuleData();
                this.SetBtnEnable(true);
                this.RefreshModuleDataSource();
                this.isSearch = false;
            }
        }

        /// <summary>
        /// 界面checkbox跨线程操作
        /// </summary>
        private void SetCheckState()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the reset without waiting, so the calling thread goes
                // straight on to SetBtnEnable.
                DelegateObject d = new DelegateObject(SetCheckState);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(d);
                }
            }
            else
            {

                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                this.m_checkEditModule.CheckState = CheckState.Unchecked;
                this.m_checkEditModulesAction.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 初始化TreeList
        /// </summary>
        private void InitTreeList(ModuleGroupPo group, TreeListNode node)
        {
            // When called from the loading thread, it queues itself on the UI thread with its
            // arguments. Once there, InvokeRequired is false, and the recursion into subgroups
            // runs directly.
            if (this.InvokeRequired)
            {
                DelegateTreeNode d = new DelegateTreeNode(InitTreeList);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(d, new object[] { group, node });
                }
            }
            else
            {
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }

                TreeListNode node1 = null;//添加的组节点
                // State comes from InitGroupAccess: 2 shows the group box grayed, 1 ticked and 0
                // empty. Values follow the column order DisplayName, Access, ShortName, and the
                // ShortName column is what m_treeList_FocusedNodeChanged later searches by.
                switch (group.State)
                {
                    case 2:
                        //组节点为半选状态
                        node1 = this.m_treeList.AppendNode(new object[] { group.DisplayName, CheckState.Indeterminate, group.ShortName }, node);
                        break;
                    case 1:
                        //组节点为选中状态
                        node1 = this.m_treeList.AppendNode(new object[] { group.DisplayName, true, group.ShortName }, node);
                        break;
                    case 0:
                        //组节点为未选中状态
                        node1 = this.m_treeList.AppendNode(new object[] { group.DisplayName, false, group.ShortName }, node);
                        break;
                }
                // The tag tells the focus and edit handlers whether a node is a group or a module;
                // image 0 marks groups and image 1 marks modules.
                node1.Tag = NodeTag.Group;
                node1.ImageIndex = 0;
                node1.SelectImageIndex = 0;
                // A group's modules are appended before its subgroups, so under each group node
                // its module rows come first.
                if (group.ModuleObject.Count > 0)
                {
                    foreach (Module module in group.ModuleObject)
                    {
                        TreeListNode node2 = this.m_treeList.AppendNode(new object[] { module.ViewName, module.Access, module.ShortName }, node1);
                        node2.Tag = NodeTag.Module;
                        node2.ImageIndex = 1;
                        node2.SelectImageIndex = 1;
                    }
                }
                if (group.ModuleGroupObjects.Count > 0)
                {
                    foreach (ModuleGroupPo group1 in group.ModuleGroupObjects)
                    {
                        // Subgroups are added under node1, giving the tree the nesting that
                        // GroupStructureBuild placed in ModuleGroupObjects.
                        this.InitTreeList(group1, node1);
                    }
                }
            }
        }

        /// <summary>
        /// 获取module数据源
        /// </summary>
        private void GetModuleData()
        {
            try
            {
                ATSFeedMessage msg = null;

                // First of six queries, all keyed by the selected location: modules, role-module
                // links, actions, role-action links, action conditions, then groups. Each later
                // step looks up modules created here, and the conditions step needs the grants set
                // before it, so the order cannot be changed.
                msg = Ats.Pingo.DataManager.StaticData.Product.ProductServer.SelectModulesByLocation(new string[] { this.comboBoxEd_location.Text.Trim() });
                string xml = msg.ToXML();
                if ("0000".Equals(msg.GetHeaderField("Code").GetFieldValue()))
                {
                    while (msg.NextComponent() != null)
                    {
                        if (this.IsDisposed || !this.Created)
                        {
                            return;
                        }
                        // Every module starts without access and tagged with the current role's
                        // short name. Later GetModule lookups are given that role name together
                        // with the module short name.
                        Module module = new Module();
                        module.Access = false;
                        module.RoleName = this.m_xtrQuick.ShortName;
                        //获取body下的字段
                        IField field = null;
                        while ((field = msg.Next()) != null)
                        {
                            if ("SHORTNAME".Equals(field.GetFieldName()))
                            {
                                module.ShortName = field.GetFieldValue();
                            }
                            if ("NAME".Equals(field.GetFieldName()))
                            {
                                module.Name = field.GetFieldValue();
                            }
                            if (field.GetFieldName().Equals("GROUPSHORTNAME"))
                            {
                                module.GroupShortName = field.GetFieldValue();
                            }
                            // Both view-name fields arrive in the reply, and the one matching the
                            // captured culture wins.
                            if (field.GetFieldName().Equals("VIEWNAMECN"))
                            {
                                if (language.Equals("zh-CHS"))
                                {
                                    module.ViewName = field.GetFieldValue();
                                }
                            }
                            if (field.GetFieldName().Equals("VIEWNAMEEN"))
                            {
                                if (language.Equals("en"))
                                {
                                    module.ViewName = field.GetFieldValue();
                                }
                            }
                        }

                        //当前Location不为Entity_1时，模块树状图需要排除掉Location/ProductMenu/Product模块
                        if (!LocalParams.LOCATION_PARAM.Equals("Entity_1"))
                        {
                            if (module.ShortName.Equals("Location") || module.ShortName.Equals("ProductMenu") || module.ShortName.Equals("Product"))
                            {
                                continue;
                            }
                        }
                        // Only modules kept here enter m_ModuleDB, so the filtered ones never
                        // reach the tree, the counts or the save.
                        this.m_ModuleDB.Module.Add(module);
                    }

                    //2、设置选中状态
                    msg = RoleModulesServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });
                    string xml1 = msg.ToXML();
                    // The role-module links are read for the whole location; a row becomes a grant
                    // only when GetModule returns a module for its role and module names.
                    if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
                    {
                        string roleName = "";
                        string moduleName = "";
                        while (msg.NextComponent() != null)
                        {
                            IField field = null;
                            if (this.IsDisposed || !this.Created)
                            {
                                return;
                            }
                            while ((field = msg.Next()) != null)
                            {
                                //判断是否为此角色拥有的模块
                                if (field.GetFieldName() == "MODULESSHORTNAME")
                                {
                                    moduleName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "ROLESHORTNAME")
                                {
                                    //设置选中状态
                                    roleName = field.GetFieldValue();
                                }

                            }
                            // A row whose role or module gives a null lookup is skipped.
                            Module module = this.m_ModuleDB.GetModule(roleName, moduleName);

                            if (module != null)
                            {
                                // Each grant also adds one to _number, which is later compared
                                // with the module count. For example, 3 granted out of 8 modules
                                // leaves the full-access box grayed.
                                module.Access = true;
                                _number = _number + 1;
                            }
                        }
                    }

                    //3、设置角色权限数据
                    //a）设置模块操作权
                    msg = ModulesActionsServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });
                    // Action rows list the actions available per module and carry no role. The
                    // current role's short name is therefore used for the lookup, and each action
                    // is attached to its module whether or not the module is granted.
                    if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
                    {
                        while (msg.NextComponent() != null)
                        {
                            if (this.IsDisposed || !this.Created)
                            {
                                return;
                            }
                            string roleName = this.m_xtrQuick.ShortName;
                            string moduleName = "";
                            string actionName = "";
                            string actionViewName = "";
                            //获取body下的字段
                            IField field = null;
                            while ((field = msg.Next()) != null)
                            {
                                if (field.GetFieldName() == "SHORTNAME")
                                {
                                    actionName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "NAME")
                                {
                                    actionViewName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "MODULESSHORTNAME")
                                {
                                    moduleName = field.GetFieldValue();
                                }
                            }
                            if (!String.IsNullOrEmpty(moduleName))
                            {
                                Module module = this.m_ModuleDB.GetModule(roleName, moduleName);
                                if (module != null)
                                {
                                    if (!String.IsNullOrEmpty(actionName))
                                    {
                                        // A second row for the same action short name only
                                        // refreshes the existing action's names instead of adding
                                        // a duplicate.
                                        ModuleAction ma = module.GetModuleAction(actionName);
                                        if (ma != null)
                                        {
                                            ma.ShortName = actionName;
                                            ma.Name = actionViewName;
                                        }
                                        else
                                        {
                                            ModuleAction ma1 = new ModuleAction();
                                            ma1.Name = actionViewName;
                                            ma1.ShortName = actionName;
                                            module.ModuleAction.Add(ma1);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Role-action links are read next. An action is granted only when the role
                    // also holds its module, so a link under an ungranted module has no effect.
                    msg = RoleModulesActionsServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });//角色拥有的模块操作
                    if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
                    {
                        if (this.IsDisposed || !this.Created)
                        {
                            return;
                        }
                        string roleName = this.m_xtrQuick.ShortName;
                        string moduleName = "";
                        string actionName = "";
                        while (msg.NextComponent() != null)
                        {
                            //获取body下的字段
                            IField field = null;

                            while ((field = msg.Next()) != null)
                            {
                                if (field.GetFieldName() == "MODULESSHORTNAME")
                                {
                                    moduleName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "ROLESHORTNAME")
                                {
                                    roleName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "MODULESACTIONSHORTNAME")
                                {
                                    actionName = field.GetFieldValue();
                                }
                            }
                            if (!String.IsNullOrEmpty(actionName))
                            {
                                Module module = this.m_ModuleDB.GetModule(roleName, moduleName);
                                if (module != null)
                                {
                                    if (module.Access)
                                    {
                                        ModuleAction ma = module.GetModuleAction(actionName);

                                        if (ma != null)
                                        {
                                            ma.Access = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //b）设置模块操作权为有效的RoleModulesActionsCondition
                    msg = RoleModulesActionsConditionServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });
                    // Conditions are stored only for granted actions of granted modules, which is
                    // why this query follows the two grant steps above.
                    if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
                    {
                        while (msg.NextComponent() != null)
                        {
                            if (this.IsDisposed || !this.Created)
                            {
                                return;
                            }
                            string roleName = "";
                            string moduleName = "";
                            string actionName = "";
                            string precondition = "";
                            string actionState = "";
                            //获取body下的字段
                            IField field = null;
                            while ((field = msg.Next()) != null)
                            {
                                if (field.GetFieldName() == "MODULESSHORTNAME")
                                {
                                    moduleName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "ROLESHORTNAME")
                                {
                                    roleName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "MODULESACTIONSHORTNAME")
                                {
                                    actionName = field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "PRECONDITION")
                                {
                                    // A null precondition or state becomes empty, so the emptiness
                                    // tests below can skip it.
                                    precondition = field.GetFieldValue() == null ? "" : field.GetFieldValue();
                                }
                                if (field.GetFieldName() == "ACTIONSTATE")
                                {
                                    actionState = field.GetFieldValue() == null ? "" : field.GetFieldValue();
                                }
                            }
                            if (!String.IsNullOrEmpty(actionName))
                            {
                                Module module = this.m_ModuleDB.GetModule(roleName, moduleName);
                                if (module != null)
                                {
                                    if (module.Access)
                                    {
                                        ModuleAction ma = module.GetModuleAction(actionName);
                                        if (ma != null)
                                        {
                                            if (ma.Access)
                                            {
                                                if (!String.IsNullOrEmpty(precondition))
                                                {
                                                    // Each row adds one entry.
                                                    // GridView_modulesAction_FocusedRowChanged shows the
                                                    // entries one per line, and
                                                    // BarUpdate_Modules_ItemClick joins them with
                                                    // newlines when saving.
                                                    ma.Condition.Add(precondition);
                                                }
                                                if (!String.IsNullOrEmpty(actionState))
                                                {
                                                    ma.ActionState.Add(actionState);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #region 完善数据结构，组装角色条件树
                    // Module groups for the location. m_ModuleGroupDB is emptied here so that a
                    // reload does not keep groups from a previous load.
                    msg = ModuleGroupServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });
                    this.m_ModuleGroupDB.Clear();

                    List<ModuleGroupPo> list = new List<ModuleGroupPo>();
                    List<ModuleGroupPo> listAll = new List<ModuleGroupPo>();
                    if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                    {
                        bool contains = false;
                        while (msg.NextComponent() != null)
                        {
                            if (this.IsDisposed || !this.Created)
                            {
                                return;
                            }
                            ModuleGroupPo group = new ModuleGroupPo();
                            //获取body下的字段
                            IField field = null;
                            while ((field = msg.Next()) != null)
                            {
                                if (field.GetFieldName().Equals("SHORTNAME"))
                                {
                                    group.ShortName = field.GetFieldValue();
                                }
                                if (field.GetFieldName().Equals("PARENTSHORTNAME"))
                                {
                                    group.ParentShortName = field.GetFieldValue();
                                }
                                if (field.GetFieldName().Equals("DISPLAYNAMECN"))
                                {
                                    if (language.Equals("zh-CHS"))
                                    {
                                        group.DisplayName = field.GetFieldValue();
                                    }
                                }
                                if (field.GetFieldName().Equals("DISPLAYNAMEEN"))
                                {
                                    if (language.Equals("en"))
                                    {
                                        group.DisplayName = field.GetFieldValue();
                                    }
                                }
                            }

                            // Modules join the group whose short name matches their
                            // GroupShortName, and granted ones are counted into AccessModuleNum
                            // for InitGroupAccess.
                            foreach (Module module in this.m_ModuleDB.Module)
                            {
                                if (module.GroupShortName.Equals(group.ShortName))
                                {
                                    group.ModuleObject.Add(module);
                                    if (module.Access)//计算模块组内模块访问权，来确定组节点的访问权
                                    {
                                        group.AccessModuleNum++;
                                    }
                                    contains = true;
                                }
                            }
                            // list keeps only groups that own at least one module, as starting
                            // points for GroupStructureBuild; listAll keeps every group so that
                            // parents without modules can still be found.
                            if (contains)//此模块组至少关联一个模块
                            {
                                list.Add(group);
                            }
                            listAll.Add(group);
                            contains = false;
                        }
                        // Links each starting group to its parents, climbing until only parentless
                        // groups remain, and adds those roots to m_ModuleGroupDB. For example,
                        // with A as root, B under A and C under B owning modules, list holds C.
                        // The passes attach C to B, then B to A, and A ends up in m_ModuleGroupDB.
                        GroupStructureBuild(listAll, list);
                        //在更新buildgroup的时候不一定更新了allgroups
                        foreach (ModuleGroupPo group in list)
                        {
                            // The module-owning groups are added as well, so both the roots and
                            // every module-owning group can be found by short name in
                            // m_ModuleGroupDB.
                            if (!this.m_ModuleGroupDB.Contains(group))
                            {
                                this.m_ModuleGroupDB.Add(group);
                            }
                        }
                        // Group states are computed before any node is drawn, because InitTreeList
                        // turns State into the group's check value.
                        foreach (ModuleGroupPo group in this.m_ModuleGroupDB)
                        {
                            InitGroupAccess(group);
                        }
                    }
                    #endregion
                    // Only parentless groups start a tree; the other groups are drawn through
                    // their parents' ModuleGroupObjects.
                    foreach (ModuleGroupPo group in this.m_ModuleGroupDB)
                    {
                        if (String.IsNullOrEmpty(group.ParentShortName))
                        {
                            //根节点
                            this.InitTreeList(group, m_Root);
                            // Queued with BeginInvoke after the root's own InitTreeList call. The
                            // UI thread runs queued calls in posting order, so ExpandAll sees the
                            // nodes already added.
                            this.ExpandTreelist();
                        }
                    }
                }
                else if (msg.GetHeaderField("Code").GetFieldValue().Equals("4101"))
                {
                    MsgBox.WarnMsgBox("Warning!", "Module is null!", "该Location下的模块为空！");
                }
                else
                {
                    // Any other code from the module query is shown in an error box.
                    MsgBox.ErrorMsgBox(msg.GetHeaderField("Code").GetFieldValue());
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// 从子节点开始构造条件树。组具有树型结构时，最终形成一颗树型结构的模块树
        /// </summary>
        /// <param name="allGroup">存储所有的组</param>
        /// <param name="buildGroup">每次循环形成的新组</param>
        private void GroupStructureBuild(List<ModuleGroupPo> allGroup, List<ModuleGroupPo> buildGroup)
        {
            //此列表用于存储循环构造后剩下的组
            List<ModuleGroupPo> list = new List<ModuleGroupPo>();
            // Each pass keeps parentless groups as they are. Every other group is hung under its
            // parent from allGroup, and that parent is passed on in place of the child.
            foreach (ModuleGroupPo buildG in buildGroup)
            {
                //找到没有父节点的节点，但不一定是根节点，因为不确保每个组节点都关联一个模块
                if (String.IsNullOrEmpty(buildG.ParentShortName))
                {
                    list.Add(buildG);
                }
                else
                {
                    foreach (ModuleGroupPo group in allGroup)
                    {
                        // A group whose parent short name matches no loaded group is not passed
                        // on, so it is not reached from any root.
                        if (group.ShortName == buildG.ParentShortName)
                        {
                            // The Contains checks stop a child from being attached twice, and stop
                            // a parent from being listed twice when several children share it.
                            if (!group.ModuleGroupObjects.Contains(buildG))
                            {
                                group.ModuleGroupObjects.Add(buildG);
                                if (list.Contains(buildG))
                                {
                                    list.Remove(buildG);
                                }
                            }
                            //将父节点加入剩下的组
                            if (!list.Contains(group))
                            {
                                list.Add(group);
                            }
                        }
                    }
                }
            }
            //剩下的组中仍有非根节点时继续构造
            foreach (ModuleGroupPo group in list)
            {
                // While any group on the list still has a parent, another pass climbs one more
                // level. Each pass returns right after its recursive call, so only the final pass
                // reaches the root step below.
                if (!String.IsNullOrEmpty(group.ParentShortName))
                {
                    //继续循环
                    GroupStructureBuild(allGroup, list);
                    return;
                }
            }
            //最后一次循环后留下的节点，是根节点，此时，条件树形成
            foreach (ModuleGroupPo group in list)
            {
                // Only the final pass gets here, with a list of parentless groups, which become
                // the tree's roots.
                if (!this.m_ModuleGroupDB.Contains(group))
                    this.m_ModuleGroupDB.Add(group);
            }
        }

        /// <summary>
        /// 刷新treelist
        /// </summary>
        private void ExpandTreelist()
        {
            // Same marshalling pattern as the other UI wrappers: queued when called from another
            // thread, skipped if the control is gone, and otherwise expands every node.
            if (this.InvokeRequired)
            {
                DelegateProduct d = new DelegateProduct(ExpandTreelist);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(d);
                }
            }
            else
            {
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                this.m_treeList.ExpandAll();
            }
        }

        /// <summary>
        /// Parameterless callback used by ExpandTreelist and GetInitData to queue themselves on the
        /// UI thread.
        /// </summary>
        delegate void DelegateProduct();

        /// <summary>
        /// Works out State for a group and, depth first, for its subgroups: 0 unchecked, 1 checked,
        /// 2 mixed. AccessModuleNum counts granted modules, n counts checked subgroups and m counts
        /// mixed ones. For example, 2 granted out of 3 modules with no subgroups gives 2, and no
        /// modules with two checked subgroups gives 1.
        /// </summary>
        private void InitGroupAccess(ModuleGroupPo group)
        {
            if (group.ModuleObject.Count > 0)
            {
                // Modules alone: some but not all granted is mixed, none is unchecked, all is
                // checked. The subgroup rules below can override this.
                if (group.AccessModuleNum != 0 && group.AccessModuleNum < group.ModuleObject.Count)
                {
                    group.State = 2;//半选
                }
                else if (group.AccessModuleNum == 0)
                {
                    group.State = 0;//不选中
                }
                else if (group.AccessModuleNum == group.ModuleObject.Count)
                {
                    group.State = 1;//选中
                }
            }
            // Each subgroup's state is settled first and then tallied, so the parent's state
            // reflects its whole subtree.
            if (group.ModuleGroupObjects.Count > 0)
            {
                foreach (ModuleGroupPo g in group.ModuleGroupObjects)
                {
                    this.InitGroupAccess(g);
                    switch (g.State)
                    {
                        case 0:
                            break;
                        case 1:
                            group.n++;
                            break;
                        case 2:
                            group.m++;
                            break;
                    }
                }
                // All own modules granted gives checked only when every subgroup is checked too;
                // otherwise the group is mixed.
                if (group.ModuleObject.Count != 0 && group.AccessModuleNum == group.ModuleObject.Count)
                {
                    if (group.n != 0 && group.n == group.ModuleGroupObjects.Count)
                    {
                        group.State = 1;
                    }
                    else
                    {
                        group.State = 2;
                    }
                }
                else if (group.AccessModuleNum == 0 && group.n != 0 && group.n == group.ModuleGroupObjects.Count)
                {
                    //有子节点,且子节点是全部选中的状态
                    if (group.AccessModuleNum == group.ModuleObject.Count)
                    {
                        // Reached when no own module is granted yet every subgroup is checked.
                        // With no own modules the group is checked; otherwise it is mixed. For
                        // example, 0 of 1 modules granted with both subgroups checked gives 2.
                        group.State = 1;
                    }
                    else
                    {
                        group.State = 2;
                    }
                }
                else if (group.AccessModuleNum == 0 && group.m == 0)
                {
                    // No granted module and no mixed subgroup gives unchecked when no subgroup is
                    // checked either, and mixed when some are.
                    if (group.n == 0)
                    {
                        group.State = 0;
                    }
                    else
                    {
                        group.State = 2;
                    }
                }
                else
                {
                    // Every other combination, such as some own modules granted, is shown as
                    // mixed.
                    group.State = 2;
                }
            }
        }

        /// <summary>
        /// 刷新右置数据源
        /// </summary>
        private void RefreshModuleDataSource()
        {
            // Runs last in a module load: refreshes the actions grid and sets the full-access box
            // from _number.
            if (this.InvokeRequired)
            {
                DelegateObject d = new DelegateObject(RefreshModuleDataSource);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(d);
                }
            }
            else
            {
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                this.m_gridControl_ModulesAction.RefreshDataSource();

                // A _number of 0 unticks the box, a value equal to the module count ticks it, and
                // anything between grays it; with 10 modules and _number 4 it shows gray.
                // m_ISClickModule is false here, so the change does not trigger a mass update.
                if (_number == 0)
                {
                    this.m_checkEditModule.CheckState = CheckState.Unchecked;
                }
                else if (_number == this.m_ModuleDB.Module.Count)
                {
                    this.m_checkEditModule.CheckState = CheckState.Checked;
                }
                else
                {
                    this.m_checkEditModule.CheckState = CheckState.Indeterminate;
                }
            }

        }
        #region clear

        /// <summary>
        /// 清空数据
        /// </summary>
        private void Clear_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the form, then also disables and clears the group tab when that tab
                // exists.
                this.ClearValue();
                if (isOpenPage4)
                {
                    this.instrumentGroupUI.setBtEnable(false);
                    this.instrumentGroupUI.allClear();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void ClearValue()
        {
            // The actions grid may still be bound to a module's own list, so it is pointed back at
            // the empty shared list before the models are cleared.
            this.m_gridControl_ModulesAction.DataSource = m_ModuleActionDB;
            this.m_gridControl_ModulesAction.RefreshDataSource();
            this.m_labelVersion.Text = "";
            this.m_edtPropertiesN.EditValue = "";
            this.m_edtPropertiesSN.EditValue = "";
            this.m_chkSecurity.Checked = false;
            this.m_chkAdministrat.Checked = false;
            this.checkLock.Checked = false;
            this.m_productMenuComBox.EditValue = "";
            // Emptying the quick box makes the tab handlers skip loading until a new role is
            // chosen.
            this.m_xtrQuick.ShortName = "";
            this.m_xtrQuick.FullName = "";
            this.m_ATSUserDS.Clear();
            this.m_ModuleGroupDB.Clear();
            this.m_treeList.ClearNodes();
            this.m_ModuleActionDB.Clear();
            this.m_ModuleDB.Clear();
            this.m_gridControl_ATSUser.RefreshDataSource();
            this.m_gridControl_ModulesAction.RefreshDataSource();
            this.m_metActionState.EditValue = "";
            this.m_metPreCondition.EditValue = "";
            this.cbRoleType.EditValue = "";
            // A cleared form allows a role type to be chosen again; the type is locked once a role
            // with a type is loaded or saved.
            setRoleTypeEnable(true);
            this.m_checkEditModule.CheckState = CheckState.Unchecked;
            this.m_checkEditModulesAction.CheckState = CheckState.Unchecked;
            // _number must return to zero along with the module list, since GetModuleData only
            // adds to it.
            this._number = 0;
            this.m_dxError.ClearErrors();
            // Nothing on the properties toolbar is enabled until a lookup sets a new mask.
            this.m_xtrPropertiesTB.EnableItemValue = "00000";
            this.ModuleGroupSelectIndex = 0;
        }

        private void setRoleTypeEnable(bool flag)
        {
            // Uses the blocking Invoke, so the combo's state is set before the caller goes on; on
            // the UI thread it only sets Enabled.
            if (this.InvokeRequired)
            {
                SimpleBool b = new SimpleBool(setRoleTypeEnable);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke(b, new object[] { flag });
                }
            }
            else
            {
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                cbRoleType.Enabled = flag;
            }
        }
        #region 查询
        /// <summary>
        /// 角色信息控件根据编码获取属性信息。失去焦点
        /// </summary>
        private void EdtPropertiesSN_Leave(object sender, EventArgs e)
        {
            // Leaving the short-name box looks the role up at the selected location, with the text
            // trimmed; an empty box does nothing.
            if (!String.IsNullOrEmpty(this.m_edtPropertiesSN.Text))
            {
                SetValueToUI(Ats.Pingo.Utilites.UserManagement.RoleServer.SelectByShortName(new string[] { this.m_edtPropertiesSN.Text.Trim(), this.comboBoxEd_location.Text.Trim() }));
            }
        }
        /// <summary>
        /// 查询角色信息。（回车）
        /// </summary>
        private void m_edtPropertiesSN_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Enter triggers the same lookup as leaving the box.
            if (e.KeyChar == '\r')
            {
                // 按下的是Enter键
                if (!String.IsNullOrEmpty(this.m_edtPropertiesSN.Text))
                {
                    SetValueToUI(Ats.Pingo.Utilites.UserManagement.RoleServer.SelectByShortName(new string[] { this.m_edtPropertiesSN.Text.Trim(), this.comboBoxEd_location.Text.Trim() }));
                }
            }
            else
            {
                // A semicolon is marked handled, so it is not entered into the short name.
                if (e.KeyChar == ';')
                {
                    e.Handled = true;
                }
                // Every key other than Enter, the semicolon included, is also passed to this
                // control's base OnKeyPress.
                base.OnKeyPress(e);
            }
        }
        #endregion

        /// <summary>
        /// 为角色添加用户
        /// </summary>
        private void BarUpdate_SelectUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Focus moves to the toolbar first, so that a check-box edit still open in the grid is
            // left before the Key values are read.
            this.m_xtrSelectUserTB.Focus();
            // With no users loaded there is nothing to save.
            if (this.m_ATSUserDS.Count == 0) return;

            bool hasData = false;
            string userData = this.GetUserData(ref hasData);

            //判断是否有更改数据
            if (hasData)
            {
                //将用户分配给角色
                ATSFeedMessage msg = UserRoleServer.Insert(new string[]{userData
                   , this.comboBoxEd_location.Text.Trim()});
                // Any code other than "0000" is reported with the text about a user holding more
                // than one role, followed by the reply's Comment.
                if (msg.GetHeaderField("Code").GetFieldValue() != "0000")
                {
                    MsgBox.ErrorMsgBox(msg.GetHeaderField("Code").GetFieldValue(), "The user has more than one roles!\n<<Role:User>>=" + msg.GetHeaderField("Comment").GetFieldValue(), "该用户所对应的角色多于1个！\n《角色：用户》=" + msg.GetHeaderField("Comment").GetFieldValue());
                }
                else
                {
                    //重设OldKey
                    foreach (ATSUserRecord oneRecord in m_ATSUserDS)
                    {
                        // After a successful save, each record's current tick becomes its
                        // baseline, so the next save sends only later changes.
                        oneRecord.OldKey = oneRecord.Key;
                    }
                }
            }
        }

        /// <summary>
        /// 获取角色和用户的关联数据
        /// </summary>
        /// <returns></returns>
        private string GetUserData(ref bool hasData)
        {
            try
            {
                // Builds one USERROLE row per user whose tick differs from its loaded state, for
                // the role in the quick box. hasData becomes true once at least one row has been
                // written.
                string pMes = "<BODY>";
                foreach (ATSUserRecord oneRecord in m_ATSUserDS)
                {
                    if (oneRecord.OldKey == oneRecord.Key)
                    {
                        //没有要设置的记录
                    }
                    else
                    {
                        hasData = true;
                        pMes = pMes + "<USERROLE type=\"T\">";
                        pMes = pMes + "<ATSUSERSHORTNAME type=\"S\">" + oneRecord.ShortName + "</ATSUSERSHORTNAME>";
                        pMes = pMes + "<ROLESHORTNAME type=\"S\">" + m_xtrQuick.ShortName.Trim() + "</ROLESHORTNAME>";

                        //如果选择上
                        if (oneRecord.Key)
                        {
                            // A user newly ticked (Key true, OldKey false) gets INSERT; a user
                            // unticked after loading ticked (Key false, OldKey true) gets DELETE.
                            pMes = pMes + "<AUDITACTION type=\"S\">" + action_Insert + "</AUDITACTION>";
                        }
                        else
                        {
                            pMes = pMes + "<AUDITACTION type=\"S\">" + action_Delete + "</AUDITACTION>";
                        }

                        pMes = pMes + "</USERROLE>";
                    }
                }
                pMes = pMes + "</BODY>";

                return pMes;
            }
            catch (System.Exception ex)
            {
                // On any exception nothing is sent, because hasData is forced back to false.
                LogHelper.Error(ex);
                hasData = false;
                return string.Empty;
            }
        }

        /// <summary>
        /// 刷新UI数据
        /// </summary>
        private void RefreashATSUserDataSource()
        {
            // Repaints the users grid from m_ATSUserDS on the UI thread after a background load.
            if (this.InvokeRequired)
            {
                DelegateObject d = new DelegateObject(RefreashATSUserDataSource);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(d);
                }
            }
            else
            {
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                m_gridControl_ATSUser.RefreshDataSource();
            }
        }

        private delegate void DelegateObject();

        /// <summary>
        /// Fills m_ATSUserDS with the users that can be assigned and ticks those already holding
        /// the quick box's role. It runs on the loading thread, except when the location combo
        /// changes, where SetATSUserDataSource is called directly.
        /// </summary>
        private void GetATSUserDataTable()
        {
            try
            {
                ATSFeedMessage msg = null;

                // At the QUARIRO location, users come from the selected location; elsewhere all
                // users of the group are loaded.
                if (LocalParams.LOCATION_PARAM.CompareTo("QUARIRO") == 0)
                {
                    // At the QUARIRO login location the list follows the chosen location.
                    // Elsewhere the combo is read-only, and the full user list for the login
                    // user's group is loaded.
                    msg = ATSUserServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });
                }
                else
                {
                    //加载所有User
                    msg = ATSUserServer.SelectFullUserByGroup();
                }
                string xmlUser = msg.ToXML();
                //获取返回码，只有为0000时才返回记录
                string code = msg.GetHeaderField("Code").GetFieldValue();
                // Codes "0000" and "3101" are both accepted; with any other code the Comment is
                // logged and the list stays empty.
                if (code != "0000" && code != "3101")
                {
                    LogHelper.Info(msg.GetHeaderField("Comment").GetFieldValue());
                    return;
                }

                while (msg.NextComponent() != null)
                {
                    ATSUserRecord record = new ATSUserRecord();
                    // Key is the on-screen tick and OldKey the loaded state. Both start false and
                    // are always set together here, so a freshly loaded user never counts as
                    // changed.
                    record.Key = false;
                    record.OldKey = false;

                    //获取body下的字段
                    IField field = null;

                    while ((field = msg.Next()) != null)
                    {
                        if (this.IsDisposed || !this.Created)
                        {
                            return;
                        }
                        switch (field.GetFieldName())
                        {
                            case "SHORTNAME":
                                record.ShortName = field.GetFieldValue();
                                break;

                            case "NAME":
                                record.Name = field.GetFieldValue();
                                break;

                            case "LOGINNAME":
                                record.LoginName = field.GetFieldValue();
                                break;

                            case "ROLESHORTNAME":
                                // A user row whose own ROLESHORTNAME equals the selected role
                                // starts ticked.
                                if (this.m_xtrQuick != null && !this.m_xtrQuick.IsDisposed)
                                {
                                    if (field.GetFieldValue().Equals(this.m_xtrQuick.ShortName))
                                    {
                                        record.Key = true;
                                        record.OldKey = true;
                                    }
                                }
                                break;
                        }
                    }
                    // When the chosen location is the login location, the signed-in user is left
                    // out of the list and so cannot be assigned from here.
                    if (this.comboBoxEd_location.Text.Trim().Equals(LocalParams.LOCATION_PARAM))
                    {
                        //排除当前登录用户
                        if (!record.ShortName.Equals(LocalEnv.UserInfo.UserName))
                        {
                            this.m_ATSUserDS.Add(record);
                        }
                    }
                    else
                    {
                        this.m_ATSUserDS.Add(record);
                    }
                }

                // The user-role links at the location are read as well, ticking every listed user
                // linked to the selected role.
                msg = Ats.Pingo.Utilites.UserManagement.UserRoleServer.Select(new string[] { this.comboBoxEd_location.Text.Trim() });
                string xml1 = msg.ToXML();
                string code1 = msg.GetHeaderField("Code").GetFieldValue();

                if (code1 == "0000")
                {
                    string xml = msg.ToXML();
                    while (msg.NextComponent() != null)
                    {
                        IField field = null;
                        string rolename = "";
                        string userName = "";
                        if (this.IsDisposed || !this.Created)
                        {
                            return;
                        }
                        while ((field = msg.Next()) != null)
                        {
                            if (field.GetFieldName() == "ROLESHORTNAME")
                            {
                                rolename = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "ATSUSERSHORTNAME")
                            {
                                userName = field.GetFieldValue();
                            }

                        }
                        // Rows for other roles are skipped; a matching row ticks every list entry
                        // with that user short name.
                        if (rolename == this.m_xtrQuick.ShortName.Trim())
                        {
                            for (int i = 0; i < this.m_ATSUserDS.Count; i++)
                            {
                                if (this.m_ATSUserDS[i].ShortName == userName)
                                {
                                    this.m_ATSUserDS[i].Key = true;
                                    this.m_ATSUserDS[i].OldKey = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        #endregion

        #region 属性更新行为
        /// <summary>
        /// 删除角色
        /// </summary>
        private void BarDelete_Properties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Errors from earlier attempts are cleared before the required fields are checked
            // again.
            this.m_dxError.ClearErrors();
            if (CheckUIValue())
            {
                // The delete request carries the full properties XML and the location, and is sent
                // only when both short name and name are filled.
                ATSFeedMessage msg = Ats.Pingo.Utilites.UserManagement.RoleServer.Delete(new string[] { GetParams_Properties() ,this.comboBoxEd_location.Text.Trim()});
                string xml = msg.ToXML();
                // On success the form is reset through Clear_Click, which also clears the group
                // tab; a failed reply leaves the form unchanged and shows no message.
                if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
                {
                    //删除成功后清空页面信息
                    Clear_Click(sender, new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// 属性更新按钮
        /// </summary>
        private void BarUpdate_Properties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.m_xtrPropertiesTB.Focus();
            //检查标识符是否为空
            if (CheckUIValue())
            {
                // Sends the properties XML for the location; on "0000" the reply's AUDITVERSION
                // replaces the version label.
                ATSFeedMessage msg = Ats.Pingo.Utilites.UserManagement.RoleServer.Update(new string[] { GetParams_Properties(), this.comboBoxEd_location.Text.Trim() });
                //更新成功
                if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
                {
                    this.m_labelVersion.Text = "";
                    while (msg.NextComponent() != null)
                    {
                        //获取body下的字段
                        IField field = null;

                        while ((field = msg.Next()) != null)
                        {
                            if (field.GetFieldName() == "AUDITVERSION")
                            {
                                this.m_labelVersion.Text = field.GetFieldValue();
                            }
                        }
                    }

                    // Keeps the quick box's full name in step with the saved name, and a saved
                    // role type locks the type combo.
                    this.m_xtrQuick.FullName = this.m_edtPropertiesN.Text;
                    if (!string.IsNullOrEmpty(cbRoleType.Text.Trim()))
                    {
                        this.setRoleTypeEnable(false);
                    }
                }
            }
            else
            {
                // This error box appears only when the required fields are missing; a failed
                // update reply shows no message.
                MsgBox.ErrorMsgBox("Error", "Update error!", "更新错误！");
            }
            this.m_dxError.ClearErrors();

        }

        /// <summary>
        /// 属性插入按钮
        /// </summary>
        private void BarInsert_Properties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Insert follows the same validation and request shape as update, but calls
                // RoleServer.Insert.
                this.m_dxError.ClearErrors();
                this.m_xtrPropertiesTB.Focus();
                if (CheckUIValue())
                {
                    ATSFeedMessage msg = Ats.Pingo.Utilites.UserManagement.RoleServer.Insert(new string[] { GetParams_Properties(), this.comboBoxEd_location.Text.Trim() });
                    string xml = msg.ToXML();

                    //插入成功
                    if (msg.GetHeaderField("Code").GetFieldValue() == "0000")
                    {
                        this.m_labelVersion.Text = "";
                        while (msg.NextComponent() != null)
                        {
                            //获取body下的字段
                            IField field = null;
                            while ((field = msg.Next()) != null)
                            {
                                if (field.GetFieldName() == "AUDITVERSION")
                                {
                                    this.m_labelVersion.Text = field.GetFieldValue();
                                }
                            }
                        }

                        // The new role is copied into the quick box, which the tab handlers read.
                        // The buttons switch to update and delete because the role now exists.
                        this.m_xtrQuick.ShortName = this.m_edtPropertiesSN.Text;
                        this.m_xtrQuick.FullName = this.m_edtPropertiesN.Text;
                        this.m_xtrPropertiesTB.m_barInsert.Enabled = false;
                        this.m_xtrPropertiesTB.m_barDelete.Enabled = true;
                        this.m_xtrPropertiesTB.m_barUpdate.Enabled = true;
                        if (!string.IsNullOrEmpty(cbRoleType.Text.Trim()))
                        {
                            this.setRoleTypeEnable(false);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 检查必输项
        /// </summary>
        /// <returns></returns>
        private bool CheckUIValue()
        {
            // Short name is checked before name, and only the first missing one gets an error
            // marker. Both are tested untrimmed, so text of spaces alone passes.
            if (string.IsNullOrEmpty(this.m_edtPropertiesSN.Text))
            {
                this.m_dxError.SetError(this.m_edtPropertiesSN, "The value is null,Please input a Value!");
                return false;
            }
            if (string.IsNullOrEmpty(this.m_edtPropertiesN.Text))
            {
                this.m_dxError.SetError(this.m_edtPropertiesN, "The value is null,Please input a Value!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取掐上次交易码中的属性信息
        /// </summary>
        private string GetParams_Properties()
        {
            // Builds one ROLE element. Short name and name are trimmed and XML-escaped with
            // SecurityElement.Escape, and the three checkboxes become "1" or "0". The role type's
            // display text is turned into its internal value through roleTypeDic, or left empty
            // when no type is chosen.
            string param = "<ROLE type=\"T\">"
                         + "<SHORTNAME type=\"S\">" + System.Security.SecurityElement.Escape(this.m_edtPropertiesSN.Text.Trim()) + "</SHORTNAME>"
                         + "<NAME type=\"S\">" + System.Security.SecurityElement.Escape(this.m_edtPropertiesN.Text.Trim()) + "</NAME>"
                         + "<PRODUCTSHORTNAME type=\"S\">" + (string.IsNullOrEmpty(this.m_productMenuComBox.Text) ? "" : this.m_productMenuComBox.Text.Trim()) + "</PRODUCTSHORTNAME>"
                         + "<SECURITYENABLED type=\"S\">" + (this.m_chkSecurity.Checked ? "1" : "0") + "</SECURITYENABLED>"
                         + "<ISADMINISTRATOR type=\"S\">" + (this.m_chkAdministrat.Checked ? "1" : "0") + "</ISADMINISTRATOR>"
                         + "<ISLOCK type=\"S\">" + (this.checkLock.Checked ? "1" : "0") + "</ISLOCK>"
                         + "<TYPE type=\"S\">" + (string.IsNullOrEmpty(cbRoleType.Text.Trim()) ? "" : roleTypeDic.GetT1(cbRoleType.Text.Trim())) + "</TYPE>"
                         + "</ROLE>";
            return param;
        }

        /// <summary>
        /// 为控件设置值
        /// </summary>
        /// <param name="msg">BRIVALINMessage模型</param>
        private void SetValueToUI(ATSFeedMessage msg)
        {
            try
            {
                // The typed short name goes into the quick box before the reply is read, so even a
                // failed lookup leaves the quick box holding that text.
                this.m_xtrQuick.ShortName = this.m_edtPropertiesSN.Text;

                //获取返回码，只有为0000时才返回记录
                string code = msg.GetHeaderField("Code").GetFieldValue();
                // Each lookup starts with the group index reset and the role type cleared and
                // editable; a stored TYPE locks it again below.
                ModuleGroupSelectIndex = 0;
                this.cbRoleType.EditValue = "";
                setRoleTypeEnable(true);
                // Any code other than "0000" or "3101" writes the Comment to the console and
                // clears the role's fields and lists, leaving the toolbar mask as it was.
                if (code != "0000" && code != "3101")
                {//未找到任何数据
                    Console.WriteLine(msg.GetHeaderField("Comment").GetFieldValue());
                    this.m_labelVersion.Text = "";
                    this.m_edtPropertiesN.EditValue = "";
                    this.m_chkSecurity.Checked = false;
                    this.m_chkAdministrat.Checked = false;
                    this.checkLock.Checked = false;
                    this.m_xtrQuick.FullName = "";
                    this.m_ATSUserDS.Clear();
                    this.m_ModuleDB.Clear();
                    m_gridControl_ATSUser.RefreshDataSource();
                    this.m_gridControl_ModulesAction.RefreshDataSource();
                    this.m_metActionState.EditValue = "";
                    this.m_metPreCondition.EditValue = "";
                    return;
                }
                // "3101" clears the same fields except the name box, and also sets its own toolbar
                // mask.
                if (code == "3101")
                {
                    this.m_labelVersion.Text = "";
                    this.m_chkSecurity.Checked = false;
                    this.m_chkAdministrat.Checked = false;
                    this.checkLock.Checked = false;
                    this.m_xtrQuick.FullName = "";
                    this.m_ATSUserDS.Clear();
                    this.m_ModuleDB.Clear();
                    m_gridControl_ATSUser.RefreshDataSource();
                    this.m_gridControl_ModulesAction.RefreshDataSource();
                    this.m_metActionState.EditValue = "";
                    this.m_metPreCondition.EditValue = "";
                    m_xtrPropertiesTB.EnableItemValue = "10000";
                    return;
                }
                // A found role gets its own toolbar mask before the fields are filled.
                this.m_xtrPropertiesTB.EnableItemValue = "01100";
                string xml = msg.ToXML();
                while (msg.NextComponent() != null)
                {
                    //获取body下的字段
                    IField field = null;
                    // The loop stops once the control is disposed, since each field writes
                    // straight into its controls.
                    if (this.IsDisposed || !this.Created)
                    {
                        return;
                    }

                    while ((field = msg.Next()) != null)
                    {
                        switch (field.GetFieldName())
                        {
                            case "SHORTNAME":
                                // The reply's short name overwrites both the properties box and
                                // the quick box.
                                this.m_edtPropertiesSN.Text = field.GetFieldValue();
                                this.m_xtrQuick.ShortName = field.GetFieldValue();
                                break;

                            case "NAME":
                                this.m_edtPropertiesN.Text = field.GetFieldValue();
                                this.m_xtrQuick.FullName = field.GetFieldValue();
                                break;

                            case "SECURITYENABLED":
                                this.m_chkSecurity.Checked = field.GetFieldValue() == "1" ? true : false;
                                break;

                            case "ISADMINISTRATOR":
                                this.m_chkAdministrat.Checked = field.GetFieldValue() == "1" ? true : false;
                                break;

                            case "PRODUCTSHORTNAME":
                                this.m_productMenuComBox.EditValue = field.GetFieldValue();
                                break;

                            case "AUDITVERSION":
                                this.m_labelVersion.Text = field.GetFieldValue();
                                break;
                            case "ISLOCK":
                                this.checkLock.Checked = field.GetFieldValue() == "1" ? true : false;
                                // setLock runs as soon as the lock flag is read. It compares
                                // against the quick box short name, which was set at the top of
                                // this method.
                                setLock();
                                break;
                            case "TYPE":
                                //cbRoleType
                                if (!string.IsNullOrEmpty(field.GetFieldValue()))
                                {
                                    // A stored type is shown by its display name and the combo is
                                    // locked, so a role's type cannot be changed once it is set.
                                    this.cbRoleType.EditValue = roleTypeDic.GetT2(field.GetFieldValue());
                                    setRoleTypeEnable(false);
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 设置锁定状态
        /// </summary>
        private void setLock()
        {
            try
            {
                // Disables the properties and modules panels when the role shown is the signed-in
                // user's own role, is locked, and is viewed at the login location; any other case
                // enables them. With no user role name or no location, nothing is changed.
                string roleName = LocalEnv.UserInfo.RoleName;
                string loc = LocalParams.LOCATION_PARAM;
                if (!string.IsNullOrEmpty(roleName) && !string.IsNullOrEmpty(loc))
                {
                    if (roleName.Equals(this.m_xtrQuick.ShortName) && checkLock.Checked && loc.Equals(this.comboBoxEd_location.Text))
                    {
                        tableLayoutPanel2.Enabled = false;
                        tableLayoutPanel4.Enabled = false;
                    }
                    else
                    {
                        tableLayoutPanel2.Enabled = true;
                        tableLayoutPanel4.Enabled = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 角色标识符控件失去焦点时，“必输”验证
        /// </summary>
        private void EdtPropertiesSN_Validated(object sender, EventArgs e)
        {
            // Typing a short name clears the marker left by CheckUIValue; leaving the box empty
            // keeps the marker.
            if (!String.IsNullOrEmpty(this.m_edtPropertiesSN.Text))
            {
                this.m_dxError.SetError(this.m_edtPropertiesSN, "");
            }
        }

        /// <summary>
        /// 角色名称控件失去焦点时，“必输”验证
        /// </summary>
        private void EdtPropertiesN_Validated(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.m_edtPropertiesN.Text))
            {
                this.m_dxError.SetError(this.m_edtPropertiesN, "");
            }
        }
        #endregion
        #region 模块处理
        /// <summary>
        /// 模块操作权更新按钮
        /// </summary>
        private void BarUpdate_Modules_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Saves the module tree for the role as three XML bodies: granted modules, granted
                // actions of those modules, and action conditions. The wait cursor is shown while
                // the requests run.
                this.m_xtraModulesTB.Focus();
                this.Cursor = Cursors.WaitCursor;
                // With no modules loaded, the save is skipped and the cursor restored.
                if (!(this.m_ModuleDB.Module.Count > 0))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                //角色模块参数拼装
                string xmlRoleModule = "<BODY>";
                //角色模块操作权参数拼装
                string xmlRoleModuleAction = "<BODY>";
                //角色模块操作权条件参数拼装
                string xmlRoleModuleActionCondition = "<BODY>";
                foreach (Module module in m_ModuleDB.Module)
                {
                    // Ungranted modules, and all of their actions, are left out of all three
                    // bodies.
                    if (!module.Access)
                    {
                        continue;
                    }
                    string roleName = module.RoleName;
                    string moduleName = module.ShortName;
                    xmlRoleModule = xmlRoleModule + "<ROLEMODULES type=\"T\">";
                    xmlRoleModule = xmlRoleModule + "<ROLESHORTNAME type=\"S\">" + roleName + "</ROLESHORTNAME>";
                    xmlRoleModule = xmlRoleModule + "<MODULESSHORTNAME type=\"S\">" + moduleName + "</MODULESSHORTNAME>";
                    xmlRoleModule = xmlRoleModule + "</ROLEMODULES>";
                    foreach (ModuleAction ma in module.ModuleAction)
                    {
                        if (!ma.Access)
                        {
                            continue;
                        }
                        string maName = ma.ShortName;
                        xmlRoleModuleAction = xmlRoleModuleAction + "<ROLEMODULESACTIONS type=\"T\">";
                        xmlRoleModuleAction = xmlRoleModuleAction + "<ROLESHORTNAME type=\"S\">" + roleName + "</ROLESHORTNAME>";
                        xmlRoleModuleAction = xmlRoleModuleAction + "<MODULESSHORTNAME type=\"S\">" + moduleName + "</MODULESSHORTNAME>";
                        xmlRoleModuleAction = xmlRoleModuleAction + "<MODULESACTIONSHORTNAME type=\"S\">" + maName + "</MODULESACTIONSHORTNAME>";
                        xmlRoleModuleAction = xmlRoleModuleAction + "</ROLEMODULESACTIONS>";
                        string actionState = "";
                        string precondition = "";
                        // Empty states are skipped, and each remaining state ends with a newline,
                        // so states ["a", "b"] give "a\nb\n". Preconditions are joined the same
                        // way, but without the empty test.
                        foreach (string state in ma.ActionState)
                        {
                            if (!String.IsNullOrEmpty(state))
                            {
                                actionState = actionState + state + "\n";
                            }
                        }
                        foreach (string pre in ma.Condition)
                        {
                            precondition = precondition + pre + "\n";
                        }
                        // A condition row is written only when the action has a state or a
                        // precondition.
                        if (!String.IsNullOrEmpty(actionState) || !String.IsNullOrEmpty(precondition))
                        {
                            xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "<ROLEMODULESACTIONSCONDITION type=\"T\">";
                            xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "<ROLESHORTNAME type=\"S\">" + roleName + "</ROLESHORTNAME>";
                            xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "<MODULESSHORTNAME type=\"S\">" + moduleName + "</MODULESSHORTNAME>";
                            xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "<MODULESACTIONSHORTNAME type=\"S\">" + maName + "</MODULESACTIONSHORTNAME>";
                            // Both texts go inside CDATA, so their line breaks and markup
                            // characters are sent without escaping.
                            xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "<PRECONDITION type=\"S\"><![CDATA[" + (String.IsNullOrEmpty(precondition) ? "" : precondition) + "]]></PRECONDITION>";
                            xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "<ACTIONSTATE type=\"S\"><![CDATA[" + (String.IsNullOrEmpty(actionState) ? "" : actionState) + "]]></ACTIONSTATE>";
                            xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "</ROLEMODULESACTIONSCONDITION>";
                        }
                    }
                }
                xmlRoleModule = xmlRoleModule + "</BODY>";
                xmlRoleModuleAction = xmlRoleModuleAction + "</BODY>";
                xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "</BODY>";
                // An empty body is replaced by one row holding only the role short name, so each
                // request still names the role when nothing is granted.
                if (xmlRoleModule.Equals("<BODY></BODY>"))
                {
                    xmlRoleModule = "<BODY><ROLEMODULES type=\"T\"><ROLESHORTNAME type=\"S\">" + m_xtrQuick.ShortName + "</ROLESHORTNAME></ROLEMODULES></BODY>";
                }
                if (xmlRoleModuleAction.Equals("<BODY></BODY>"))
                {
                    xmlRoleModuleAction = "<BODY>";
                    xmlRoleModuleAction = xmlRoleModuleAction + "<ROLEMODULESACTIONS type=\"T\"><ROLESHORTNAME type=\"S\">" + m_xtrQuick.ShortName + "</ROLESHORTNAME></ROLEMODULESACTIONS>";
                    xmlRoleModuleAction = xmlRoleModuleAction + "</BODY>";
                }
                if (xmlRoleModuleActionCondition.Equals("<BODY></BODY>"))
                {
                    xmlRoleModuleActionCondition = "<BODY>";
                    xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "<ROLEMODULESACTIONSCONDITION type=\"T\"><ROLESHORTNAME type=\"S\">" + m_xtrQuick.ShortName + "</ROLESHORTNAME></ROLEMODULESACTIONSCONDITION>";
                    xmlRoleModuleActionCondition = xmlRoleModuleActionCondition + "</BODY>";
                }

                ATSFeedMessage msg = null;

                // The three inserts are chained. Actions are sent only after the module insert
                // returns "0000", and conditions only after the actions insert does; the first
                // failing code is shown and ends the chain.
                msg = RoleModulesServer.Insert(new string[] { xmlRoleModule, this.comboBoxEd_location.Text.Trim() });
                if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {//模块插入成功，进行其他相关数据的插入
                 //插入ROLEMODULESACTION表数据
                    msg = RoleModulesActionsServer.Insert(new string[] { xmlRoleModuleAction, this.comboBoxEd_location.Text.Trim() });
                    string xml = msg.ToXML();
                    if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                    {
                        //插入角色模块操作权条件表数据
                        msg = RoleModulesActionsConditionServer.Insert(new string[] { xmlRoleModuleActionCondition, this.comboBoxEd_location.Text.Trim() });
                        string xml1 = msg.ToXML();
                        if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                        {
                            //成功
                        }
                        else
                        {
                            //失败
                            MsgBox.ErrorMsgBox(msg.GetHeaderField("Code").GetFieldValue());
                        }
                    }
                    else
                    {
                        //失败
                        MsgBox.ErrorMsgBox(msg.GetHeaderField("Code").GetFieldValue());
                    }
                }
                else
                {
                    //失败
                    MsgBox.ErrorMsgBox(msg.GetHeaderField("Code").GetFieldValue());
                }
                // The cursor returns to default once the requests finish, whether the replies
                // succeeded or failed.
                this.Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 模块操作listview点击事件
        /// </summary>
        private void GridView_modulesAction_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                // Negative handles do not point at data rows, so nothing is shown for them.
                if (e.FocusedRowHandle < 0)
                {
                    return;
                }
                // The data-source index is stored because the grid's list is the selected module's
                // ModuleAction list, so the same index reaches that ModuleAction object; the memo
                // handlers use it too.
                this.ModuleActionsSelectIndex = view.GetDataSourceRowIndex(view.FocusedRowHandle);

                Module module = this.m_ModuleDB.GetModule(this.ModuleSelectIndex);
                if (module == null)
                {
                    return;
                }
                // Guards against the index falling outside the selected module's list, for example
                // when the grid shows the empty shared list.
                if (this.ModuleActionsSelectIndex < 0 || this.ModuleActionsSelectIndex >= module.ModuleAction.Count)
                {
                    return;
                }
                ModuleAction ma = module.ModuleAction[this.ModuleActionsSelectIndex];
                // An ungranted action shows empty memos instead of its conditions.
                if (!ma.Access)
                {
                    this.m_metPreCondition.EditValue = "";
                    this.m_metActionState.EditValue = "";
                    return;
                }
                if (ma != null)
                {
                    // Conditions and states are shown one entry per line.
                    this.m_metPreCondition.Lines = ma.Condition.ToArray();
                    this.m_metActionState.Lines = ma.ActionState.ToArray();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 模块操作列表访问权赋值
        /// </summary>
        private void GridView_modulesAction_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                // Runs while a cell is being edited, before the new Access value has reached
                // ma.Access. num therefore starts at +1 or -1 for the pending change, and the loop
                // then adds the actions already granted.
                this.m_checkEditModulesAction.CheckState = CheckState.Unchecked;
                int num = 0;//被选中的操作数
                if (e.RowHandle >= 0 && e.Column.FieldName == "Access")
                {
                    GridView view = sender as GridView;
                    Module module = this.m_ModuleDB.GetModule(this.ModuleSelectIndex);
                    if (module != null)
                    {
                        ModuleAction ma = module.ModuleAction[this.ModuleActionsSelectIndex];
                        if (ma != null)
                        {
                            // Ticking shows the action's stored conditions; unticking empties them
                            // in both the model and the memos.
                            if ((bool)e.Value)
                            {
                                num++;
                                this.m_metPreCondition.Lines = ma.Condition.ToArray();
                                this.m_metActionState.Lines = ma.ActionState.ToArray();
                            }
                            else
                            {
                                num--;
                                ma.Condition.Clear();
                                ma.ActionState.Clear();
                                this.m_metPreCondition.EditValue = "";
                                this.m_metActionState.EditValue = "";
                            }
                        }
                        foreach (ModuleAction action in module.ModuleAction)
                        {
                            if (action.Access)
                            {
                                num++;
                            }
                        }
                        // For 3 actions with 1 granted, ticking a second gives num 1 + 1 = 2,
                        // which is between 0 and 3, so the box turns gray.
                        if (num <= 0)
                        {
                            this.m_checkEditModulesAction.CheckState = CheckState.Unchecked;
                        }
                        else if (num >= module.ModuleAction.Count)
                        {
                            this.m_checkEditModulesAction.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            this.m_checkEditModulesAction.CheckState = CheckState.Indeterminate;
                        }
                        num = 0;//将被选中的操作数清空
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 全部访问权
        /// </summary>
        private void CheckEditModule_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                //只处理手动点击引起的状态改变
                if (!m_ISClickModule)
                {
                    return;
                }
                // The box is disabled while the whole tree and model are updated, and is
                // re-enabled at the end.
                this.m_checkEditModule.Enabled = false;
                // A click that lands on the grayed state is turned into unchecked, so a user click
                // ends either checked or unchecked.
                if (this.m_checkEditModule.CheckState == CheckState.Indeterminate)
                {
                    this.m_checkEditModule.Checked = false;
                }
                // Checked grants every node and every module, and unchecked removes them all. The
                // modules' actions keep their own flags.
                if (this.m_checkEditModule.CheckState == CheckState.Checked)
                {

                    foreach (TreeListNode n1 in this.m_treeList.Nodes)
                    {
                        this.SetNodeAccess(n1, true);
                    }
                    foreach (Module module in this.m_ModuleDB.Module)
                    {
                        module.Access = true;
                    }
                }
                else if (this.m_checkEditModule.CheckState == CheckState.Unchecked)
                {
                    foreach (TreeListNode n1 in this.m_treeList.Nodes)
                    {
                        this.SetNodeAccess(n1, false);
                    }
                    foreach (Module module in this.m_ModuleDB.Module)
                    {
                        module.Access = false;
                    }
                }
                // Cleared so that later CheckState changes made in code are ignored again.
                m_ISClickModule = false;

                this.m_checkEditModule.Enabled = true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 全部模块操作权
        /// </summary>
        private void CheckEditModulesAction_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_ISClickModuleAction)
                {
                    return;
                }
                this.m_checkEditModulesAction.Enabled = false;
                if (this.m_checkEditModulesAction.CheckState == CheckState.Indeterminate)
                {
                    this.m_checkEditModulesAction.Checked = false;
                }
                if (this.m_checkEditModulesAction.CheckState == CheckState.Checked)
                {
                    // Acts only on the module selected in the tree, through ModuleSelectIndex;
                    // unticking also empties every action's conditions and states.
                    Module module = m_ModuleDB.GetModule(this.ModuleSelectIndex);
                    if (module != null)
                    {
                        foreach (ModuleAction ma in module.ModuleAction)
                        {
                            ma.Access = true;
                        }
                    }
                }
                else if (this.m_checkEditModulesAction.CheckState == CheckState.Unchecked)
                {
                    Module module = m_ModuleDB.GetModule(this.ModuleSelectIndex);
                    if (module != null)
                    {
                        foreach (ModuleAction ma in module.ModuleAction)
                        {
                            ma.Access = false;
                            ma.ActionState.Clear();
                            ma.Condition.Clear();
                        }
                    }
                }
                // The actions grid shows these same objects, so a refresh is enough to display the
                // new ticks.
                this.m_gridControl_ModulesAction.RefreshDataSource();

                m_ISClickModuleAction = false;
                this.m_checkEditModulesAction.Enabled = true;
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }

        }


        /// <summary>
        /// full access
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkeditmodule_click(object sender, EventArgs e)
        {
            // Marks the next CheckStateChanged of the full-access box as user-driven.
            m_ISClickModule = true;
        }

        /// <summary>
        /// full access
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckEditModulesAction_Click(object sender, EventArgs e)
        {
            // Marks the next CheckStateChanged of the actions box as user-driven.
            m_ISClickModuleAction = true;
        }

        /// <summary>
        /// 模块条件文本框值改变
        /// </summary>
        private void m_metPreCondition_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.MemoEdit memo = sender as DevExpress.XtraEditors.MemoEdit;
                memo = sender as DevExpress.XtraEditors.MemoEdit;

                if (memo != null)
                {
                    ModuleAction ma = null;
                    // The target action is the one picked by the tree and actions-grid selections,
                    // reached through the two stored indexes.
                    Module module = this.m_ModuleDB.GetModule(this.ModuleSelectIndex);
                    if (module != null)
                    {
                        ma = module.GetModuleAction(this.ModuleActionsSelectIndex);
                    }
                    if (ma != null)
                    {
                        // The memo's whole text replaces the action's condition list as a single
                        // entry, and an ungranted action or an empty memo leaves the list empty.
                        // For example, three loaded conditions become one entry of three lines
                        // after any edit.
                        ma.Condition.Clear();
                        if (ma.Access)
                        {
                            if (!string.IsNullOrEmpty(memo.Text))
                            {
                                ma.Condition.Add(memo.Text);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 模块操作post文本框值改变
        /// </summary>
        private void m_metActionState_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.MemoEdit memo = null;
                memo = sender as DevExpress.XtraEditors.MemoEdit;

                if (memo != null)
                {
                    ModuleAction ma = null;
                    Module module = this.m_ModuleDB.GetModule(this.ModuleSelectIndex);
                    if (module != null)
                    {
                        ma = module.GetModuleAction(this.ModuleActionsSelectIndex);
                    }
                    if (ma != null)
                    {
                        // Same rule as the precondition memo, applied to the action's states.
                        ma.ActionState.Clear();
                        if (ma.Access)
                        {
                            if (!string.IsNullOrEmpty(memo.Text))
                            {
                                ma.ActionState.Add(memo.Text);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void m_edtPropertiesSN_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 模块组焦点改变处理
        /// </summary>
        private void m_treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // Focusing a node rebinds the actions grid and updates the actions box. Every
                // tagged branch first points the grid at the empty shared list, so no earlier
                // module's actions stay visible.
                this.m_checkEditModulesAction.CheckState = CheckState.Unchecked;
                int num = 0;//被选中的操作数
                // A missing node, or one without a tag, leaves the grid empty.
                if (e.Node == null || e.Node.Tag == null)
                {
                    this.m_gridControl_ModulesAction.DataSource = this.m_ModuleActionDB;
                    this.m_gridControl_ModulesAction.RefreshDataSource();
                    return;
                }
                if ((NodeTag)e.Node.Tag == NodeTag.Group)
                {
                    this.m_gridControl_ModulesAction.DataSource = this.m_ModuleActionDB;
                    this.m_gridControl_ModulesAction.RefreshDataSource();
                    this.ModuleActionsSelectIndex = -1;
                    this.m_metPreCondition.EditValue = "";
                    this.m_metActionState.EditValue = "";
                    for (int i = 0; i < this.m_ModuleGroupDB.Count; i++)
                    {
                        // Column 2 holds the group's ShortName as placed there by InitTreeList,
                        // and is matched against m_ModuleGroupDB to set ModuleGroupSelectIndex;
                        // the action selection is reset.
                        if (this.m_ModuleGroupDB[i].ShortName.Equals(e.Node.GetDisplayText(this.m_treeList.Columns[2])))
                        {
                            this.ModuleGroupSelectIndex = i;
                            break;
                        }
                    }
                }
                else if ((NodeTag)e.Node.Tag == NodeTag.Module)
                {
                    this.m_gridControl_ModulesAction.DataSource = this.m_ModuleActionDB;
                    this.m_gridControl_ModulesAction.RefreshDataSource();
                    // The module is found by the ShortName in column 2; without a match,
                    // ModuleSelectIndex keeps its previous value.
                    for (int i = 0; i < this.m_ModuleDB.Module.Count; i++)
                    {
                        if (this.m_ModuleDB.Module[i].ShortName.Equals(e.Node.GetDisplayText(this.m_treeList.Columns[2])))
                        {
                            this.ModuleSelectIndex = i;
                            break;
                        }
                    }
                    if (ModuleSelectIndex < 0)
                    {
                        return;
                    }
                    Module module = this.m_ModuleDB.Module[this.ModuleSelectIndex];
                    // An ungranted module keeps the empty action list and empty memos, so its
                    // actions cannot be edited until the module is ticked.
                    if (!module.Access)
                    {
                        this.m_metPreCondition.EditValue = "";
                        this.m_metActionState.EditValue = "";
                        return;
                    }
                    if (module != null)
                    {
                        // The grid is bound to the module's own list, so edits in the grid change
                        // the ModuleAction objects directly.
                        this.m_gridControl_ModulesAction.DataSource = module.ModuleAction;
                        this.m_gridControl_ModulesAction.RefreshDataSource();
                        if (!(module.ModuleAction.Count > 0))
                        {
                            this.m_metPreCondition.EditValue = "";
                            this.m_metActionState.EditValue = "";
                        }
                        foreach (ModuleAction ma in module.ModuleAction)
                        {
                            if (ma.Access)
                            {
                                num++;
                            }
                        }
                        // All actions granted ticks the actions box, some grays it, and none
                        // clears it; 2 of 5 gives gray.
                        if (num != 0 && num == module.ModuleAction.Count)
                        {
                            this.m_checkEditModulesAction.CheckState = CheckState.Checked;
                        }
                        else if (num != 0 && num < module.ModuleAction.Count)
                        {
                            this.m_checkEditModulesAction.CheckState = CheckState.Indeterminate;
                        }
                        else
                        {
                            this.m_checkEditModulesAction.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 模块组列表值改变
        /// </summary>
        private void m_treeList_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                // Fires while a tree check box is being changed. For a module node it sets the
                // node and the module's Access, adjusts _number and updates the node's ancestors.
                if (e.Node != null && (NodeTag)e.Node.Tag == NodeTag.Module)
                {
                    //判断列表值改变的列是否在访问权上
                    if (e.Column.FieldName.Equals("Access"))
                    {
                        this.m_gridControl_ModulesAction.DataSource = m_ModuleActionDB;
                        // Relies on m_treeList_FocusedNodeChanged having set ModuleSelectIndex for
                        // the node being edited.
                        Module module = this.m_ModuleDB.Module[this.ModuleSelectIndex];
                        if (module != null)
                        {
                            //如果访问权基本属性改变，则将相应的操作权也进行改变
                            if ((bool)e.Value)
                            {
                                // Granting binds the actions grid to the module's actions, so they
                                // can be ticked straight away.
                                e.Node.SetValue(this.m_treeList.Columns[1], true);
                                this.m_gridControl_ModulesAction.DataSource = module.ModuleAction;
                                module.Access = true;
                                _number = _number + 1;
                                if (e.Node.ParentNode != null)
                                {
                                    this.SetParentAccess(e.Node.ParentNode, true);
                                }
                            }
                            else
                            {
                                // Removing access also removes every action's access, so no action
                                // stays granted under an ungranted module.
                                module.Access = false;
                                _number = _number - 1;
                                e.Node.SetValue(m_treeList.Columns[1], false);
                                //取消模块访问权时，同时取消其全部操作权
                                foreach (ModuleAction ma in module.ModuleAction)
                                {
                                    ma.Access = false;
                                }
                                if (e.Node.ParentNode != null)
                                {
                                    SetParentAccess(e.Node.ParentNode, false);
                                }
                            }
                        }
                        this.m_gridControl_ModulesAction.RefreshDataSource();
                    }
                }
                if (e.Node != null && (NodeTag)e.Node.Tag == NodeTag.Group)
                {
                    if (e.Column.FieldName.Equals("Access"))
                    {
                        this.m_checkEditModule.CheckState = CheckState.Unchecked;
                        // Uses the group found by m_treeList_FocusedNodeChanged. The edit spreads
                        // down the tree nodes with SetNodeAccess, down the model with
                        // SetGroupAccess, and up through SetParentAccess.
                        ModuleGroupPo group = this.m_ModuleGroupDB[this.ModuleGroupSelectIndex];
                        if ((bool)e.Value)
                        {
                            e.Node.SetValue(this.m_treeList.Columns[1], true);
                            //递归设置子节点状态
                            foreach (TreeListNode node in e.Node.Nodes)
                            {
                                this.SetNodeAccess(node, true);
                                _number++;
                            }
                            if (group.ModuleObject.Count > 0)
                            {
                                foreach (Module module1 in group.ModuleObject)
                                {
                                    module1.Access = true;
                                }
                            }
                            if (group.ModuleGroupObjects.Count > 0)
                            {
                                foreach (ModuleGroupPo group1 in group.ModuleGroupObjects)
                                {
                                    this.SetGroupAccess(group1, true);
                                }
                            }
                            if (e.Node.ParentNode != null)
                            {
                                this.SetParentAccess(e.Node.ParentNode, true);
                            }
                        }
                        else
                        {
                            e.Node.SetValue(this.m_treeList.Columns[1], false);
                            foreach (TreeListNode node in e.Node.Nodes)
                            {
                                _number--;
                                this.SetNodeAccess(node, false);
                            }
                            if (group.ModuleObject.Count > 0)
                            {
                                foreach (Module module1 in group.ModuleObject)
                                {
                                    module1.Access = false;
                                }
                            }
                            if (group.ModuleGroupObjects.Count > 0)
                            {
                                foreach (ModuleGroupPo group1 in group.ModuleGroupObjects)
                                {
                                    SetGroupAccess(group1, false);
                                }
                            }
                            if (e.Node.ParentNode != null)
                            {
                                this.SetParentAccess(e.Node.ParentNode, false);
                            }
                        }
                    }
                }
                // The full-access box is recalculated from _number after every tree edit: 0 clears
                // it, a value equal to the module count ticks it, and anything else grays it.
                if (_number == 0)
                {
                    this.m_checkEditModule.CheckState = CheckState.Unchecked;
                }
                else if (_number == this.m_ModuleDB.Module.Count)
                {
                    this.m_checkEditModule.CheckState = CheckState.Checked;
                }
                else
                {
                    this.m_checkEditModule.CheckState = CheckState.Indeterminate;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// 设置节点及父节点全选，全不选状态（递归）
        /// </summary>
        private void SetParentAccess(TreeListNode node, bool flag)
        {
            try
            {
                // Recomputes one ancestor from its children, then moves up to that ancestor's
                // parent. When granting, the node is checked only if every child is checked, and
                // grayed otherwise; for 3 children with 1 checked it turns gray. When removing,
                // any checked or gray child keeps it gray, and otherwise it is cleared.
                int n = 0;//用来记录兄弟节点选中的个数
                if (flag)
                {
                    foreach (TreeListNode node1 in node.Nodes)
                    {
                        if (node1.GetValue(m_treeList.Columns[1]).Equals(true))
                        {
                            n++;
                        }
                    }
                    //先设置父节点半选状态
                    foreach (TreeListNode node1 in node.Nodes)
                    {
                        if (node1.GetValue(m_treeList.Columns[1]).Equals(false) || node1.GetValue(m_treeList.Columns[1]).Equals(CheckState.Indeterminate))
                        {
                            node.SetValue(m_treeList.Columns[1], CheckState.Indeterminate);
                        }
                    }
                    if (n != 0 && n == node.Nodes.Count)
                    {
                        node.SetValue(m_treeList.Columns[1], true);
                    }
                    else
                    {
                        node.SetValue(m_treeList.Columns[1], CheckState.Indeterminate);
                    }
                    // The recursion stops at a top-level node.
                    if (node.ParentNode != null && (!(node.ParentNode.Nodes.Count < 1)))
                    {
                        SetParentAccess(node.ParentNode, flag);
                    }
                }
                else
                {
                    // n restarts at zero for this branch.
                    n = 0;//赋值为0，否则一直叠加
                    foreach (TreeListNode node1 in node.Nodes)
                    {
                        if (node1.GetValue(m_treeList.Columns[1]).Equals(true) || node1.GetValue(m_treeList.Columns[1]).Equals(CheckState.Indeterminate))
                        {
                            n++;
                        }
                    }
                    if (n != 0 && !(n > node.Nodes.Count))
                    {
                        node.SetValue(m_treeList.Columns[1], CheckState.Indeterminate);
                    }
                    else
                    {
                        node.SetValue(m_treeList.Columns[1], false);
                    }
                    if (node.ParentNode != null)
                        SetParentAccess(node.ParentNode, flag);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 设置模块组全选，全不选状态（递归）
        /// </summary>
        /// <param name="group">组信息</param>
        /// <param name="flag">选中状态</param>
        private void SetGroupAccess(ModuleGroupPo group, bool flag)
        {
            // Model counterpart of SetNodeAccess: sets the flag on the group, on all its modules
            // and, recursively, on every subgroup.
            group.Access = flag;
            if (group.ModuleObject.Count > 0)
            {
                foreach (Module module in group.ModuleObject)
                {
                    module.Access = flag;
                }
            }
            if (group.ModuleGroupObjects.Count > 0)
            {
                foreach (ModuleGroupPo group1 in group.ModuleGroupObjects)
                {
                    this.SetGroupAccess(group1, flag);
                }
            }
        }

        /// <summary>
        /// 递归设置treenode state
        /// </summary>
        private void SetNodeAccess(TreeListNode node, bool flag)
        {
            // Sets the Access column on the node and, recursively, on every descendant.
            if (node.Nodes.Count <= 0)
            {
                node.SetValue(this.m_treeList.Columns[1], flag);
            }
            else
            {
                node.SetValue(this.m_treeList.Columns[1], flag);
                foreach (TreeListNode node1 in node.Nodes)
                {
                    node1.SetValue(this.m_treeList.Columns[1], flag);
                    this.SetNodeAccess(node1, flag);
                }
            }
        }
        #endregion
        /// <summary>
        /// 地点组合框值变更监听事件
        /// </summary>
        private void comboBoxEd_location_SelectedValueChanged(object sender, EventArgs e)
        {
            // A new location invalidates everything shown, so the form is cleared, the product
            // menu is reloaded for that location, and the users list is refilled synchronously on
            // the UI thread.
            this.ClearValue();
            this.InitProductMenu();
            this.SetATSUserDataSource();
        }

        /// <summary>
        /// 初始化产品交易项列表
        /// </summary>
        private void InitProductMenu()
        {
            // Two-step lookup: the location gives its product short name, and that product's menu
            // entries fill the product menu combo.
            string pShortName = "";
            //获取产品名，并根据产品名获取产品交易项列表
            this.m_productMenuComBox.Properties.Items.Clear();
            Ats.Message.ATSFeedMessage msg = Ats.Pingo.Utilites.UserManagement.LocationServer.SelectByShortName(new string[] { this.comboBoxEd_location.Text.Trim() });
            string xml = msg.ToXML();
            if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                while (msg.NextComponent() != null)
                {
                    //获取body下的字段
                    IField field = null;
                    while ((field = msg.Next()) != null)
                    {
                        switch (field.GetFieldName())
                        {
                            case "PRODUCTSHORTNAME"://产品缩写名
                                pShortName = field.GetFieldValue();
                                break;
                        }
                    }
                }
            }
            else
            {
                // If the location lookup fails, the combo stays empty.
                return;
            }
            msg = Ats.Pingo.DataManager.StaticData.Product.ProductMenuServer.SelectByProductShortName(new string[] { pShortName });
            if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                while (msg.NextComponent() != null)
                {
                    //获取body下的字段
                    IField field = null;
                    while ((field = msg.Next()) != null)
                    {
                        switch (field.GetFieldName())
                        {
                            case "SHORTNAME": //交易项缩写名
                                this.m_productMenuComBox.Properties.Items.Add(field.GetFieldValue());
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化地点组合框
        /// </summary>
        private void InitLocation()
        {
            // Adds each location short name to the location combo; a failed reply leaves the combo
            // as it was.
            Ats.Message.ATSFeedMessage msg = Ats.Pingo.Utilites.UserManagement.LocationServer.Select();
            string xml = msg.ToXML();
            if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                while (msg.NextComponent() != null)
                {
                    //获取body下的字段
                    IField field = null;
                    while ((field = msg.Next()) != null)
                    {
                        switch (field.GetFieldName())
                        {
                            case "SHORTNAME": // 地点缩写名
                                this.comboBoxEd_location.Properties.Items.Add(field.GetFieldValue());
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }

        private void GetInitData()
        {
            // Runs its work on the UI thread through BeginInvoke; the thread started in
            // RoleGUI_Load only hands this call over.
            if (this.InvokeRequired)
            {
                DelegateProduct d = new DelegateProduct(GetInitData);
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(d);
                }
            }
            else
            {
                if (this.IsDisposed || !this.Created)
                {
                    return;
                }
                // Fills the product menu, the location list and the role types, in that order.
                this.InitProductMenu();
                this.InitLocation();
                this.InitRoleType();
            }
        }
        private void InitRoleType()
        {
            // Role types come from the choice list named "RoleType". A failed reply, a null list
            // or an exception leaves only the blank entry.
            List<Adbchoicesvalues> adbChoicesList = new List<Adbchoicesvalues>();
            try
            {
                AtsMsg<List<Adbchoicesvalues>> answerMessage = iYmAdbchoicesvaluesDALServer.SelectAdbvaluesByParam("RoleType");
                if (Brivalin.Common.WebServicesHelper.CheckResult(answerMessage.Header, false))
                {
                    adbChoicesList = answerMessage.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (adbChoicesList == null)
            {
                adbChoicesList = new List<Adbchoicesvalues>();
            }
            cbRoleType.Properties.Items.Clear();
            // The blank first entry lets a role be saved without a type; GetParams_Properties
            // writes an empty TYPE for it.
            cbRoleType.Properties.Items.Add("");
            foreach (Adbchoicesvalues v in adbChoicesList)
            {
                cbRoleType.Properties.Items.Add(v.Itemdisplayname);
                // Display names go into the combo, and each is paired with its internal value for
                // saving and loading.
                roleTypeDic.Add(v.Internalvalue, v.Itemdisplayname);
            }
        }
        /// <summary>
        /// 锁定
        /// </summary>
        private void checkLock_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluates the panel lock whenever the box changes, including when SetValueToUI
            // sets it from a reply.
            setLock();
        }

        private delegate void DelegateTreeList(TreeListNode node);

        /// <summary>
        /// Callback shape used by InitTreeList to queue itself with its group and parent node.
        /// </summary>
        private delegate void DelegateTreeNode(ModuleGroupPo group, TreeListNode node);

        /// <summary>
        /// 树节点类型
        /// </summary>
        private enum NodeTag : int
        {
            /// <summary>
            /// Stored in each tree node's Tag by InitTreeList to tell group nodes apart from module
            /// nodes.
            /// </summary>
            Group = 0,
            Module = 1,
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Holds designer components such as the image list and the error provider, which Dispose
        /// releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom m_xtrQuick;
        private DevExpress.XtraTab.XtraTabControl m_xtrTable;
        private DevExpress.XtraTab.XtraTabPage m_page1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar m_xtrPropertiesTB;
        private DevExpress.XtraTab.XtraTabPage m_page2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit m_edtPropertiesSN;
        private DevExpress.XtraEditors.CheckEdit m_chkSecurity;
        private DevExpress.XtraEditors.CheckEdit m_chkAdministrat;
        private DevExpress.XtraEditors.TextEdit m_edtPropertiesN;
        private DevExpress.XtraTab.XtraTabPage m_page3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar m_xtrSelectUserTB;
        private DevExpress.XtraGrid.GridControl m_gridControl_ATSUser;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_ATSUser;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colLoginName;
        private DevExpress.XtraGrid.Columns.GridColumn colAssign;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar m_xtraModulesTB;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_dxError;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraGrid.GridControl m_gridControl_ModulesAction;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridView_modulesAction;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton m_Clear;
        private DevExpress.XtraEditors.MemoEdit m_metPreCondition;
        private DevExpress.XtraEditors.MemoEdit m_metActionState;
        private DevExpress.XtraGrid.Columns.GridColumn colMActionSN;
        private DevExpress.XtraGrid.Columns.GridColumn colMAName;
        private DevExpress.XtraGrid.Columns.GridColumn colMAAccess;
        private DevExpress.XtraEditors.CheckEdit m_checkEditModule;
        private DevExpress.XtraEditors.CheckEdit m_checkEditModulesAction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl m_labelVersion;
        private DevExpress.XtraTreeList.TreeList m_treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Brivalin.Quariro.Utils.UI.Inputbox.CommonBoxEx m_productMenuComBox;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEd_location;
        private DevExpress.XtraEditors.CheckEdit checkLock;
        private DevExpress.XtraTab.XtraTabPage m_page4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbRoleType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then lets the base class release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Several values set here are relied on by the code
        /// above: the tree and actions grid check columns use field name "Access", the users grid's
        /// assign column is bound to Key, and the quick box's UserControlId "RoleDateSource" is the
        /// id the listener callbacks test for.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_xtrTable = new DevExpress.XtraTab.XtraTabControl();
            this.m_page1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_xtrPropertiesTB = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.m_edtPropertiesSN = new DevExpress.XtraEditors.TextEdit();
            this.m_edtPropertiesN = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.m_labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.m_chkAdministrat = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.m_productMenuComBox = new Brivalin.Quariro.Utils.UI.Inputbox.CommonBoxEx();
            this.m_chkSecurity = new DevExpress.XtraEditors.CheckEdit();
            this.checkLock = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbRoleType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_page2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_xtrSelectUserTB = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.m_gridControl_ATSUser = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_ATSUser = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_page3 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.m_xtraModulesTB = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.m_treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_checkEditModule = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.m_checkEditModulesAction = new DevExpress.XtraEditors.CheckEdit();
            this.m_gridControl_ModulesAction = new DevExpress.XtraGrid.GridControl();
            this.m_gridView_modulesAction = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMActionSN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMAAccess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.m_metPreCondition = new DevExpress.XtraEditors.MemoEdit();
            this.m_metActionState = new DevExpress.XtraEditors.MemoEdit();
            this.m_page4 = new DevExpress.XtraTab.XtraTabPage();
            this.m_Clear = new DevExpress.XtraEditors.SimpleButton();
            this.m_xtrQuick = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.comboBoxEd_location = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_dxError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_xtrTable)).BeginInit();
            this.m_xtrTable.SuspendLayout();
            this.m_page1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtPropertiesSN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtPropertiesN.Properties)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAdministrat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_productMenuComBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkSecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRoleType.Properties)).BeginInit();
            this.m_page2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl_ATSUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ATSUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.m_page3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEditModule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEditModulesAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl_ModulesAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_modulesAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_metPreCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_metActionState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEd_location.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.m_xtrTable, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_Clear, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_xtrQuick, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEd_location, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // m_xtrTable
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.m_xtrTable, 3);
            resources.ApplyResources(this.m_xtrTable, "m_xtrTable");
            this.m_xtrTable.Name = "m_xtrTable";
            this.m_xtrTable.SelectedTabPage = this.m_page1;
            this.m_xtrTable.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_page1,
            this.m_page2,
            this.m_page3,
            this.m_page4});
            this.m_xtrTable.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XtrTable_SelectedPageChanged);
            // 
            // m_page1
            // 
            this.m_page1.Controls.Add(this.tableLayoutPanel2);
            this.m_page1.Name = "m_page1";
            resources.ApplyResources(this.m_page1, "m_page1");
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.m_xtrPropertiesTB, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.m_edtPropertiesSN, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.m_edtPropertiesN, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel12, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_chkAdministrat, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.m_productMenuComBox, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.m_chkSecurity, 2, 9);
            this.tableLayoutPanel2.Controls.Add(this.checkLock, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.cbRoleType, 1, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_xtrPropertiesTB
            // 
            resources.ApplyResources(this.m_xtrPropertiesTB, "m_xtrPropertiesTB");
            this.tableLayoutPanel2.SetColumnSpan(this.m_xtrPropertiesTB, 5);
            this.m_xtrPropertiesTB.EnableItemValue = "111100";
            this.m_xtrPropertiesTB.Name = "m_xtrPropertiesTB";
            this.m_xtrPropertiesTB.ShowItemValue = "111000";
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
            // m_edtPropertiesSN
            // 
            resources.ApplyResources(this.m_edtPropertiesSN, "m_edtPropertiesSN");
            this.m_edtPropertiesSN.Name = "m_edtPropertiesSN";
            this.m_edtPropertiesSN.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_edtPropertiesSN.Properties.Appearance.Font")));
            this.m_edtPropertiesSN.Properties.Appearance.Options.UseFont = true;
            this.m_edtPropertiesSN.TextChanged += new System.EventHandler(this.m_edtPropertiesSN_TextChanged);
            this.m_edtPropertiesSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_edtPropertiesSN_KeyPress_1);
            this.m_edtPropertiesSN.Leave += new System.EventHandler(this.EdtPropertiesSN_Leave);
            this.m_edtPropertiesSN.Validated += new System.EventHandler(this.EdtPropertiesSN_Validated);
            // 
            // m_edtPropertiesN
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.m_edtPropertiesN, 2);
            resources.ApplyResources(this.m_edtPropertiesN, "m_edtPropertiesN");
            this.m_edtPropertiesN.Name = "m_edtPropertiesN";
            this.m_edtPropertiesN.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_edtPropertiesN.Properties.Appearance.Font")));
            this.m_edtPropertiesN.Properties.Appearance.Options.UseFont = true;
            this.m_edtPropertiesN.Validated += new System.EventHandler(this.EdtPropertiesN_Validated);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.labelControl5, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.m_labelVersion, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl5.Appearance.Options.UseBackColor = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // m_labelVersion
            // 
            resources.ApplyResources(this.m_labelVersion, "m_labelVersion");
            this.m_labelVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVersion.Appearance.Options.UseBackColor = true;
            this.m_labelVersion.Name = "m_labelVersion";
            // 
            // m_chkAdministrat
            // 
            resources.ApplyResources(this.m_chkAdministrat, "m_chkAdministrat");
            this.m_chkAdministrat.Name = "m_chkAdministrat";
            this.m_chkAdministrat.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.m_chkAdministrat.Properties.Appearance.Options.UseForeColor = true;
            this.m_chkAdministrat.Properties.Caption = resources.GetString("m_chkAdministrat.Properties.Caption");
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // m_productMenuComBox
            // 
            this.m_productMenuComBox.ADBChoiceName = null;
            this.m_productMenuComBox.DataSourceStyle = default(Brivalin.Quariro.Utils.UI.Inputbox.DataSourceStyleEnum);
            resources.ApplyResources(this.m_productMenuComBox, "m_productMenuComBox");
            this.m_productMenuComBox.Name = "m_productMenuComBox";
            this.m_productMenuComBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_productMenuComBox.Properties.Appearance.Font")));
            this.m_productMenuComBox.Properties.Appearance.Options.UseFont = true;
            this.m_productMenuComBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_productMenuComBox.Properties.Buttons"))))});
            this.m_productMenuComBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_productMenuComBox.ValueMember = "Name";
            this.m_productMenuComBox.ViewMember = null;
            this.m_productMenuComBox.ViewMemberCN = "ViewNameCN";
            this.m_productMenuComBox.ViewMemberDefault = "ViewName";
            // 
            // m_chkSecurity
            // 
            resources.ApplyResources(this.m_chkSecurity, "m_chkSecurity");
            this.m_chkSecurity.Name = "m_chkSecurity";
            this.m_chkSecurity.Properties.Caption = resources.GetString("m_chkSecurity.Properties.Caption");
            // 
            // checkLock
            // 
            resources.ApplyResources(this.checkLock, "checkLock");
            this.checkLock.Name = "checkLock";
            this.checkLock.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.checkLock.Properties.Appearance.Options.UseForeColor = true;
            this.checkLock.Properties.Caption = resources.GetString("checkLock.Properties.Caption");
            this.checkLock.CheckedChanged += new System.EventHandler(this.checkLock_CheckedChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // cbRoleType
            // 
            resources.ApplyResources(this.cbRoleType, "cbRoleType");
            this.cbRoleType.Name = "cbRoleType";
            this.cbRoleType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbRoleType.Properties.Appearance.Font")));
            this.cbRoleType.Properties.Appearance.Options.UseFont = true;
            this.cbRoleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbRoleType.Properties.Buttons"))))});
            this.cbRoleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // m_page2
            // 
            this.m_page2.Controls.Add(this.tableLayoutPanel3);
            this.m_page2.Name = "m_page2";
            resources.ApplyResources(this.m_page2, "m_page2");
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.m_xtrSelectUserTB, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_gridControl_ATSUser, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // m_xtrSelectUserTB
            // 
            resources.ApplyResources(this.m_xtrSelectUserTB, "m_xtrSelectUserTB");
            this.m_xtrSelectUserTB.EnableItemValue = "111100";
            this.m_xtrSelectUserTB.Name = "m_xtrSelectUserTB";
            this.m_xtrSelectUserTB.ShowItemValue = "111000";
            // 
            // m_gridControl_ATSUser
            // 
            resources.ApplyResources(this.m_gridControl_ATSUser, "m_gridControl_ATSUser");
            this.m_gridControl_ATSUser.MainView = this.m_gridView_ATSUser;
            this.m_gridControl_ATSUser.Name = "m_gridControl_ATSUser";
            this.m_gridControl_ATSUser.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.m_gridControl_ATSUser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_ATSUser});
            // 
            // m_gridView_ATSUser
            // 
            this.m_gridView_ATSUser.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShortName,
            this.colName,
            this.colLoginName,
            this.colAssign});
            this.m_gridView_ATSUser.GridControl = this.m_gridControl_ATSUser;
            this.m_gridView_ATSUser.Name = "m_gridView_ATSUser";
            this.m_gridView_ATSUser.OptionsView.ShowGroupPanel = false;
            // 
            // colShortName
            // 
            resources.ApplyResources(this.colShortName, "colShortName");
            this.colShortName.FieldName = "ShortName";
            this.colShortName.Name = "colShortName";
            this.colShortName.OptionsColumn.AllowEdit = false;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            // 
            // colLoginName
            // 
            resources.ApplyResources(this.colLoginName, "colLoginName");
            this.colLoginName.FieldName = "LoginName";
            this.colLoginName.Name = "colLoginName";
            this.colLoginName.OptionsColumn.AllowEdit = false;
            // 
            // colAssign
            // 
            resources.ApplyResources(this.colAssign, "colAssign");
            this.colAssign.FieldName = "Key";
            this.colAssign.Name = "colAssign";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // m_page3
            // 
            this.m_page3.Controls.Add(this.tableLayoutPanel4);
            this.m_page3.Name = "m_page3";
            resources.ApplyResources(this.m_page3, "m_page3");
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.m_xtraModulesTB, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // m_xtraModulesTB
            // 
            resources.ApplyResources(this.m_xtraModulesTB, "m_xtraModulesTB");
            this.m_xtraModulesTB.EnableItemValue = "111100";
            this.m_xtraModulesTB.Name = "m_xtraModulesTB";
            this.m_xtraModulesTB.ShowItemValue = "111000";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupControl2, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.m_treeList, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.m_checkEditModule, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // m_treeList
            // 
            this.m_treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3});
            this.tableLayoutPanel7.SetColumnSpan(this.m_treeList, 3);
            resources.ApplyResources(this.m_treeList, "m_treeList");
            this.m_treeList.ImageIndexFieldName = "imageIndex";
            this.m_treeList.Name = "m_treeList";
            this.m_treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.m_treeList.SelectImageList = this.imageList1;
            this.m_treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.m_treeList_FocusedNodeChanged);
            this.m_treeList.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.m_treeList_CellValueChanging);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.ColumnEdit = this.repositoryItemCheckEdit2;
            this.treeListColumn2.FieldName = "Access";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AllowFocused = false;
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "ShortName";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // imageList1
            // 
            this.imageList1.Images.AddStrip(((System.Drawing.Image)(resources.GetObject("imageList1.ImageStream"))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "hierarchy-normal.gif");
            this.imageList1.Images.SetKeyName(1, "html-export-normal.gif");
            // 
            // m_checkEditModule
            // 
            resources.ApplyResources(this.m_checkEditModule, "m_checkEditModule");
            this.m_checkEditModule.Name = "m_checkEditModule";
            this.m_checkEditModule.Properties.AllowGrayed = true;
            this.m_checkEditModule.Properties.Caption = resources.GetString("m_checkEditModule.Properties.Caption");
            this.m_checkEditModule.CheckStateChanged += new System.EventHandler(this.CheckEditModule_CheckStateChanged);
            this.m_checkEditModule.Click += new System.EventHandler(this.checkeditmodule_click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.m_checkEditModulesAction, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.m_gridControl_ModulesAction, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelControl4, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.m_metPreCondition, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.m_metActionState, 2, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // m_checkEditModulesAction
            // 
            resources.ApplyResources(this.m_checkEditModulesAction, "m_checkEditModulesAction");
            this.m_checkEditModulesAction.Name = "m_checkEditModulesAction";
            this.m_checkEditModulesAction.Properties.AllowGrayed = true;
            this.m_checkEditModulesAction.Properties.Caption = resources.GetString("m_checkEditModulesAction.Properties.Caption");
            this.m_checkEditModulesAction.Properties.FullFocusRect = true;
            this.m_checkEditModulesAction.CheckStateChanged += new System.EventHandler(this.CheckEditModulesAction_CheckStateChanged);
            this.m_checkEditModulesAction.Click += new System.EventHandler(this.CheckEditModulesAction_Click);
            // 
            // m_gridControl_ModulesAction
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.m_gridControl_ModulesAction, 3);
            resources.ApplyResources(this.m_gridControl_ModulesAction, "m_gridControl_ModulesAction");
            this.m_gridControl_ModulesAction.MainView = this.m_gridView_modulesAction;
            this.m_gridControl_ModulesAction.Name = "m_gridControl_ModulesAction";
            this.m_gridControl_ModulesAction.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridView_modulesAction});
            // 
            // m_gridView_modulesAction
            // 
            this.m_gridView_modulesAction.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMActionSN,
            this.colMAName,
            this.colMAAccess});
            this.m_gridView_modulesAction.GridControl = this.m_gridControl_ModulesAction;
            this.m_gridView_modulesAction.Name = "m_gridView_modulesAction";
            this.m_gridView_modulesAction.OptionsView.ShowGroupPanel = false;
            this.m_gridView_modulesAction.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_modulesAction_FocusedRowChanged);
            this.m_gridView_modulesAction.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_modulesAction_CellValueChanging);
            // 
            // colMActionSN
            // 
            resources.ApplyResources(this.colMActionSN, "colMActionSN");
            this.colMActionSN.FieldName = "ShortName";
            this.colMActionSN.Name = "colMActionSN";
            this.colMActionSN.OptionsColumn.AllowEdit = false;
            // 
            // colMAName
            // 
            resources.ApplyResources(this.colMAName, "colMAName");
            this.colMAName.FieldName = "Name";
            this.colMAName.Name = "colMAName";
            this.colMAName.OptionsColumn.AllowEdit = false;
            // 
            // colMAAccess
            // 
            resources.ApplyResources(this.colMAAccess, "colMAAccess");
            this.colMAAccess.FieldName = "Access";
            this.colMAAccess.Name = "colMAAccess";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // m_metPreCondition
            // 
            resources.ApplyResources(this.m_metPreCondition, "m_metPreCondition");
            this.m_metPreCondition.Name = "m_metPreCondition";
            this.m_metPreCondition.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_metPreCondition.Properties.Appearance.Font")));
            this.m_metPreCondition.Properties.Appearance.Options.UseFont = true;
            this.m_metPreCondition.TextChanged += new System.EventHandler(this.m_metPreCondition_TextChanged);
            // 
            // m_metActionState
            // 
            resources.ApplyResources(this.m_metActionState, "m_metActionState");
            this.m_metActionState.Name = "m_metActionState";
            this.m_metActionState.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("m_metActionState.Properties.Appearance.Font")));
            this.m_metActionState.Properties.Appearance.Options.UseFont = true;
            this.m_metActionState.TextChanged += new System.EventHandler(this.m_metActionState_TextChanged);
            // 
            // m_page4
            // 
            this.m_page4.Name = "m_page4";
            resources.ApplyResources(this.m_page4, "m_page4");
            // 
            // m_Clear
            // 
            resources.ApplyResources(this.m_Clear, "m_Clear");
            this.m_Clear.Name = "m_Clear";
            this.m_Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // m_xtrQuick
            // 
            this.m_xtrQuick.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_xtrQuick.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.m_xtrQuick, "m_xtrQuick");
            this.m_xtrQuick.FullName = "";
            this.m_xtrQuick.Name = "m_xtrQuick";
            this.m_xtrQuick.ShortName = "";
            this.m_xtrQuick.Title = "Role";
            this.m_xtrQuick.UserControlId = "RoleDateSource";
            // 
            // comboBoxEd_location
            // 
            resources.ApplyResources(this.comboBoxEd_location, "comboBoxEd_location");
            this.comboBoxEd_location.Name = "comboBoxEd_location";
            this.comboBoxEd_location.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEd_location.Properties.Appearance.Font")));
            this.comboBoxEd_location.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEd_location.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEd_location.Properties.Buttons"))))});
            this.comboBoxEd_location.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEd_location.SelectedValueChanged += new System.EventHandler(this.comboBoxEd_location_SelectedValueChanged);
            // 
            // m_dxError
            // 
            this.m_dxError.ContainerControl = this;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // RoleGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RoleGUI";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.RoleGUI_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_xtrTable)).EndInit();
            this.m_xtrTable.ResumeLayout(false);
            this.m_page1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtPropertiesSN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_edtPropertiesN.Properties)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAdministrat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_productMenuComBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkSecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkLock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRoleType.Properties)).EndInit();
            this.m_page2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl_ATSUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_ATSUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.m_page3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEditModule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkEditModulesAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl_ModulesAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridView_modulesAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_metPreCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_metActionState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEd_location.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
