/*
 * Edits a product menu as a two-level tree, then saves it to the menu server or deletes it there.
 * Typing a short name in the menu picker restarts a one-second, one-shot timer. When the timer
 * fires, the menu XML is fetched and deserialized into a ConfigObject: its names fill the text
 * boxes and its root's children become tree rows; if nothing usable comes back, the form switches
 * to insert mode under the picker's names. Each tree row holds a NodeObject in column 0, which the
 * buttons add, delete, reorder, rename and fill with page layouts chosen from the favourite
 * workspaces. Saving rebuilds a NodeObject tree from the rows and sends it on a thread-pool
 * thread, and any work off the UI thread reaches controls through helpers that marshal with
 * Invoke.
 */
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.Plugin.Imp;
using Brivalin.Plugin.Quariro.Forms;
using Brivalin.Plugin.Quariro.Utilities.MenuBuilder.Object;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using Brivalin.Frame.Language;
using Brivalin.Common;
using System.Timers;

namespace Brivalin.Plugin.Quariro.Utilities.MenuBuilder
{
    public partial class ProductMenuUI : IPluginDevImpl, IEdtJoinComListener
    {
        /// <summary>
        /// Deepest tree level the buttons work on. With 1, level 0 rows are groups and level 1 rows
        /// are the items under them; btFile_Click attaches content only at this level.
        /// </summary>
        private static int MAX_LEVEL = 1;
        /// <summary>
        /// One-shot timer that delays the menu fetch. Its Elapsed event runs on a thread-pool
        /// thread because no SynchronizingObject is set, so timer_Elapsed goes through the Invoke
        /// helpers to touch controls.
        /// </summary>
        System.Timers.Timer getMenuTimer;

        public ProductMenuUI()
        {
            InitializeComponent();

            this.Load += new EventHandler(ProductMenuUI_Load);
            // The form starts in insert mode: Update and Delete stay off until a menu loads, and
            // SetUpdateInsert flips the three buttons from then on.
            this.xtraUserToolBar1.m_barUpdate.Enabled = false;
            this.xtraUserToolBar1.m_barDelete.Enabled = false;
            // Insert and Update share one handler, so both build the whole menu and send it
            // through the server's InsertMenu.
            this.xtraUserToolBar1.m_barInsert.ItemClick += UpdateButton_ItemClick;
            this.xtraUserToolBar1.m_barUpdate.ItemClick += UpdateButton_ItemClick;
            this.xtraUserToolBar1.m_barDelete.ItemClick += biDelete_ItemClick;
            this.btReset.Click += btReset_Click;
            this.btClear.Click += btClear_Click;

            // Registering as listener lets both pickers call EdtJoinCom_GetDataSource with their
            // UserControlId, which is "ProductMenu" or "Product" in the designer setup.
            this.xtraEdtJoinCom1.AddEdtJoinComListener(this);
            this.xtraEdtJoinCom2.AddEdtJoinComListener(this);
            // Only the menu picker's short name drives loading; changing the product picker does
            // not fetch anything.
            this.xtraEdtJoinCom1.m_ShortName.EditValueChanged += m_ShortName_EditValueChanged;

            getMenuTimer = new System.Timers.Timer();
            getMenuTimer.Interval = 1000;
            // AutoReset false makes the timer fire once per start, so each restart in
            // m_ShortName_EditValueChanged yields at most one fetch.
            getMenuTimer.AutoReset = false;
            getMenuTimer.Enabled = false;
            getMenuTimer.Elapsed += new ElapsedEventHandler(timer_Elapsed);

            InitUserCombo();
        }

