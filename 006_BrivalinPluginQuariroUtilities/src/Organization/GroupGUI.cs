/*
 * Manages groups of a chosen type and location, and the items in each group, inside a plugin
 * panel: groups appear in the left list and the selected group's items in the right list. The type
 * combo, the location combo and the selected group together form the search key that
 * getSearchParas reads. Changing any of them clears the matching list on the UI thread, shows a
 * loading overlay and queues a ThreadPool worker. The worker calls OrganizationDataSource, then
 * goes back through Invoke to rebind the list box and hide the overlay. Add and delete handlers
 * first save through the data source and change the local lists only when it returns true, and
 * setBtnEnable is rerun after list changes so the buttons follow the current selections and
 * counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.DAL.Interface;
using Ats.DAL.WebService;
using Brivalin.UI.Loading;
using Brivalin.Quariro.Utils;
using Brivalin.UI;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 角色组界面
    /// </summary>
    public class GroupGUI :
        IPluginDevImpl
    {
        /// <summary>
        /// One data source shared by the UI handlers and the worker threads for reads and writes.
        /// </summary>
        private OrganizationDataSource dataSource = new OrganizationDataSource();

        /// <summary>
        /// Group type labels from the data source; bindGroupType copies them into cbeGroupType and
        /// selects the one at index 0.
        /// </summary>
        private IList<string> groupTypeList = new List<string>();
        /// <summary>
        /// Location short names; the local location is kept at index 0, so bindLocation makes it
        /// the default selection.
        /// </summary>
        private IList<string> locationList = new List<string>();
        /// <summary>
        /// Groups for the current type and location, bound as the data source of ListBoxGroup. List
        /// box indexes are used directly as indexes into this list, so the two must stay in the
        /// same order. Workers replace this reference with the list the data source returns.
        /// </summary>
        private IList groupList = new ArrayList();
        /// <summary>
        /// Items of the selected group, bound to listBoxGroupItems in the same way; its count also
        /// decides whether a group may be deleted.
        /// </summary>
        private IList groupItemList = new ArrayList();


        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl lbcGroupType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbeGroupType;
        private DevExpress.XtraEditors.ComboBoxEdit cbeLocation;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton btnAddGroup;
        private DevExpress.XtraEditors.SimpleButton btnDeleteGroup;
        private DevExpress.XtraEditors.LabelControl lbcGroupType2;
        private DevExpress.XtraEditors.ListBoxControl ListBoxGroup;
        private DevExpress.XtraEditors.SimpleButton btnAddItem;
        private DevExpress.XtraEditors.SimpleButton btnDeleteItem;
        private DevExpress.XtraEditors.LabelControl lbcGroupItemTitle;
        private DevExpress.XtraEditors.ListBoxControl listBoxGroupItems;
        private DevExpress.Utils.ImageCollection m_imageCollection;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAll;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Buttons are evaluated once before any data exists, so all four list-dependent buttons
        /// start disabled. The local location is seeded here and seeded again after
        /// getLocationBySync clears the list.
        /// </summary>
        public GroupGUI()
            : base()
        {
            InitializeComponent();

            this.setBtnEnable();
            this.locationList.Add(Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
        }

        /// <summary>
        /// Asks for a short name and rejects it if a group with that name exists. Otherwise it
        /// creates a group object of the subtype for the selected type, saves it, then adds,
        /// rebinds and selects it locally. Exceptions are only written to the console.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Type and location are read before the dialog opens, so the new group takes the
                // values shown when the button was pressed.
                string groupType = this.cbeGroupType.Text.Trim();
                string location = this.cbeLocation.Text.Trim();
                NewDataGroup gui = new NewDataGroup();
                if (gui.ShowDialog().Equals(DialogResult.OK))
                {
                    //check  group exist or not 
                    foreach (Group g in this.groupList)
                    {
                        // The check is case-insensitive and ignores spaces around the entered
                        // name: an existing "ABC" blocks an entry of " abc ", because both sides
                        // become "ABC".
                        if (g.ShortName.ToUpper().Equals(gui.GroupShortName.Trim().ToUpper()))
                        {
                            MsgBox.WarnMsgBox("Warning!", new string[] { groupType + "The  Item has been there!", groupType + "项名已存在！" });
                            return;
                        }
                    }

                    //add group
                    Group newGroupBo = new Group();
                    // The Group created on the line above is returned unchanged when the type
                    // label is not recognised, so an unknown type still yields a plain Group.
                    newGroupBo = createGroupBoByGroupType(newGroupBo, groupType);
                    // The stored name is the dialog value as entered, not the trimmed form used in
                    // the duplicate check.
                    newGroupBo.ShortName = gui.GroupShortName;
                    newGroupBo.Location = location;
                    bool flag = dataSource.AddGroupByGroupType(newGroupBo, groupType);
                    // A false result leaves the list untouched and shows no message.
                    if (flag)
                    {
                        this.groupList.Add(newGroupBo);
                        this.allGroupsRefresh();
                        this.ListBoxGroup.SelectedValue = newGroupBo;
                    }
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }



        /// <summary>
        /// Maps a group type label, in its English or its Chinese form, to a new instance of the
        /// matching Group subtype; any other label returns the argument g. Labels must match
        /// exactly, so extra or different spacing falls to the default case.
        /// </summary>
        private static Group createGroupBoByGroupType(Group g, string groupType)
        {
            switch (groupType)
            {
                case "Role Group":
                case "角色 组":
                    g = new RoleGroup();
                    break;
                case "Folder Group":
                case "头组 组":
                    g = new FolderGroup();
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    g = new CPTYGroup();
                    break;
                default:
                    break;
            }
            return g;
        }

        /// <summary>
        /// Uses the same label mapping as createGroupBoByGroupType, producing the matching
        /// GroupItem subtype or returning g unchanged for an unknown label.
        /// </summary>
        private static GroupItem createGroupItemBoByGroupType(GroupItem g, string groupType)
        {
            switch (groupType)
            {
                case "Role Group":
                case "角色 组":
                    g = new RoleGroupItem();
                    break;
                case "Folder Group":
                case "头组 组":
                    g = new FolderGroupItem();
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    g = new CPTYGroupItem();
                    break;
                default:
                    break;
            }
            return g;
        }

        /// <summary>
        /// Deletes the selected group through the data source and, on success, removes it locally
        /// and rebinds. The button is enabled only while no items are loaded for the selected group
        /// (see setBtnEnable).
        /// </summary>
        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ListBoxGroup.SelectedIndex > -1)
                {
                    // The selected index is used as a position in groupList, which relies on
                    // ListBoxGroup being bound to that list.
                    Group g = this.groupList[this.ListBoxGroup.SelectedIndex] as Group;
                    if (g != null)
                    {
                        // The type is passed as the untrimmed combo text, while the add path uses
                        // the trimmed value.
                        bool flag = this.dataSource.DeleteGroupByGroupType(g, this.cbeGroupType.Text);
                        if (flag)
                        {
                            this.groupList.Remove(g);
                            this.allGroupsRefresh();
                            this.setBtnEnable();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }




        /// <summary>
        /// Opens GroupItemGUI with the current item list, type, location and group name, then saves
        /// the items it returns as one batch. Only if that save succeeds are the items appended
        /// locally, each selected in turn, and the list rebound.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                string groupType = this.cbeGroupType.Text.Trim();
                string location = this.cbeLocation.Text.Trim();
                // With DisplayMember set to ShortName, this is the selected group's short name.
                string groupName = this.ListBoxGroup.Text.Trim();
                GroupItemGUI gui = new GroupItemGUI(this.groupItemList, groupType, location, groupName);
                if (gui.ShowDialog().Equals(DialogResult.OK))
                {
                    // A cancelled dialog, or a null or empty selection, saves nothing.
                    if (gui.SelectGroupItemList != null && gui.SelectGroupItemList.Count > 0)
                    {
                        bool flag = this.dataSource.AddGroupItemByGroupTypeAndGroupName(gui.SelectGroupItemList, this.cbeGroupType.Text);
                        if (flag)
                        {
                            foreach (GroupItem item in gui.SelectGroupItemList)
                            {
                                this.groupItemList.Add(item);
                                this.listBoxGroupItems.SelectedValue = item;
                            }
                            this.allGroupItemsRefresh();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
        }




        /// <summary>
        /// Deletes the selected item, identified together with the current type, group name and
        /// location, and removes it locally on success.
        /// </summary>
        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listBoxGroupItems.SelectedIndex > -1)
                {
                    // Follows the same index-to-list rule as groups: listBoxGroupItems must be
                    // bound to groupItemList.
                    GroupItem g = this.groupItemList[this.listBoxGroupItems.SelectedIndex] as GroupItem;
                    if (g != null)
                    {
                        bool flag = this.dataSource.DeleteGroupItemByGroupTypeAndGroupName(g, this.cbeGroupType.Text, ListBoxGroup.Text, cbeLocation.Text);
                        if (flag)
                        {
                            this.groupItemList.Remove(g);
                            this.allGroupItemsRefresh();
                            // Rerunning setBtnEnable here re-enables Delete Group once the last
                            // item is gone.
                            this.setBtnEnable();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);

            }

        }

        /// <summary>
        /// Calls the same delete method with null in place of an item, for the current type, group
        /// and location. On success the local item list is emptied in place and the list box is
        /// repainted rather than rebound.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = this.dataSource.DeleteGroupItemByGroupTypeAndGroupName(null, this.cbeGroupType.Text, this.ListBoxGroup.Text, this.cbeLocation.Text);

                if (flag)
                {
                    this.groupItemList.Clear();
                    this.listBoxGroupItems.Refresh();
                    this.setBtnEnable();
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);

            }
        }


        /// <summary>
        /// Attached to ListBoxGroup.SelectedValueChanged. Choosing another group recomputes the
        /// buttons and reloads that group's items.
        /// </summary>
        private void ListBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setBtnEnable();
            this.getAllGroupItemByGroupTypeAndLocationSync();
        }

        private void listBoxGroupItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setBtnEnable();
        }

        /// <summary>
        /// Copies the type label to the caption above the group list, then reloads groups and
        /// items. Both reloads are queued at once, so the item query uses whatever group text
        /// ListBoxGroup shows at that moment, while the new groups are bound later by a worker.
        /// </summary>
        private void cbeGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lbcGroupType2.Text = this.cbeGroupType.Text;

            this.getAllGroupByGroupTypeAndLocationSync();
            this.getAllGroupItemByGroupTypeAndLocationSync();
            this.setBtnEnable();
        }


        /// <summary>
        /// Performs the same reload as a type change, without touching the caption.
        /// </summary>
        private void cbeLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.getAllGroupByGroupTypeAndLocationSync();
            this.getAllGroupItemByGroupTypeAndLocationSync();
            this.setBtnEnable();
        }



        #region WaitControl
        /// <summary>
        /// Overlay for the group list; SetLoading1 shows or hides it and is called from both the UI
        /// thread and workers.
        /// </summary>
        private Loading load1 = new Loading();
        /// <summary>
        /// Off the UI thread it calls itself again through Invoke, which blocks the worker until
        /// the UI thread has shown or hidden the overlay.
        /// </summary>
        private void SetLoading1(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> load = SetLoading1;
                this.Invoke(load, flag);
            }
            else
            {
                if (flag)
                {
                    load1.Show(this.ListBoxGroup);

                }
                else
                {
                    load1.Hide();

                }

            }
        }

      

        /// <summary>
        /// Separate overlay for the item list, so group loads and item loads show and hide
        /// independently.
        /// </summary>
        private Loading load2 = new Loading();
        private void SetLoading2(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> load = SetLoading2;
                this.Invoke(load, flag);
            }
            else
            {
                if (flag)
                {
                    load2.Show(this.listBoxGroupItems);

                }
                else
                {
                    load2.Hide();

                }

            }
        }
        #endregion


        /// <summary>
        /// 设置按钮是否可用 
        /// </summary>
        private void setBtnEnable()
        {
            // Workers reach this method through the refresh methods, so the check hands the work
            // to the UI thread through the CbSimple delegate.
            if (this.InvokeRequired)
            {
                CbSimple fun = setBtnEnable;
                this.Invoke(fun);
            }
            else
            {
                //add new items
                if (this.ListBoxGroup.SelectedIndex > -1 && this.groupList.Count > 0)
                {
                    // Adding items needs both a selected group and a non-empty group list.
                    this.btnAddItem.Enabled = true;
                }
                else
                {
                    this.btnAddItem.Enabled = false;
                }
                //delete a group only while it has no items
                if (this.ListBoxGroup.SelectedIndex > -1 && groupItemList.Count <= 0 && this.groupList.Count > 0)
                {
                    // A group can be deleted only while it is selected and no items are loaded for
                    // it. For example, a group with 2 loaded items keeps this button disabled
                    // until both items are removed.
                    this.btnDeleteGroup.Enabled = true;
                }
                else
                {
                    this.btnDeleteGroup.Enabled = false;
                }

                //delete all the items
                if (this.groupItemList.Count > 0)
                {
                    // Delete All needs at least one loaded item and does not depend on a
                    // selection.
                    this.btnDeleteAll.Enabled = true;
                }
                else
                {
                    this.btnDeleteAll.Enabled = false;
                }

                //delete 
                if (this.listBoxGroupItems.SelectedIndex > -1 && this.groupItemList.Count > 0)
                {
                    this.btnDeleteItem.Enabled = true;
                }
                else
                {
                    this.btnDeleteItem.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Runs on Load. Group types are fetched on the UI thread, locations are fetched by a
        /// worker, and the group and item loads are queued right away. Those loads read the combos
        /// at once, so each one stops early and only hides its overlay if a value it needs is still
        /// empty.
        /// </summary>
        private void InitData()
        {
            //initial grouptype 
            this.getGroupType();
            this.getLocationBySync();
            this.getAllGroupByGroupTypeAndLocationSync();
            this.getAllGroupItemByGroupTypeAndLocationSync();
        }

        /// <summary>
        /// Clears the stored labels and combo entries before loading, so a repeat call does not
        /// duplicate entries. Any failure, including an empty or null result reaching
        /// bindGroupType, is only logged.
        /// </summary>
        private void getGroupType()
        {
            try
            {
                this.groupTypeList.Clear();
                this.cbeGroupType.Properties.Items.Clear();
                this.cbeGroupType.Refresh();

                this.groupTypeList = this.dataSource.getGroupType();
                this.bindGroupType();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);

            }
        }

        private void bindGroupType()
        {
            if (this.InvokeRequired)
            {
                CbSimple fun = this.bindGroupType;
                this.Invoke(fun);
            }
            else
            {
                foreach (string s in groupTypeList)
                {
                    this.cbeGroupType.Properties.Items.Add(s);
                }

                // Preselects the first label, so at least one label must be present here.
                this.cbeGroupType.Text = groupTypeList[0];
            }
        }

        /// <summary>
        /// Resets the location list and combo, puts the local location first, then queues
        /// getLocation to add the others on a worker.
        /// </summary>
        private void getLocationBySync()
        {
            this.locationList.Clear();
            this.cbeLocation.Properties.Items.Clear();
            this.cbeLocation.Refresh();
            this.locationList.Add(Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
            ThreadPool.QueueUserWorkItem(this.getLocation);
        }
        /// <summary>
        /// Worker body; the state object is ignored. Remote locations are appended only when their
        /// short name is non-empty and not already present, so the local entry stays first and
        /// duplicates collapse into one.
        /// </summary>
        private void getLocation(object o)
        {
            try
            {
                // Other locations are fetched only when the local location is "QUARIRO".
                // Otherwise the local location is the only choice.
                if (LocalParams.LOCATION_PARAM.Equals("QUARIRO"))
                {
                    IList<EdtJoinCom> edtComs = this.dataSource.LocationSelect();

                    foreach (EdtJoinCom com in edtComs)
                    {
                        if (!this.locationList.Contains(com.ShortName) && !string.IsNullOrEmpty(com.ShortName))
                        {
                            this.locationList.Add(com.ShortName);
                        }
                    }
                }
                // Reached whether or not the remote lookup ran, so the combo gets at least the
                // local location unless an exception is thrown earlier.
                this.bindLocation();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        private void bindLocation()
        {
            if (this.InvokeRequired)
            {
                CbSimple fun = this.bindLocation;
                this.Invoke(fun);
            }
            else
            {
                foreach (string s in locationList)
                {
                    this.cbeLocation.Properties.Items.Add(s);
                }
                // The guard keeps an empty list from failing at index 0; when only the local
                // location is present, it becomes the selection.
                if (locationList.Count > 0)
                {
                    this.cbeLocation.Text = locationList[0];
                }
            }
        }


        /// <summary>
        /// Clears groups on the UI thread, shows the group overlay and queues the load only when
        /// type and location are both non-empty. Otherwise it hides the overlay straight away. The
        /// group name is not needed here.
        /// </summary>
        private void getAllGroupByGroupTypeAndLocationSync()
        {
            this.groupList.Clear();
            this.ListBoxGroup.Refresh();
            this.setBtnEnable();
            this.SetLoading1(true);

            string[] a = this.getSearchParas();
            if (a.Length >= 2 && !string.IsNullOrEmpty(a[0]) && !string.IsNullOrEmpty(a[1]))
            {
                ThreadPool.QueueUserWorkItem(this.getAllGroupByGroupTypeAndLocation, a);
            }
            else
            {
                this.SetLoading1(false);
            }
        }


        /// <summary>
        /// Worker body for the group load, receiving the array built by getSearchParas. A null
        /// result becomes an empty list. When the result is empty, allGroupsRefresh is skipped, so
        /// ListBoxGroup is not rebound to the new list.
        /// </summary>
        private void getAllGroupByGroupTypeAndLocation(object o)
        {
            string[] a = o as string[];
            try
            {
                groupList = this.dataSource.getAllGroupByGroupTypeAndLocation(a);

                if (groupList == null)
                {
                    groupList = new List<Group>();
                }
                if (this.groupList.Count > 0)
                {
                    this.allGroupsRefresh();
                }

                this.SetLoading1(false);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        /// <summary>
        /// Rebinds ListBoxGroup to the current groupList on the UI thread, showing each ShortName.
        /// Rebinding is needed because workers replace the groupList reference instead of filling
        /// the bound list.
        /// </summary>
        private void allGroupsRefresh()
        {
            if (this.InvokeRequired)
            {
                CbSimple fun = this.allGroupsRefresh;
                this.Invoke(fun);
            }
            else
            {
                this.ListBoxGroup.DisplayMember = "ShortName";
                this.ListBoxGroup.DataSource = this.groupList;
                this.ListBoxGroup.Refresh();
                this.setBtnEnable();
            }
        }



        /// <summary>
        /// Follows the same pattern for items but requires all three search values, so nothing
        /// loads until a group is selected.
        /// </summary>
        private void getAllGroupItemByGroupTypeAndLocationSync()
        {
            this.groupItemList.Clear();
            this.listBoxGroupItems.Refresh();
            this.setBtnEnable();
            this.SetLoading2(true);
            string[] a = this.getSearchParas();
            if (a.Length >= 3 && !string.IsNullOrEmpty(a[0]) && !string.IsNullOrEmpty(a[1]) && !string.IsNullOrEmpty(a[2]))
            {
                ThreadPool.QueueUserWorkItem(this.getAllGroupItemByGroupTypeAndLocation, a);
            }
            else
            {
                this.SetLoading2(false);
            }
        }

        /// <summary>
        /// Worker body for the item load, querying by type, location and group name, with the same
        /// handling of null and empty results as the group load.
        /// </summary>
        private void getAllGroupItemByGroupTypeAndLocation(object o)
        {
            string[] a = o as string[];
            try
            {
                groupItemList = this.dataSource.getExistsAllGroupItemByGroupTypeAndLocation(a);

                if (groupItemList == null)
                {
                    groupItemList = new List<GroupItem>();
                }

                if (this.groupItemList.Count > 0)
                {
                    this.allGroupItemsRefresh();
                }

                this.SetLoading2(false);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }



        /// <summary>
        /// Rebinds listBoxGroupItems to the current groupItemList by ShortName on the UI thread and
        /// recomputes the buttons.
        /// </summary>
        private void allGroupItemsRefresh()
        {
            if (this.InvokeRequired)
            {
                CbSimple fun = this.allGroupItemsRefresh;
                this.Invoke(fun);
            }
            else
            {
                this.listBoxGroupItems.DisplayMember = "ShortName";
                this.listBoxGroupItems.DataSource = this.groupItemList;
                this.listBoxGroupItems.Refresh();
                this.setBtnEnable();
            }
        }




        /// <summary>
        /// Builds the search key: index 0 is the type and index 1 the location, both trimmed, and
        /// index 2 is the selected group's display text, untrimmed. Callers check the length and
        /// the entries they need.
        /// </summary>
        private string[] getSearchParas()
        {
            string[] result = new string[3];
            result[0] = this.cbeGroupType.Text.Trim();
            result[1] = this.cbeLocation.Text.Trim();
            result[2] = this.ListBoxGroup.Text;
            return result;
        }



        /// <summary>
        /// Data loading starts here on Load rather than in the constructor.
        /// </summary>
        private void GroupGUI_Load(object sender, EventArgs e)
        {
            this.InitData();
        }

        /// <summary>
        /// Reloads both lists using the current type, location and group text.
        /// </summary>
        private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.getAllGroupByGroupTypeAndLocationSync();
            this.getAllGroupItemByGroupTypeAndLocationSync();
        }

        /// <summary>
        /// Disposes the components container, which holds the image collection, the bar manager and
        /// the image list, then the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the click, selection and Load handlers; texts, sizes and
        /// positions come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbcGroupType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbeGroupType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddGroup = new DevExpress.XtraEditors.SimpleButton();
            this.m_imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.btnDeleteGroup = new DevExpress.XtraEditors.SimpleButton();
            this.lbcGroupType2 = new DevExpress.XtraEditors.LabelControl();
            this.ListBoxGroup = new DevExpress.XtraEditors.ListBoxControl();
            this.btnAddItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteAll = new DevExpress.XtraEditors.SimpleButton();
            this.lbcGroupItemTitle = new DevExpress.XtraEditors.LabelControl();
            this.listBoxGroupItems = new DevExpress.XtraEditors.ListBoxControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeGroupType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListBoxGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxGroupItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.standaloneBarDockControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbcGroupType, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbeGroupType, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbeLocation, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbcGroupType
            // 
            this.lbcGroupType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcGroupType, "lbcGroupType");
            this.lbcGroupType.Name = "lbcGroupType";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cbeGroupType
            // 
            resources.ApplyResources(this.cbeGroupType, "cbeGroupType");
            this.cbeGroupType.Name = "cbeGroupType";
            this.cbeGroupType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeGroupType.Properties.Buttons"))))});
            this.cbeGroupType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeGroupType.SelectedIndexChanged += new System.EventHandler(this.cbeGroupType_SelectedIndexChanged);
            // 
            // cbeLocation
            // 
            resources.ApplyResources(this.cbeLocation, "cbeLocation");
            this.cbeLocation.Name = "cbeLocation";
            this.cbeLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeLocation.Properties.Buttons"))))});
            this.cbeLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeLocation.SelectedIndexChanged += new System.EventHandler(this.cbeLocation_SelectedIndexChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnAddGroup, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnDeleteGroup, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbcGroupType2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ListBoxGroup, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.btnAddItem, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnDeleteItem, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnDeleteAll, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbcGroupItemTitle, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.listBoxGroupItems, 3, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnAddGroup
            // 
            resources.ApplyResources(this.btnAddGroup, "btnAddGroup");
            this.btnAddGroup.ImageIndex = 1;
            this.btnAddGroup.ImageList = this.m_imageCollection;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // m_imageCollection
            // 
            this.m_imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imageCollection.ImageStream")));
            // 
            // btnDeleteGroup
            // 
            resources.ApplyResources(this.btnDeleteGroup, "btnDeleteGroup");
            this.btnDeleteGroup.ImageIndex = 2;
            this.btnDeleteGroup.ImageList = this.m_imageCollection;
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // lbcGroupType2
            // 
            resources.ApplyResources(this.lbcGroupType2, "lbcGroupType2");
            this.tableLayoutPanel3.SetColumnSpan(this.lbcGroupType2, 2);
            this.lbcGroupType2.Name = "lbcGroupType2";
            // 
            // ListBoxGroup
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ListBoxGroup, 2);
            resources.ApplyResources(this.ListBoxGroup, "ListBoxGroup");
            this.ListBoxGroup.Name = "ListBoxGroup";
            this.ListBoxGroup.SelectedValueChanged += new System.EventHandler(this.ListBoxGroup_SelectedIndexChanged);
            // 
            // btnAddItem
            // 
            resources.ApplyResources(this.btnAddItem, "btnAddItem");
            this.btnAddItem.ImageIndex = 1;
            this.btnAddItem.ImageList = this.m_imageCollection;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnDeleteItem
            // 
            resources.ApplyResources(this.btnDeleteItem, "btnDeleteItem");
            this.btnDeleteItem.ImageIndex = 2;
            this.btnDeleteItem.ImageList = this.m_imageCollection;
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // btnDeleteAll
            // 
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.ImageIndex = 4;
            this.btnDeleteAll.ImageList = this.m_imageCollection;
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // lbcGroupItemTitle
            // 
            resources.ApplyResources(this.lbcGroupItemTitle, "lbcGroupItemTitle");
            this.tableLayoutPanel3.SetColumnSpan(this.lbcGroupItemTitle, 3);
            this.lbcGroupItemTitle.Name = "lbcGroupItemTitle";
            // 
            // listBoxGroupItems
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.listBoxGroupItems, 3);
            resources.ApplyResources(this.listBoxGroupItems, "listBoxGroupItems");
            this.listBoxGroupItems.Name = "listBoxGroupItems";
            this.listBoxGroupItems.SelectedIndexChanged += new System.EventHandler(this.listBoxGroupItems_SelectedIndexChanged);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRefresh});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(565, 200);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Id = 0;
            this.btnRefresh.ImageIndex = 5;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "update0.ico");
            this.imageList1.Images.SetKeyName(1, "03650.ico");
            this.imageList1.Images.SetKeyName(2, "insert2.ico");
            this.imageList1.Images.SetKeyName(3, "02876.ico");
            this.imageList1.Images.SetKeyName(4, "Export.ico");
            this.imageList1.Images.SetKeyName(5, "Search.ico");
            this.imageList1.Images.SetKeyName(6, "top1.ico");
            this.imageList1.Images.SetKeyName(7, "top0.ico");
            this.imageList1.Images.SetKeyName(8, "refresh0.ico");
            this.imageList1.Images.SetKeyName(9, "01145.ico");
            this.imageList1.Images.SetKeyName(10, "01142.ico");
            this.imageList1.Images.SetKeyName(11, "01143.ico");
            this.imageList1.Images.SetKeyName(12, "01144.ico");
            // 
            // GroupGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "GroupGUI";
            this.Load += new System.EventHandler(this.GroupGUI_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeGroupType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListBoxGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxGroupItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
