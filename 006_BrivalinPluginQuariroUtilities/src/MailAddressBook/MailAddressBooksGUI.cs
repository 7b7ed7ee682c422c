/*
 * Shows and edits an address book of mail groups and their recipients. Data is read through the
 * injected service on a thread-pool thread and grouped in memory. A three-level tree is built from
 * it: the location root, then groups, then recipients. Each recipient sits under the group whose
 * Shortname equals its Groupshortname. Focusing a node sets which toolbar buttons are enabled and
 * puts a group or recipient editor into the right-hand tab. Toolbar actions open dialogs or read
 * the editors, call the service, and then run the same background reload, which refocuses the node
 * named by _shortName. Methods that touch controls check InvokeRequired and re-post themselves, so
 * the worker thread can call them. The service property must be set before Load fires, because the
 * first reload uses it.
 */
using Brivalin.Common;
using Brivalin.Common.UI.ManualBatch.Utils;
using Brivalin.Quariro.Utils;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Plugin.Imp;
using Brivalin.Plugin.Quariro.Utilities.MailAddressBook.BLL;
using Brivalin.Plugin.Quariro.Utilities.MailAddressBook.Model;
using Brivalin.Plugin.Quariro.Utilities.MailAddressBook.NewFrame;
using Brivalin.Plugin.Quariro.Utilities.MailAddressBook.RecipientInfo;
using Brivalin.UI.Loading;
using Ats.Foundation.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;



namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook
{
    public partial class MailAddressBooksGUI : IPluginDevImpl
    {
        /// <summary>
        /// Backing field for the service property; every read, insert, update and delete in this
        /// control goes through it, and it is never assigned here except by the property setter.
        /// </summary>
        private IMailAddressBookBLLService iMailAddressBookBLLService;
        /// <summary>
        /// Module Id to Chinese view name, filled by InitModuleData; an Id already present is
        /// skipped rather than added again.
        /// </summary>
        BidirectionalMapping<string, string> moduleVal = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Caption of the tree's root node; it is written into the Name column of the single
        /// Location node.
        /// </summary>
        string pluginId = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
        /// <summary>
        /// While true, FocusedNodeChanged is ignored; select sets it at the start of a reload and
        /// its finally block clears it.
        /// </summary>
        bool isInitialization = false;
        public IMailAddressBookBLLService IMailAddressBookBLLService { get => iMailAddressBookBLLService; set => iMailAddressBookBLLService = value; }

        private delegate void DelegateTreeList(DevExpress.XtraTreeList.Nodes.TreeListNode node);
        private delegate void InitData();

        /// <summary>
        /// Shortname of the node to focus after the next tree rebuild. The create methods set it to
        /// the new row's Shortname on success and to empty on failure, and setUI sets it to the
        /// shown item's Shortname.
        /// </summary>
        string _shortName = "";

        /// <summary>
        /// Stored in each node's Tag to tell the three tree levels apart; handlers compare with
        /// Equals because Tag is typed object.
        /// </summary>
        enum NodeTag {
            Location,
            Group,
            Recipient
        }

        private delegate void UIChange(bool flag);
        private delegate void UIChanges(NodeTag tag);
        /// <summary>
        /// Caches from the last reload: all recipient rows, all group rows, and the groups with
        /// their recipients attached. setUI and the get methods look up items here before asking
        /// the service.
        /// </summary>
        List<Ats.Model.XW.HrEmailPersion> Persion = new List<Ats.Model.XW.HrEmailPersion>();
        List<Ats.Model.XW.HrEmailConfig> EmailConfig = new List<Ats.Model.XW.HrEmailConfig>();
        List<RecipientGroups> reciGroups = new List<RecipientGroups>();

        /// <summary>
        /// One loading overlay, shown over the tree while a background reload runs.
        /// </summary>
        Loading load = new Loading();
        LanguageObject groupCaption = new LanguageObject("Email Group", "邮件组");
        LanguageObject recipientCaption = new LanguageObject("Recipient information", "收件人信息");
        /// <summary>
        /// These two editor instances are reused: setUI moves the same control onto each new tab
        /// page rather than creating a new one.
        /// </summary>
        GroupInfoGUI groupInfoUI = new GroupInfoGUI();
        RecipientInfoGUI reciInfoUI = new RecipientInfoGUI();

        public MailAddressBooksGUI()
        {
            InitializeComponent();
        }
        private void setSearchGui(bool flag)
        {
            // Off the UI thread, the call is re-posted asynchronously and nothing is done if the
            // control is already disposed; the same pattern is used by each set method below.
            if (InvokeRequired)
            {
                UIChange uIChange = new UIChange(setSearchGui);
                if (!IsDisposed)
                {

                    BeginInvoke(uIChange, new object[] { flag});
                }

            }
            else
            {
                // true shows the overlay over treeList1, false hides it.
                if (flag)
                {
                    load.Show(treeList1);
                }
                else
                {
                    load.Hide();
                }
            }

        }

        /// <summary>
        /// Enables or disables the New Group button, marshalling to the UI thread when needed.
        /// </summary>
        private void setBtnGroupEnable(bool flag)
        {
            if (InvokeRequired)
            {

                if (!IsDisposed)
                {
                    UIChange uIChange = new UIChange(setBtnGroupEnable);
                    BeginInvoke(uIChange, new object[] { flag });


                }
            }
            else
            {
                btnNewGroup.Enabled = flag;
            }
        }

        /// <summary>
        /// Enables or disables the New Recipient button.
        /// </summary>
        private void setBtnUserEnable(bool flag)
        {
            if (InvokeRequired)
            {

                if (!IsDisposed)
                {
                    UIChange uIChange = new UIChange(setBtnUserEnable);
                    BeginInvoke(uIChange, new object[] { flag });
                }
            }
            else
            {
                btnNerRecipient.Enabled = flag;
            }
        }

        /// <summary>
        /// Update and Delete are always switched together.
        /// </summary>
        private void setUpDeEnable(bool flag)
        {
            if (InvokeRequired)
            {

                if (!IsDisposed)
                {
                    UIChange uIChange = new UIChange(setUpDeEnable);
                    BeginInvoke(uIChange, new object[] { flag });

                }
            }
            else
            {
                btnDelete.Enabled = flag;
                btnUpdate.Enabled = flag;
            }
        }

        /// <summary>
        /// Group node: new recipient, update and delete on, new group off. Recipient node: update
        /// and delete on, both create buttons off. Any other tag, such as the Location root: only
        /// New Group is on.
        /// </summary>
        private void setBtnsEnable(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (NodeTag.Group.Equals(node.Tag))
            {
                setBtnGroupEnable(false);
                setBtnUserEnable(true);
                setUpDeEnable(true);
            }
            else if (NodeTag.Recipient.Equals(node.Tag))
            {
                setBtnGroupEnable(false);
                setBtnUserEnable(false);
                setUpDeEnable(true);
            }
            else
            {
                setBtnGroupEnable(true);
                setBtnUserEnable(false);
                setUpDeEnable(false);
            }
        }

        private void setUI(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Checks the tab control's thread and, when marshalling, posts to the tab control
            // rather than to the form.
            if (xtraTabControl1.InvokeRequired)
            {

                if (!IsDisposed)
                {
                    DelegateTreeList fn = new DelegateTreeList(setUI);
                    xtraTabControl1.BeginInvoke(fn, new object[] { node });


                }
            }
            else
            {
                try
                {
                    //更改右侧 Tab 内容
                    string name = "";
                    string shortName = "";

                    // Columns 0 and 1 are Name and Shortname (see the tree layout in
                    // InitTreeList). For a recipient node, column 0 holds the Recipient value, so
                    // name matches HrEmailPersion.Recipient.
                    name = node.GetValue(treeList1.Columns[0]).ToString();
                    shortName = node.GetValue(treeList1.Columns[1]).ToString();

                    // The tab control only ever holds one page: it is cleared on every focus
                    // change and rebuilt.
                    xtraTabControl1.TabPages.Clear();

                    XtraTabPage xtraTabPage = new XtraTabPage();

                    // For a Location node neither branch runs, so an empty page with no caption is
                    // added.
                    if (NodeTag.Group.Equals(node.Tag))
                    {
                        // The cached lookup needs both Shortname and Name to match; the service is
                        // queried by Shortname only when no cached row matches.
                        Ats.Model.XW.HrEmailConfig obg = getGroup(shortName, name);

                        xtraTabPage.Text = groupCaption.DisplayCaption;
                        if (obg == null)
                        {
                            obg = iMailAddressBookBLLService.SelectHrEmailConfigByShortName(shortName);
                        }
                        if (obg != null)
                        {
                            // The editor is filled only when a row was found; otherwise it is
                            // still added to the page, but its data is not changed here.
                            setGroupInfoData(obg);
                            _shortName = obg.Shortname;
                        }
                        xtraTabPage.Controls.Add(groupInfoUI);
                    }
                    else if (NodeTag.Recipient.Equals(node.Tag))
                    {
                        xtraTabPage.Text = recipientCaption.DisplayCaption;

                        Ats.Model.XW.HrEmailPersion obp = getpersion(shortName, name);

                        if (obp == null)
                        {
                            // Fallback to the service when the cached recipient list has no row
                            // with this Shortname and Recipient.
                            obp = iMailAddressBookBLLService.SelectHrEmailPersionByShortName(obp);
                        }
                        if (obp != null)
                        {
                            setRecipientInfo(obp);
                            _shortName = obp.Shortname;
                        }

                        xtraTabPage.Controls.Add(reciInfoUI);

                    }

                    xtraTabControl1.TabPages.Add(xtraTabPage);

                }
                catch (Exception ex)
                {
                    // Any failure while building the page is only logged; the tab control may then
                    // have been cleared without a new page added.
                    LogHelper.Error(ex);
                }

            }
        }

        /// <summary>
        /// Enables or disables the whole tree, posting to the tree's own thread when called from
        /// elsewhere.
        /// </summary>
        private void setTreeEnable(bool flag)
        {
            if (treeList1.InvokeRequired)
            {

                if (!IsDisposed)
                {
                    UIChange fn = new UIChange(setTreeEnable);
                    treeList1.BeginInvoke(fn, new object[] { flag });

                }
            }
            else
            {
                treeList1.Enabled = flag;
            }
        }

        private void MailAddressBooksGUI_Load(object sender, EventArgs e)
        {
            // The first load starts here; _shortName is still empty, so the reload focuses the
            // root (see setForcusdNode).
            selectData();
        }

        private void btnNewGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            newgroup();
        }

        //新建收件人
        private void btnNerRecipient_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {

                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;

                // A recipient can only be created when a group node is focused; its Shortname
                // (column 1) becomes the new recipient's group.
                if (NodeTag.Group.Equals(node.Tag))
                {

                    string shortName = node.GetValue(treeList1.Columns[1]).ToString();
                    newRecipient(shortName);

                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void btnUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;

                // Update works on whatever the editors in the tab currently hold, not on the
                // node's row.
                if (NodeTag.Group.Equals(node.Tag))
                {
                    UpdateGroup();
                }
                else if (NodeTag.Recipient.Equals(node.Tag))
                {
                    UpdateRecipient();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;
                DialogResult result = DialogResult.Cancel;
                if (node != null)
                {
                    // Groups are deleted only after the user confirms with OK, and the warning
                    // text depends on whether the node has child recipients. Recipients are
                    // deleted without a confirmation.
                    if (NodeTag.Group.Equals(node.Tag))
                    {
                        if (node.HasChildren)
                        {
                            result = MsgBox.InfoMsgBox("Warning", "Are you sure you want to delete this group and all its members ?", "确认要删除该组以及该组下所有成员吗?");
                        }
                        else
                        {
                            result = MsgBox.InfoMsgBox("Waring", "Are you sure you want to delete this group?", "确认要删除该组吗？");
                        }
                        if (result == DialogResult.OK)
                        {
                            // HasChildren comes from the tree, not from the database, so child
                            // rows are deleted only when the tree showed children for this group.
                            deleteGroup(node.HasChildren);
                        }
                    }
                    else if (NodeTag.Recipient.Equals(node.Tag))
                    {
                        deleteRecipient();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // Focus changes while isInitialization is true are ignored, so no buttons or tab
                // page are updated from them.
                if (!isInitialization)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = e.Node;
                    if (node != null)
                    {
                        setBtnsEnable(node);
                        setUI(node);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void InitModuleData()
        {
            try
            {
                // Loads the module list through a static server call; the result is not used by
                // the tree.
                Ats.Message.ATSFeedMessage mes = Ats.Pingo.Utilites.UserManagement.ModulesServer.Select();
                string str = mes.ToXML();
                // Rows are read only when the reply's Code header field equals "0000"; any other
                // code leaves moduleVal unchanged.
                if (mes.GetHeaderField("Code").GetFieldValue() == "0000")
                {
                    IList<Ats.Model.XW.Modules> lst = DSKHelper.ATSFeedMessageToObject<Ats.Model.XW.Modules>(mes);

                    foreach (Ats.Model.XW.Modules result in lst)
                    {

                        if (!moduleVal.ContainsT1(result.Id))
                        {
                            moduleVal.Add(result.Id, result.Viewnamecn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        #region 界面方法


        private void selectData()
        {
            // Runs the whole reload on a thread-pool thread. Overlay show, module load, data load
            // and overlay hide run in that order on the worker; UI work inside them is posted back
            // to the UI thread.
            ThreadPool.QueueUserWorkItem(o =>
            {
                setSearchGui(true);
                InitModuleData();
                select();
                setSearchGui(false);
            });

        }

        /// <summary>
        /// 获取表数据并放到Tree中
        /// </summary>
        private void select()
        {
            try
            {
                //按表数据归集
                isInitialization = true;
                // The caches are cleared and then replaced by the lists the service returns, so no
                // rows from the earlier load remain.
                if (Persion.Count > 0)
                {
                    Persion.Clear();
                }
                if (EmailConfig.Count > 0)
                {
                    EmailConfig.Clear();
                }
                if (reciGroups.Count > 0)
                {
                    reciGroups.Clear();
                }
                Persion = iMailAddressBookBLLService.SelectHrEmailPersion();
                EmailConfig = iMailAddressBookBLLService.SelectHrEmailConfig();

                // Builds one RecipientGroups per group row and attaches every recipient whose
                // Groupshortname equals the group's Shortname. For example, groups A and B and
                // recipients with Groupshortname A, A and C give A two members, B none, and the C
                // recipient no place in the tree. The search scans every recipient for every
                // group.
                foreach (Ats.Model.XW.HrEmailConfig hcf in EmailConfig)
                {
                    RecipientGroups hr = new RecipientGroups();
                    hr.Shortname = hcf.Shortname;
                    hr.Name = hcf.Name;
                    hr.Enabled = hcf.Enabled;
                    hr.TemplateCn = hcf.TemplateCn;
                    hr.TemplateEn = hcf.TemplateEn;
                    hr.Updatetime = hcf.Updatetime;
                    foreach (Ats.Model.XW.HrEmailPersion hrd in Persion)
                    {
                        // Equals is called on hcf.Shortname, so a group row with a null Shortname
                        // throws here and the catch ends the whole reload with only a log entry.
                        if (hcf.Shortname.Equals(hrd.Groupshortname))
                        {
                            hr.Recipients.Add(hrd);
                        }

                    }
                    reciGroups.Add(hr);
                }  //  按表数据归集结束

                // Builds the tree from reciGroups; from this worker thread it is posted to the UI
                // thread and returns at once.
                InitTreeList();

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            finally
            {
                isInitialization = false;
            }
        }

        /// <summary>
        /// 获取数据并刷新树结构
        /// </summary>
        private void InitTreeList()
        {
            // Tree work must run on the tree's thread; from the worker the method posts itself and
            // returns.
            if (treeList1.InvokeRequired)
            {

                if (!IsDisposed)
                {
                    InitData fn = new InitData(InitTreeList);
                    treeList1.BeginInvoke(fn);

                }
            }
            else
            {
                try
                {
                    if (treeList1.Nodes.Count > 0)
                    {
                        treeList1.Nodes.Clear();
                    }
                    // Row values are set in column order Name, Shortname, Groupshortname. Root is
                    // {pluginId, "", ""}; a group is {Name, Shortname, Shortname}; a recipient is
                    // {Recipient, Shortname, Groupshortname}. deleteGroup and deleteRecipient read
                    // the key back from columns 1 and 2.
                    TreeListNode mNode = treeList1.AppendNode(new object[] { pluginId, "", "" }, null);
                    mNode.Tag = NodeTag.Location;
                    // ImageIndex values point into imageCollection1: 6 for the root, 0 for groups
                    // and 4 for recipients. Selected and unselected icons are the same.
                    mNode.ImageIndex = 6;
                    mNode.SelectImageIndex = 6;

                    foreach (RecipientGroups hr in reciGroups)
                    {
                        TreeListNode mGNode = treeList1.AppendNode(new object[] { hr.Name, hr.Shortname, hr.Shortname }, mNode);
                        mGNode.Tag = NodeTag.Group;
                        mGNode.ImageIndex = 0;
                        mGNode.SelectImageIndex = 0;

                        if (hr.Recipients.Count > 0)
                        {
                            foreach (Ats.Model.XW.HrEmailPersion hrd in hr.Recipients)
                            {
                                TreeListNode mNodeR = treeList1.AppendNode(new object[] { hrd.Recipient, hrd.Shortname, hrd.Groupshortname }, mGNode);
                                mNodeR.Tag = NodeTag.Recipient;
                                mNodeR.ImageIndex = 4;
                                mNodeR.SelectImageIndex = 4;
                            }
                        }
                    }


                    // The tree always holds at least the root at this point, so it is expanded and
                    // a node is focused after every rebuild.
                    if (treeList1.Nodes.Count > 0)
                    {
                        treeList1.ExpandAll();
                        setForcusdNode();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
            }

        /// <summary>
        /// 通过组名获取该组信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private Ats.Model.XW.HrEmailConfig getGroup(string shortname, string name)
        {
            // Linear search of the cached groups for the first row where both Shortname and Name
            // match. Returns null when none matches, or when an exception is logged.
            Ats.Model.XW.HrEmailConfig hrp = null;
            try
            {
                foreach (Ats.Model.XW.HrEmailConfig hr in EmailConfig)
                {
                    if (shortname.Equals(hr.Shortname) && name.Equals(hr.Name))
                    {
                        hrp = hr;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return hrp;
        }


        /// <summary>
        /// 通过名字获取收件人
        /// </summary>
        /// <param name="shortname"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private Ats.Model.XW.HrEmailPersion getpersion(string shortname, string name)
        {
            // Same search over the cached recipients, matching Shortname and the Recipient field;
            // returns null when nothing matches.
            Ats.Model.XW.HrEmailPersion hrp = null;
            try
            {
                foreach (Ats.Model.XW.HrEmailPersion hr in Persion)
                {
                    if (shortname.Equals(hr.Shortname) && name.Equals(hr.Recipient))
                    {
                        hrp = hr;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return hrp;
        }
        /// <summary>
        /// 直接在界面上设置数据
        /// </summary>
        /// <param name="hrco"></param>
        private void setGroupInfoData(Ats.Model.XW.HrEmailConfig hrco)
        {
            // Hands the row to the shared group editor and makes it fill its tab page.
            groupInfoUI.GroupBo = hrco;
            groupInfoUI.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 直接在界面设置收件人数据
        /// </summary>
        /// <param name="per"></param>
        private void setRecipientInfo(Ats.Model.XW.HrEmailPersion per)
        {
            // Hands the row to the shared recipient editor and makes it fill its tab page.
            reciInfoUI.User = per;
            reciInfoUI.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 新建组
        /// </summary>
        private void newgroup()
        {
            try
            {
                // The New Group button is off while the dialog is open; the finally block turns it
                // back on whether the insert succeeds, fails or throws.
                setBtnGroupEnable(false);

                NewGroupForm frm = new NewGroupForm();

                if (DialogResult.OK == frm.ShowDialog())
                {
                    Ats.Model.XW.HrEmailConfig hcong = frm.GroupBo;
                    // First duplicate check: counts HR_EMAIL_CONFIG rows whose Name equals the new
                    // name. Only a count of 0 goes on to the Shortname check, so a name clash and
                    // a Shortname clash give different messages.
                    Ats.Foundation.Condition.Condition con = new Ats.Foundation.Condition.Condition();
                    con.TableName = "HR_EMAIL_CONFIG";
                    con.AndCondition("Name", hcong.Name, Ats.Foundation.Condition.ConditionOperator.EQUAL, false);
                    int count = iMailAddressBookBLLService.SelectHrEmailConfigCount(con);
                    if (count == 0)
                    {
                        Ats.Model.XW.HrEmailConfig hrcheck = iMailAddressBookBLLService.SelectHrEmailConfigByShortName(hcong.Shortname);
                        if (hrcheck == null)
                        {

                                // Timestamp is 18 digits: year, month, day, hour, minute, second,
                                // then four digits of fractional seconds.
                                hcong.Updatetime = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                                bool result = iMailAddressBookBLLService.Insert_HrEmailConfig(hcong);
                                if (result)
                                {
                                    MsgBox.InfoMsgBox("Information", "The entered is successful", "录入成功");
                                    // Setting _shortName before the reload makes the rebuilt tree
                                    // focus the new group.
                                    _shortName = hcong.Shortname;
                                    selectData();
                                }
                                else
                                {
                                    _shortName = "";
                                    MsgBox.ErrorMsgBox("Error", "Input failed, please try again!", "录入失败,请重试!");
                                }
                          

                        }
                        else
                        {
                            _shortName = "";
                            MsgBox.ErrorMsgBox("Error", "The message group " + hcong.Shortname + "already exists!", "邮件组" + hcong.Shortname + "已存在!");
                        }
                    }
                    else
                    {
                        MsgBox.ErrorMsgBox("Error", "The message group " + hcong.Name + " already exists!", "邮件组" + hcong.Name + "已存在!");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            finally
            {
                setBtnGroupEnable(true);
            }
        }

        /// <summary>
        /// 新建收件人
        /// </summary>
        private void newRecipient(string shortName)
        {
            try
            {
                // The New Recipient button is off during the dialog and is turned back on in
                // finally.
                setBtnUserEnable(false);
                NewRecipientForm frm = new NewRecipientForm();
                frm.GroupShortname = shortName;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Ats.Model.XW.HrEmailPersion uscs = frm.Persion;
                    // The service decides from the whole new row whether it already exists; only a
                    // null result lets the insert go ahead.
                    Ats.Model.XW.HrEmailPersion uscsCheck = iMailAddressBookBLLService.SelectHrEmailPersionByShortName(uscs);

                    if (uscsCheck == null)
                    {
                        uscs.Updatetime = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                        bool result = iMailAddressBookBLLService.Insert_HrEmailPersion(uscs);
                        if (result)
                        {
                            MsgBox.InfoMsgBox("Information", "The entered is successful", "录入成功");
                            // The reload then focuses the new recipient by its Shortname.
                            _shortName = uscs.Shortname;
                            selectData();
                        }
                        else
                        {
                            _shortName = "";
                            MsgBox.ErrorMsgBox("Error", "Input failed, please try again!", "录入失败,请重试!");
                        }
                    }
                    else
                    {
                        _shortName = "";
                        MsgBox.ErrorMsgBox("Error", "The recipient already exists!", "该收件人已存在!");
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            finally
            {
                setBtnUserEnable(true);
            }
        }

        /// <summary>
        /// 更新组
        /// </summary>
        private void UpdateGroup()
        {
            try
            {
                Ats.Model.XW.HrEmailConfig grconfig = new Ats.Model.XW.HrEmailConfig();
                StringBuilder builder = new StringBuilder();
                //获取界面输入值并传值到后台
                bool flag = groupInfoUI.CheckUIValue();
                if (!flag)
                {
                    return;
                }

                // The object sent is the editor's current GroupBo, stamped with a new Updatetime;
                // on success the tree is reloaded.
                grconfig = groupInfoUI.GroupBo;
                grconfig.Updatetime = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                bool result = iMailAddressBookBLLService.Update_HrEmailConfig(grconfig);
                if (result)
                {
                    MsgBox.InfoMsgBox("Information", "Update successfully!", "更新成功!");
                    selectData();
                }
                else
                {
                    MsgBox.InfoMsgBox("Error", "Update failed!", "更新失败!");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// 更新收件人
        /// </summary>
        private void UpdateRecipient()
        {
            try
            {
                Ats.Model.XW.HrEmailPersion uscs = new Ats.Model.XW.HrEmailPersion();
                //获取界面输入值并传值到后台
                bool flag = reciInfoUI.CheckUIValue();
                if (!flag)
                {
                    return;
                }

                uscs = reciInfoUI.User;
                uscs.Updatetime = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                bool result = iMailAddressBookBLLService.Update_HrEmailPersion(uscs);
                if (result)
                {
                    MsgBox.InfoMsgBox("Information", "Update successfully!", "更新成功!");
                    selectData();
                }
                else
                {
                    MsgBox.InfoMsgBox("Error", "Update failed!", "更新失败!");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="hasChild"></param>
        private void deleteGroup(bool hasChild)
        {
            try
            {
                // The delete key is only the group's Shortname, read from column 1 of the focused
                // node.
                Ats.Model.XW.HrEmailConfig grconfig = new Ats.Model.XW.HrEmailConfig();
                grconfig.Shortname = treeList1.FocusedNode.GetValue(treeList1.Columns[1]).ToString();
                // The group row is deleted before its members, and members are deleted only when
                // the tree node showed children and the group delete succeeded. Success is
                // reported only if both calls return true; a false from either shows the failure
                // message, and no reload happens.
                bool result = iMailAddressBookBLLService.Delete_HrEmailConfig(grconfig);
                bool resultChild = true;
                if (hasChild && result)
                {
                    resultChild = iMailAddressBookBLLService.Delete_HrEmailPersionByGroupShortName(grconfig.Shortname);
                }
                if (result && resultChild)
                {
                    MsgBox.InfoMsgBox("Information", "Delete successfully!", "删除成功!");
                    selectData();
                }
                else
                {
                    MsgBox.InfoMsgBox("Warning", "Delete failed!", "删除失败!");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 删除收件人
        /// </summary>
        private void deleteRecipient()
        {
            try
            {
                Ats.Model.XW.HrEmailPersion uscs = new Ats.Model.XW.HrEmailPersion();
                // The recipient delete key is the pair Groupshortname (column 2) and Shortname
                // (column 1) of the focused node; no other fields are set.
                uscs.Groupshortname = treeList1.FocusedNode.GetValue(treeList1.Columns[2]).ToString();
                uscs.Shortname = treeList1.FocusedNode.GetValue(treeList1.Columns[1]).ToString();
                bool result = iMailAddressBookBLLService.Delete_HrEmailPersion(uscs);
                if (result)
                {
                    MsgBox.InfoMsgBox("Information", "Delete successfully!", "删除成功!");
                    selectData();
                }
                else
                {
                    MsgBox.InfoMsgBox("Warning", "Delete failed!", "删除失败!");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 选定位置
        /// </summary>
        private void setForcusdNode()
        {
            try
            {
                // Searches the Shortname column for _shortName and focuses the match. An empty
                // _shortName matches the root, whose Shortname cell is empty. For example, after
                // creating group G1, _shortName is G1 and the G1 group node is focused. Any
                // exception here is only logged.
                TreeListNode mNode = treeList1.FindNodeByFieldValue("Shortname", _shortName);
                treeList1.SetFocusedNode(mNode);

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion

    }
}