        private string CreateUserPath()
        {
            // Example: if the MYCONFIGPATH value is "C:/cfg", this returns "C:/cfg/user/".
            string userConfigPath = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment(Brivalin.Common.Constant.MYCONFIGPATH);
            userConfigPath += "/user/";
            return userConfigPath;
        }
        private string CreateMyWSXmlPath(string user)
        {
            // With the example above and user "u1", the result is
            // "C:/cfg/user//u1/MyWorkspaces.xml", since a second slash is added after the trailing
            // one.
            return CreateUserPath() + '/' + user + "/MyWorkspaces.xml";
        }

        private void InitUserCombo()
        {
        }

        private void ProductMenuUI_Load(object sender, EventArgs e)
        {
            // Calls the server's PreCallWebservice once when the control loads, before any menu
            // fetch.
            Ats.Pingo.Utilites.MenuBuilder.MenuBuilderServer.PreCallWebservice();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Emptying the short name fires m_ShortName_EditValueChanged, whose empty branch stops
            // the timer and resets the form to insert mode.
            this.xtraEdtJoinCom1.m_ShortName.Text = "";
            this.xtraEdtJoinCom1.m_FullName.Text = "";
        }
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Becomes true only when the fetched XML deserializes to a ConfigObject; it then picks
            // update mode rather than insert mode.
            var getSet = false;
            // The whole control stays disabled during the fetch, so no edits can race with the
            // form being refilled.
            EnableAll(false);
            string xml;
            try
            {
                xml = Ats.Pingo.Utilites.MenuBuilder.MenuBuilderServer.GetMenu(this.xtraEdtJoinCom1.ShortName);
            }
            catch (Exception ex)
            {
                // A failed server call is shown and leaves the form as it was; clearing it into
                // insert mode would let a save overwrite the existing menu with an empty tree.
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(ex.Message);
                EnableAll(true);
                return;
            }
            try
            {
                // Any deserialize failure is swallowed, so bad XML and a null result are both
                // treated as "no such menu yet".
                var obj = Brivalin.Frame.Utils.XmlUtil.Deserialize(typeof(ConfigObject), xml) as ConfigObject;
                if (obj != null)
                {
                    SetConfigObject(obj);
                    getSet = true;
                }
            }
            catch { }

            // Not found: the form is cleared first, then SetMenu copies the picker's short and
            // full names into the menu name boxes. The reverse order would blank those names
            // again.
            if(!getSet)
            {
                SetConfigObject(new ConfigObject());
                SetMenu();
            }
            // Loaded menu: Update and Delete on, Insert off, and the short-name box locked. New
            // menu: the reverse.
            SetUpdateInsert(getSet);
            EnableAll(true);
        }

        /// <summary>
        /// Switches between update mode (true) and insert mode (false). Each change goes through
        /// the Invoke helpers, so it can be called from the timer or from worker threads.
        /// </summary>
        private void SetUpdateInsert(bool setConfigObj)
        {
            this.EnableBarItem(this.xtraUserToolBar1.m_barUpdate, setConfigObj);
            this.EnableBarItem(this.xtraUserToolBar1.m_barDelete, setConfigObj);
            this.EnableBarItem(this.xtraUserToolBar1.m_barInsert, !setConfigObj);
            this.EnableControl(this.teMenuShortName, !setConfigObj);
        }

        /// <summary>
        /// Called from both the UI thread and worker threads. Off the UI thread it calls itself
        /// again through Invoke, which blocks until the copy is done on the control's thread.
        /// </summary>
        private void SetConfigObject(ConfigObject configObject)
        {
            if (this.InvokeRequired)
            {
                SetConfigObjectDel tmpd = new SetConfigObjectDel(SetConfigObject);
                this.Invoke(tmpd, new object[] { configObject });
            }
            else
            {
                this.teMenuShortName.Text = configObject.MenuName.ShortName;
                this.teMenuName.Text = configObject.MenuName.Name;
                this.xtraEdtJoinCom2.m_ShortName.Text = configObject.ProductName.ShortName;
                this.xtraEdtJoinCom2.m_FullName.Text = configObject.ProductName.Name;
                // SetNodeObject keeps this root as originRoot for Reset and fills the tree from a
                // clone of it.
                SetNodeObject(configObject.RootNode);
            }
        }

        /// <summary>
        /// BarItem is not a Control, so the check for the need to marshal uses this control's
        /// InvokeRequired.
        /// </summary>
        private void EnableBarItem(BarItem item, bool b)
        {
            if (this.InvokeRequired)
            {
                EnableBarItemDel tmpd = new EnableBarItemDel(EnableBarItem);
                this.Invoke(tmpd, new object[] { item, b });
            }
            else
            {
                item.Enabled = b;
            }
        }

        private void m_ShortName_EditValueChanged(object sender, EventArgs e)
        {
            // An empty picker cancels any pending fetch and drops the form into insert mode with
            // cleared fields.
            if(string.IsNullOrEmpty(this.xtraEdtJoinCom1.ShortName))
            {
                getMenuTimer.Enabled = false;
                SetConfigObject(new ConfigObject());
                this.xtraEdtJoinCom1.m_FullName.Text = "";
                SetUpdateInsert(false);
            }
            else
            {
                // Turning the timer off and on restarts its full second. Example: if "A" and "B"
                // are typed 300 ms apart, one fetch runs one second after "B".
                getMenuTimer.Enabled = false;
                getMenuTimer.Enabled = true;
            }
        }

        private void biDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form stays disabled until DeleteMenuThread ends, whether or not the server call
            // succeeds.
            EnableAll(false);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(DeleteMenuThread));
        }
        private void DeleteMenuThread(object obj)
        {
            try
            {
                // With an empty short name nothing is sent, but the form is still enabled again
                // below.
                string shortName = this.teMenuShortName.Text;
                if (!string.IsNullOrEmpty(shortName))
                {
                    Ats.Pingo.Utilites.MenuBuilder.MenuBuilderServer.DeleteMenu(shortName);
                    // The form is cleared before SetBackMenu, so the picker receives the cleared
                    // names and not those of the deleted menu.
                    SetConfigObject(new ConfigObject());
                    SetBackMenu();
                    SetUpdateInsert(false);
                }
            }
            catch (Exception ex)
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(ex.Message);
            }
            EnableAll(true);
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // originRoot is null until a menu is loaded or saved, and Reset does nothing until
            // then. SetNodeObject clones it again, so Reset can be repeated.
            if (originRoot != null)
            {
                SetNodeObject(originRoot);
            }
        }

        public void EnableAll(bool b)
        {
            // Disabling this control disables all of its child controls too, which blocks input
            // during server calls.
            this.EnableControl(this, b);
        }
        private void UpdateButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            EnableAll(false);
            // Rewrites Level, Order and Children on the row objects themselves, so the result
            // shares those objects with the tree.
            var menuObject = CreateNodeObject();
            ConfigObject configObject = new ConfigObject();
            configObject.RootNode = menuObject;
            configObject.MenuName.Name = this.teMenuName.Text;
            configObject.MenuName.ShortName = this.teMenuShortName.Text;
            configObject.ProductName.Name = this.xtraEdtJoinCom2.FullName;
            configObject.ProductName.ShortName = this.xtraEdtJoinCom2.ShortName;

            // A copy is written to "configObject.xml", resolved against the process's current
            // directory, before the XML string is made.
            Brivalin.Frame.Utils.XmlUtil.SerializeFile(configObject, "configObject.xml");
            string smartSFT_XML = Brivalin.Frame.Utils.XmlUtil.Serialize(configObject);
            // After this, Reset returns the tree to what was just sent. menuObject is made of the
            // rows' own objects, so Reset keeps a clone that later edits to the rows leave alone.
            originRoot = menuObject.Clone() as NodeObject;
            // The XML string is passed as state, so the worker thread does not read controls to
            // build it.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(UpdateXmlThread), smartSFT_XML);
        }

        private void UpdateXmlThread(object obj)
        {
            try
            {
                string xml = obj as string;
                Ats.Pingo.Utilites.MenuBuilder.MenuBuilderServer.InsertMenu(xml);
                SetBackMenu();
            }
            catch (Exception ex)
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(ex.Message);
            }
            // Runs even when the server call throws, after the error is shown, so the screen is
            // always enabled again.
            EnableAll(true);
        }

        /// <summary>
        /// Shows the saved menu in the picker. Setting the picker's short name starts the fetch
        /// timer through m_ShortName_EditValueChanged, and stopping the timer here prevents a
        /// reload of what was just sent.
        /// </summary>
        private void SetBackMenu()
        {
            if(this.InvokeRequired)
            {
                SetMenuDel tmpd = new SetMenuDel(SetBackMenu);
                this.Invoke(tmpd);
            }
            else
            {
                this.xtraEdtJoinCom1.m_ShortName.Text = this.teMenuShortName.Text;
                this.xtraEdtJoinCom1.m_FullName.Text = this.teMenuName.Text;
                this.getMenuTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Copies the picker's names into the menu name boxes; it is used when a fetched name has
        /// no menu yet.
        /// </summary>
        private void SetMenu()
        {
            if (this.InvokeRequired)
            {
                SetMenuDel tmpd = new SetMenuDel(SetMenu);
                this.Invoke(tmpd);
            }
            else
            {
                this.teMenuShortName.Text = this.xtraEdtJoinCom1.m_ShortName.Text;
                this.teMenuName.Text = this.xtraEdtJoinCom1.m_FullName.Text;
            }
        }


        private void btInsert_Click(object sender, EventArgs e)
        {
            TreeListNode parentNode = null;
            TreeListNode textNode = null;
            TreeListNode selectNode = null;
            // With no focused row, adds a new group at the end with one empty item under it and
            // focuses the group.
            if(this.tlMenu.FocusedNode == null)
            {
                parentNode = this.tlMenu.AppendNode(new object[] { new NodeObject() }, -1);
                textNode = this.tlMenu.AppendNode(new object[] { new NodeObject() }, parentNode);
                selectNode = parentNode;
            }
            else
            {
                if(this.tlMenu.FocusedNode.Level > ProductMenuUI.MAX_LEVEL)
                {
                    return;
                }
                // From a group, a new group with one item is added at the end. Each group gets an
                // item so btDelete_Click's rule of not leaving empty groups holds from the start.
                if (this.tlMenu.FocusedNode.Level == 0)
                {
                    parentNode = this.tlMenu.AppendNode(new object[] { new NodeObject() }, -1);
                    textNode = this.tlMenu.AppendNode(new object[] { new NodeObject() }, parentNode);
                    selectNode = parentNode;
                }
                else if (this.tlMenu.FocusedNode.Level == ProductMenuUI.MAX_LEVEL)
                {
                    parentNode = this.tlMenu.FocusedNode.ParentNode;
                    textNode = this.tlMenu.AppendNode(new object[] { new NodeObject() }, parentNode);
                    selectNode = textNode;
                }
                else
                {
                    // For a middle level, adds a sibling under the same parent and gives it one
                    // child of its own.
                    parentNode = this.tlMenu.FocusedNode.ParentNode;
                    textNode = this.tlMenu.AppendNode(new object[] { new NodeObject() }, parentNode);
                    this.tlMenu.AppendNode(new object[] { new NodeObject() }, textNode);
                    selectNode = textNode;
                }
            }

            parentNode.ExpandAll();
            this.tlMenu.FocusedNode = selectNode;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tlMenu.FocusedNode != null)
                {
                    // Deleting a group also removes its items.
                    if (this.tlMenu.FocusedNode.Level == 0)
                    {
                        this.tlMenu.DeleteNode(this.tlMenu.FocusedNode);
                    }
                    else
                    {
                        // An item that is the only one in its group takes the group with it, so no
                        // group is left empty.
                        if (this.tlMenu.FocusedNode.ParentNode.Nodes.Count <= 1)
                        {
                            this.tlMenu.DeleteNode(this.tlMenu.FocusedNode.ParentNode);
                        }
                        else
                        {
                            this.tlMenu.DeleteNode(this.tlMenu.FocusedNode);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btMoveUp_Click(object sender, EventArgs e)
        {
            if (this.tlMenu.FocusedNode != null)
            {
                TreeListNode node1 = this.tlMenu.FocusedNode;
                TreeListNodes nodes = null;
                if (node1.ParentNode != null)
                {
                    nodes = node1.ParentNode.Nodes;
                }
                else
                {
                    nodes = this.tlMenu.Nodes;
                }
                if (nodes != null)
                {
                    // Rows stay in place and their contents swap instead. Example: siblings
                    // [A,B,C] with B focused: row 0 gets B's object, row 1 gets A's, their
                    // children are exchanged and row 0 is focused.
                    int index1 = nodes.IndexOf(node1);
                    if (index1 > 0)
                    {
                        NodeObject node2 = nodes[index1 - 1].GetValue(0) as NodeObject;
                        NodeObject node3 = nodes[index1].GetValue(0) as NodeObject;
                        if (node2 != null && node3 != null)
                        {
                            nodes[index1 - 1].SetValue(0, node3);
                            nodes[index1].SetValue(0, node2);
                            ExchangeChildren(nodes[index1], nodes[index1 - 1]);
                            this.tlMenu.FocusedNode = nodes[index1 - 1];
                        }
                    }
                }
            }
        }

        private void btMoveDown_Click(object sender, EventArgs e)
        {
            if (this.tlMenu.FocusedNode != null)
            {
                TreeListNode node1 = this.tlMenu.FocusedNode;
                TreeListNodes nodes = null;
                if (node1.ParentNode != null)
                {
                    nodes = node1.ParentNode.Nodes;
                }
                else
                {
                    nodes = this.tlMenu.Nodes;
                }
                if (nodes != null)
                {
                    int index1 = nodes.IndexOf(node1);
                    // Only a row that is not last can move down. Example: with 3 siblings, indices
                    // 0 and 1 qualify.
                    if (index1 <= nodes.Count - 2)
                    {
                        NodeObject node2 = nodes[index1].GetValue(0) as NodeObject;
                        NodeObject node3 = nodes[index1 + 1].GetValue(0) as NodeObject;
                        if (node2 != null && node3 != null)
                        {
                            nodes[index1].SetValue(0, node3);
                            nodes[index1 + 1].SetValue(0, node2);
                            ExchangeChildren(nodes[index1], nodes[index1 + 1]);

                            this.tlMenu.FocusedNode = nodes[index1 + 1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves only the direct children's column-0 values between the two rows. Any rows below
        /// those children are deleted with them and not recreated, which matches the two-level tree
        /// built by btInsert_Click.
        /// </summary>
        private void ExchangeChildren(TreeListNode node1, TreeListNode node2)
        {
            List<object> list1 = new List<object>();
            // Walking from the last child while inserting at index 0 keeps the original order, and
            // deleting from the end keeps the lower indices valid.
            for (int i = node1.Nodes.Count - 1; i >= 0; i--)
            {
                list1.Insert(0, node1.Nodes[i].GetValue(0));
                this.tlMenu.DeleteNode(node1.Nodes[i]);
            }
            List<object> list2 = new List<object>();
            for (int i = node2.Nodes.Count - 1; i >= 0; i--)
            {
                list2.Insert(0, node2.Nodes[i].GetValue(0));
                this.tlMenu.DeleteNode(node2.Nodes[i]);
            }
            foreach (var item in list1)
            {
                this.tlMenu.AppendNode(new object[] { item }, node2);
            }

            foreach (var item in list2)
            {
                this.tlMenu.AppendNode(new object[] { item }, node1);
            }
            node1.ExpandAll();
            node2.ExpandAll();
        }

        private void tlMenu_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (this.tlMenu.FocusedNode != null)
            {
                TreeListNode node = this.tlMenu.FocusedNode;
                NodeObject obj = node.GetValue(0) as NodeObject;
                if (obj != null)
                {
                    // shieldEdit stops teName_EditValueChanged during this fill. Without it,
                    // setting teNameEN would write the new English name together with the old
                    // Chinese text into the newly focused node.
                    shieldEdit = true;
                    this.teNameEN.Text = obj.ViewName;
                    this.teNameCN.Text = obj.ViewNameCN;
                    this.lbPath.Text = obj.Path;
                    shieldEdit = false;
                }
            }
            else
            {
                shieldEdit = true;
                this.teNameEN.Text = "";
                this.teNameCN.Text = "";
                this.lbPath.Text = "";
                shieldEdit = false;
            }
        }

        //打开workpace中的page页面, 显示在menu中，注意保存
        private void btFile_Click(object sender, EventArgs e)
        {
            // Page content can only be attached to item rows at MAX_LEVEL, not to groups.
            if (this.tlMenu.FocusedNode == null || this.tlMenu.FocusedNode.Level != ProductMenuUI.MAX_LEVEL)
            {
                return;
            }

            // Only one picker dialog is kept; an earlier one is disposed before a new one is
            // built.
            if (myWsForm != null && !myWsForm.IsDisposed)
            {
                myWsForm.Dispose();
            }

            var userName = this.cbUser.EditValue?.ToString() ?? "";
            var filePath = CreateMyWSXmlPath(userName);
            var wslist = new List<ItemObject>();
            // The dialog lists every item in the favourite group tree, flattened by
            // AddGroupSubItem.
            AddGroupSubItem(PageManager.UserConfig.FavGroup, wslist);
            myWsForm = new MyWorkspaceForm(wslist);

            myWsForm.Location = new System.Drawing.Point(MousePosition.X + 5, MousePosition.Y + 5);
            if(myWsForm.ShowDialog(this.FindForm())== DialogResult.OK)
            {
                // These assignments fire teName_EditValueChanged with shieldEdit off, so the
                // chosen names are also written into the focused node.
                if(this.ceUseLocalName.Checked)
                {
                    this.teNameEN.Text = myWsForm.SelectedObject.ViewName;
                    this.teNameCN.Text = myWsForm.SelectedObject.ViewNameCN;
                }

                string strContent = "";
                if (myWsForm.SelectedObject.IsZip)
                {
                    // Zipped items hold Base64 text that is unzipped to XML; other items provide
                    // their Layout's inner XML.
                    strContent = Brivalin.Frame.Utils.ZipUtil.UnzipFromBase64(myWsForm.SelectedObject.ZipContent);
                }
                else
                {
                    strContent = myWsForm.SelectedObject.Layout.InnerXml;
                }

                var nodeObject = (this.tlMenu.FocusedNode.GetValue(0) as NodeObject);
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.LoadXml(strContent);
                nodeObject.Content = document;
            }
        }

        private void AddGroupSubItem(GroupObject group, List<ItemObject> list)
        {
            // Depth first, with a group's own items before those of its subgroups. Example: G[i1]
            // with subgroups S1[s1] and S2[s2] gives [i1, s1, s2].
            list.AddRange(group.Items);
            foreach (GroupObject subGroup in group.Groups)
            {
                AddGroupSubItem(subGroup, list);
            }
        }


        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            // Each picker is disabled while its table is filled and enabled again by the fill
            // method. Any other id is ignored.
            switch(UserControlId)
            {
                case "ProductMenu": //菜单名的载入
                    {
                        this.EnableControl(this.xtraEdtJoinCom1, false);
                        this.EnableControl(this.btClear, false);
                        SetProductMenuData(table);
                        break;
                    }
                case "Product": //工厂名的载入
                    {
                        this.EnableControl(this.xtraEdtJoinCom2, false);
                        SetProductData(table);
                        break;
                    }
            }
        }

        private void SetProductData(object obj)
        {
            try
            {
                DataTable table = obj as DataTable;
                string xml = Ats.Pingo.Utilites.MenuBuilder.MenuBuilderServer.AllProducts();
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.LoadXml(xml);
                // Every Product element in the document adds a row with ShortName and Name; the
                // table needs both columns. An element missing either child throws and is skipped
                // by the inner catch.
                XmlNodeList nodes = document.SelectNodes("//Product");
                foreach (System.Xml.XmlNode node in nodes)
                {
                    try
                    {
                        var tmpRow = table.NewRow();
                        tmpRow["ShortName"] = node["ShortName"].InnerText;
                        tmpRow["Name"] = node["Name"].InnerText;
                        table.Rows.Add(tmpRow);
                    }
                    catch { }
                }
            }
            catch { }
            // Runs after any swallowed error, so the picker never stays disabled.
            this.EnableControl(this.xtraEdtJoinCom2, true);
        }


        private void SetProductMenuData(object obj)
        {
            try
            {
                DataTable table = obj as DataTable;
                string xml = Ats.Pingo.Utilites.MenuBuilder.MenuBuilderServer.AllMenus();
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.LoadXml(xml);
                // Same as SetProductData but for Menu elements. The Clear button is locked
                // together with the picker.
                XmlNodeList nodes = document.SelectNodes("//Menu");
                foreach (System.Xml.XmlNode node in nodes)
                {
                    try
                    {
                        var tmpRow = table.NewRow();
                        tmpRow["ShortName"] = node["ShortName"].InnerText;
                        tmpRow["Name"] = node["Name"].InnerText;
                        table.Rows.Add(tmpRow);
                    }
                    catch { }
                }
            }
            catch { }
            this.EnableControl(this.xtraEdtJoinCom1, true);
            this.EnableControl(this.btClear, true);
        }


        /// <summary>
        /// Same marshalling as EnableBarItem, for controls; used from the UI thread and from worker
        /// threads alike.
        /// </summary>
        private void EnableControl(Control item, bool b)
        {
            if (this.InvokeRequired)
            {
                EnableControlDel tmpd = new EnableControlDel(EnableControl);
                this.Invoke(tmpd, new object[] { item, b });
            }
            else
            {
                item.Enabled = b;
            }
        }
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
        }

        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
        }
        /// <summary>
        /// Invoke needs a delegate type matching each helper's signature; these four serve the
        /// self-reinvoking helpers above.
        /// </summary>
        private delegate void EnableBarItemDel(BarItem item, bool b);
        private delegate void EnableControlDel(Control item, bool b);
        private delegate void SetConfigObjectDel(ConfigObject obj);
        private delegate void SetMenuDel();
    }
}

namespace Brivalin.Plugin.Quariro.Utilities.MenuBuilder
{
    partial class ProductMenuUI
    {
        /// <summary>
        /// True only while tlMenu_FocusedNodeChanged fills the name boxes.
        /// </summary>
        private bool shieldEdit = false;
        /// <summary>
        /// Root that Reset restores. SetNodeObject sets it to the root it receives, and a save
        /// replaces it with a clone of what was sent.
        /// </summary>
        private NodeObject originRoot = null;
        private MyWorkspaceForm myWsForm = null;
#region IPluginDevImpl

        /// <summary>
        /// Of these plugin host methods, only GetClassName and the Start, Stop and IsStarted trio
        /// return anything that varies; the rest do nothing or return fixed values.
        /// </summary>
        public void ChangeFontSize(float size)
        {
        }

        public bool Copy()
        {
            return false;
        }

        public bool Cut()
        {
            return false;
        }

        public void ExchangeMessage(object msg)
        {
        }

        public string GetAboutInfo()
        {
            return "";
        }

        public string GetClassName()
        {
            // Uses the runtime type, so a subclass reports its own full name.
            return this.GetType().FullName;
        }

        public string GetParameter()
        {
            return "";
        }

        public string GetUID()
        {
            return "";
        }

        public string GetVersion()
        {
            return "";
        }

        public int IsEditAble()
        {
            return 0;
        }

        public int IsFormatAble()
        {
            return 0;
        }

        /// <summary>
        /// Set by Start, cleared by Stop, and only read by IsStarted.
        /// </summary>
        private bool isStarted = false;
        public bool IsStarted()
        {
            return isStarted;
        }

        public void LinkedMessage(string msg)
        {
        }

        public bool Paste()
        {
            return false;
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

        public void Start()
        {
            isStarted = true;
        }

        public void Stop()
        {
            isStarted = false;
        }

        #endregion

        public NodeObject CreateNodeObject()
        {
            // The root is a fresh object that is not a row; each top-level row becomes one of its
            // children.
            NodeObject node = new NodeObject();
            node.ViewName = "root node";
            node.ViewNameCN = "根节点";
            for (int i = 0; i < this.tlMenu.Nodes.Count; i++)
            {
                TreeListNode item = this.tlMenu.Nodes[i];
                node.Children.Add(ToNodeObject(item, item.Level, i));
            }
            return node;
        }

        private NodeObject ToNodeObject(TreeListNode item, int level, int order)
        {
            // Reuses the row's own object. Children are cleared and rebuilt from the tree, so
            // deleted or moved rows do not linger. Example: group A with a1 and a2 gives A Level 0
            // Order 0, a1 Level 1 Order 0, a2 Level 1 Order 1.
            NodeObject node = item.GetValue(0) as NodeObject;
            node.Level = level;
            node.Order = order;
            node.Children.Clear();
            for (int i = 0; i < item.Nodes.Count; i++)
            {
                TreeListNode node2 = item.Nodes[i];
                node.Children.Add(ToNodeObject(node2, node2.Level, i));
            }
            return node;
        }

        public void SetNodeObject(NodeObject root)
        {
            // originRoot keeps the passed root, while the rows get a clone, so editing rows never
            // changes what Reset restores.
            this.originRoot = root;
            this.tlMenu.ClearNodes();
            root = root.Clone() as NodeObject;
            foreach (NodeObject node in root.Children)
            {
                AppendNode(node, null);
            }
            this.tlMenu.ExpandAll();
        }

        /// <summary>
        /// Recurses depth first and mirrors every level of the object tree. This method itself does
        /// not apply MAX_LEVEL.
        /// </summary>
        private void AppendNode(NodeObject item, TreeListNode parent)
        {
            TreeListNode item2 = null;
            if (parent == null)
            {
                item2 = this.tlMenu.AppendNode(new object[] { item }, -1);
            }
            else
            {
                item2 = this.tlMenu.AppendNode(new object[] { item }, parent);
            }
            foreach (NodeObject node in item.Children)
            {
                AppendNode(node, item2);
            }
        }

        private void teName_EditValueChanged(object sender, EventArgs e)
        {
            // Both name boxes are written together, so an edit in either box updates both names of
            // the focused node.
            if (this.tlMenu.FocusedNode != null && !shieldEdit)
            {
                TreeListNode node = this.tlMenu.FocusedNode;
                NodeObject obj = node.GetValue(0) as NodeObject;
                if (obj != null)
                {
                    obj.ViewName = this.teNameEN.Text;
                    obj.ViewNameCN = this.teNameCN.Text;
                    // The same object is set back into column 0, so the change passes through the
                    // tree's value setter and not only through the object.
                    node.SetValue(0, obj);
                }
            }
        }
    }
}
