/*
 * Shows the counterparties (groups of type P) configured for the local location as a tree under a
 * single location root, together with each counterparty's role text, and exports that list to
 * Excel. Loading and export run on pool threads, and each method that touches controls moves
 * itself onto the UI thread through Invoke. A load first fills the role-name map. It then queries
 * all groups into groupDic and the type-P groups, with their role links, into counterPartyDic.
 * Finally it rebuilds the tree by walking each counterparty up through groupDic to the root.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ats.Foundation.Utils;

namespace Brivalin.Plugin.Quariro.Utilities.CounterParty
{
    public partial class CounterPartyGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        #region 委托
        /// <summary>
        /// Used to move string-taking methods such as AddTreeListNodeByFolder and setStatusBar onto
        /// the UI thread.
        /// </summary>
        delegate void SimpleStr(string str);
        delegate void RefreshRefreshCounterPartyTreeDel();

        #endregion

        #region 属性

        /// <summary>
        /// 服务端接口
        /// </summary>
        public static Ats.DAL.Interface.StaticData.IATSGroupDALServer IATSGroupDALServer { get; set; }
        /// <summary>
        /// Static, so shared by all instances; Load assigns both services on every open, and
        /// CustRoleSelect resolves this one again if it is still null.
        /// </summary>
        public static Ats.DAL.Interface.DataManager.StaticData.ICustrolelinkDALServer ICustrolelinkDALServer { get; set; }

        #endregion

        #region 字段
        Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        /// <summary>
        /// The location root node; each refresh rebuilds it, and CreateTreeByObj uses it as the
        /// parent of top-level objects.
        /// </summary>
        DevExpress.XtraTreeList.Nodes.TreeListNode rootNode = null;
        /// <summary>
        /// Every group at the location, of any type, keyed by short name; CreateTreeByObj looks
        /// parents up here.
        /// </summary>
        Dictionary<string, CacheObj> groupDic = null;
        /// <summary>
        /// Only the type-P groups, with their role text; this drives both tree building and export.
        /// </summary>
        Dictionary<string, CacheObj> counterPartyDic = null;
        Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> rootNodeDic = null;
        /// <summary>
        /// Nodes already created, keyed by short name: pNodeDic holds objects directly under the
        /// root and pOtherNodeDic deeper ones, so a parent shared by several counterparties is
        /// appended once.
        /// </summary>
        Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> pNodeDic = null;
        Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> pOtherNodeDic = null;
        List<ExportData> listExPortData = null;
        /// <summary>
        /// Maps a role short name to its display comment; filled by selectCustRoleChinesename.
        /// </summary>
        Dictionary<string, string> custroleShortNameAndComm = null;
        /// <summary>
        /// Counterparty-to-role links for the type-P groups of the last load.
        /// </summary>
        List<Custrolel> linkL = null;
        #endregion

        #region 构造函数
        public CounterPartyGUI()
        {
            this.InitializeComponent();

            // Centers every column header; cells keep the designer alignment.
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn item in this.treeList1.Columns)
            {
                item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            // All caches start empty rather than null, so the first load can call Clear and Add on
            // them directly.
            this.counterPartyDic = new Dictionary<string, CacheObj>();
            this.groupDic = new Dictionary<string, CacheObj>();
            this.rootNodeDic = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>(){ };
            this.pNodeDic = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>(){ };
            this.pOtherNodeDic = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>(){ };
            this.listExPortData = new List<ExportData>();
            this.linkL = new List<Custrolel>();
            this.custroleShortNameAndComm = new Dictionary<string, string>() { };
        }
        #endregion

        #region 方法
        private void CounterPartyGUI_Load(object sender, System.EventArgs e)
        {
            // Both services are resolved by name from the Spring container each time the screen
            // loads.
            IATSGroupDALServer = Brivalin.Common.Core.SpringHelper.GetObject<Ats.DAL.Interface.StaticData.IATSGroupDALServer>("atsGroupDALServer");
            ICustrolelinkDALServer = Brivalin.Common.Core.SpringHelper.GetObject<Ats.DAL.Interface.DataManager.StaticData.ICustrolelinkDALServer>("ICustrolelinkDALServer");
            // Loading runs on a pool thread so the form stays responsive. Role names are loaded
            // first because SelectP reads them when it sets each counterparty's role text. The
            // buttons are disabled before queuing, so refresh cannot start a second load alongside
            // this one; InitCounterPartyTree enables them again.
            this.setBtable(false);
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                selectCustRoleChinesename();
                InitCounterPartyTree();
            });


        }
        
        /// <summary>
        /// false means busy (buttons off, loading overlay over the tree) and true means idle
        /// (buttons on, overlay hidden). Invoke blocks the worker until the UI thread has applied
        /// the change.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (base.InvokeRequired)
            {
                Invoke(new Action<bool>(setUIStatus), new object[] { status });
            }
            else
            {
                setBtable(status);
                if (status)
                {
                    this.loading.Hide();
                }
                else
                {
                    this.loading.Show(this.treeList1);
                }
            }
        }

        /// <summary>
        /// Enables or disables both buttons together, from any thread.
        /// </summary>
        private void setBtable(bool flag)
        {
            if (base.InvokeRequired)
            {
                SimpleBool b = new SimpleBool(setBtable);
                base.Invoke(b, new object[] { flag });
            }
            else
            {
                this.sbExport.Enabled = flag;
                this.sbSearch.Enabled = flag;

            }
        }

        private void InitCounterPartyTree()
        {

            // The caches are emptied first because SelectAll and SelectP use Dictionary.Add, which
            // throws on a key already present. The node caches are cleared too, since
            // RefreshCounterPartyTree discards the old nodes.
            this.setUIStatus(false);
            this.groupDic.Clear();
            this.counterPartyDic.Clear();

            this.pNodeDic.Clear();
            this.pOtherNodeDic.Clear();

            // SelectAll must run before the tree is built, because CreateTreeByObj finds every
            // parent in groupDic; SelectP fills the counterparties that become the leaves.
            this.SelectAll();
            this.SelectP();
            this.RefreshCounterPartyTree();
            this.setUIStatus(true);

        }
        private void RefreshCounterPartyTree()
        {
            // The tree is cleared and refilled inside a single UI-thread call.
            if (base.InvokeRequired)
            {
                RefreshRefreshCounterPartyTreeDel del = new RefreshRefreshCounterPartyTreeDel(this.RefreshCounterPartyTree);
                base.Invoke(del);
            }
            else
            {
                this.treeList1.ClearNodes();
                this.getRootNode();
                // A counterparty whose parent chain is not found in groupDic gets no node but
                // stays in counterPartyDic, so it still appears in the export.
                foreach (string shortName in this.counterPartyDic.Keys)
                {
                    this.AddTreeListNodeByFolder(shortName);
                }
                this.treeList1.ExpandAll();
            }
        }

        private void AddTreeListNodeByFolder(string counterPshortname)
        {
            // The Invoke branch applies only off the UI thread; when called from
            // RefreshCounterPartyTree this already runs there.
            if (base.InvokeRequired)
            {
                SimpleStr str = new SimpleStr(this.AddTreeListNodeByFolder);
                base.Invoke(str, new object[] { counterPshortname });
            }
            else
            {
                if (this.counterPartyDic.ContainsKey(counterPshortname))
                {
                    CacheObj obj2 = this.counterPartyDic[counterPshortname];
                    this.CreateTreeByObj(obj2);
                }
            }
        }
        private DevExpress.XtraTreeList.Nodes.TreeListNode getRootNode()
        {
            // The root shows only the location value in its first column and is tagged as a type-L
            // group.
            this.rootNode = this.treeList1.AppendNode(new object[] { Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM }, null);
            this.rootNode.Tag = CacheType.GROUPTYPE_L;
            return this.rootNode;
        }



        /// <summary>
        /// Returns the node for obj, creating it and, recursively, every missing ancestor. Example:
        /// counterparty C1 has parent G1, and G1's parent is the location. C1 is not under the
        /// root, so G1 is taken from groupDic and built first, appended under the root and cached
        /// in pNodeDic. C1 is then appended under G1 and cached in pOtherNodeDic. A later C2 under
        /// G1 reuses the cached G1 node.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode CreateTreeByObj(CacheObj obj)
        {
            // Objects whose parent is the location hang directly under the root.
            if (obj.ParentShortName.Equals(Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM))
            {
                if (this.pNodeDic.ContainsKey(obj.ShortName))
                {
                    return this.pNodeDic[obj.ShortName];
                }
                // Type-P rows fill all three columns (short name, full name, role text); group
                // rows show only the short name.
                if (obj.ObjType.Equals(CacheType.GROUPTYPE_P))
                {

                    var tn = this.treeList1.AppendNode(new object[] { obj.ShortName, obj.Name, obj.Comments }, this.rootNode);
                    this.pNodeDic.Add(obj.ShortName, tn);
                    return tn;
                }
                else
                {
                    string custorle = selectCustRole(obj.ShortName);
                    var tn = this.treeList1.AppendNode(new object[] { obj.ShortName }, this.rootNode);
                    this.pNodeDic.Add(obj.ShortName, tn);
                    return tn;
                }



            }



            if (this.pOtherNodeDic.ContainsKey(obj.ShortName))
            {
                return this.pOtherNodeDic[obj.ShortName];
            }
            // A parent missing from groupDic ends the walk with null, leaving this object out of
            // the tree.
            if (this.groupDic.ContainsKey(obj.ParentShortName))
            {

                CacheObj object2 = this.groupDic[obj.ParentShortName];
                var tn = this.CreateTreeByObj(object2);
                if ((tn != null) && ((tn.Level > 0) || (tn.Level == 0)))
                {
                    if (obj.ObjType.Equals(CacheType.GROUPTYPE_P))
                    {

                        var tn1 = this.treeList1.AppendNode(new object[] { obj.ShortName, obj.Name, obj.Comments }, tn);
                        this.pOtherNodeDic.Add(obj.ShortName, tn1);
                        return tn1;
                    }
                    else
                    {
                        var tn1 = this.treeList1.AppendNode(new object[] { obj.ShortName }, tn);
                        this.pOtherNodeDic.Add(obj.ShortName, tn1);
                        return tn1;
                    }

                }
                // Reached only when the parent lookup gave null, so null is passed back up the
                // recursion.
                return tn;
            }
            return null;


        }

        /// <summary>
        /// Loads the location's type-P groups into counterPartyDic and attaches each one's role
        /// text. A failed header leaves the list empty, so no counterparties are added.
        /// </summary>
        private void SelectP()
        {
            List<Ats.Model.ATSGroup> atsGroupList = new List<Ats.Model.ATSGroup>();
            this.linkL.Clear();
            var condition = new Ats.Foundation.Condition.Condition { TableName = "Atsgroup" };
            condition.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, Ats.Foundation.Condition.ConditionOperator.Equals);
            condition.AndCondition("Grouptype", "P", Ats.Foundation.Condition.ConditionOperator.Equals);
            var msg = IATSGroupDALServer.Select(condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header))
            {
                atsGroupList = msg.Body ?? new List<Ats.Model.ATSGroup>();
            }
           

            // linkL is cleared above because CustRoleSelect appends to it rather than starting a
            // new list.
            this.linkL = this.CustRoleSelect(atsGroupList);
            string role = "";
            foreach (var group in atsGroupList)
            {

                var tObject = new CacheObj
                {
                    ShortName = group.Shortname,
                    Name = group.Name,

                    ObjType = CacheType.GROUPTYPE_P,
                    ParentShortName = group.Parentshortname
                };
                // The first link whose Cust equals the short name wins. Its role is then turned
                // into display text through custroleShortNameAndComm, and Comments stays unset if
                // either step finds nothing.
                string custrole = "";
                if (linkL.Count > 0)
                {
                    foreach (var item in this.linkL)
                    {
                        if (item.Cust.Equals(group.Shortname))
                        {
                            custrole = item.Custrole;
                            break;
                        }

                    }
                    
                    

                }
                if (!string.IsNullOrEmpty(custrole) && this.custroleShortNameAndComm.ContainsKey(custrole))
                {
                    tObject.Comments = this.custroleShortNameAndComm[custrole];
                }
                // Relies on each short name appearing once in the result, since Add throws on a
                // repeat.
                this.counterPartyDic.Add(tObject.ShortName, tObject);
            }
        }

        /// <summary>
        /// Loads every group at the location, of any type, into groupDic so that parents can be
        /// resolved by short name.
        /// </summary>
        private void SelectAll()
        {
            List<Ats.Model.ATSGroup> atsGroupList = new List<Ats.Model.ATSGroup>();
        
            var condition = new Ats.Foundation.Condition.Condition { TableName = "Atsgroup" };
            condition.AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, Ats.Foundation.Condition.ConditionOperator.Equals);
            var msg = IATSGroupDALServer.Select(condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header))
            {
                atsGroupList = msg.Body ?? new List<Ats.Model.ATSGroup>();
            }
            foreach (var group in atsGroupList)
            {
                var tObject = new CacheObj
                {
                    ShortName = group.Shortname,
                    Name = group.Name,
                };
                // A type letter outside B, D, G, L and P leaves ObjType at its default.
                switch (group.Grouptype)
                {
                    case "B":
                        tObject.ObjType = CacheType.GROUPTYPE_B;
                        break;
                    case "D":
                        tObject.ObjType = CacheType.GROUPTYPE_D;
                        break;
                    case "G":
                        tObject.ObjType = CacheType.GROUPTYPE_G;
                        break;
                    case "L":
                        tObject.ObjType = CacheType.GROUPTYPE_L;
                        break;
                    case "P":
                        tObject.ObjType = CacheType.GROUPTYPE_P;
                        break;
                }
                tObject.ParentShortName = group.Parentshortname;
                this.groupDic.Add(tObject.ShortName, tObject);
            }
        }


        /// <summary>
        /// Queries every role link without a filter and keeps those whose Cust matches a
        /// counterparty's short name. It appends them to linkL and returns that same list. A
        /// counterparty with several links contributes one entry per link. Exceptions are logged,
        /// and whatever was gathered so far is still returned.
        /// </summary>
        private List<Custrolel> CustRoleSelect(List<Ats.Model.ATSGroup> listCounter)
        {
            List<Ats.Model.DataManager.StaticData.Custrolelink> linkList = null;
            try
            {
                if (ICustrolelinkDALServer == null) ICustrolelinkDALServer = Brivalin.Common.Core.SpringHelper.GetObject<Ats.DAL.Interface.DataManager.StaticData.ICustrolelinkDALServer>("ICustrolelinkDALServer");
                var condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "CustRoleLink";

                var msg = ICustrolelinkDALServer.Select(condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, true))
                {

                    linkList = msg.Body;
                }
                foreach (var item in listCounter)
                {
                    
                        foreach (var link in linkList)
                        {
                            if (item.Shortname.Equals(link.Cust))
                            {
                                Custrolel projectObject = new Custrolel();
                                projectObject.Cust = link.Cust;
                                projectObject.Custrole = link.Custrole;
                                linkL.Add(projectObject);
                            }
                        }
                    
                   

                }
                

            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
            return linkL;
        }
        /// <summary>
        /// 查客户类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string selectCustRole(string name)
        {
            string value = "";
            if (linkL.Count > 0)
            {
                foreach (var item in linkL)
                {
                    if (!item.Cust.Equals(name))
                    {
                        value = item.Custrole;
                        break;
                    }
                }
                return value;
            }
            else return null;

        }

        /// <summary>
        /// Reads each component of the role feed message, taking its SHORTNAME and COMMENTS fields.
        /// The map is only added to, never cleared, so a refresh adds just the role names not seen
        /// before. If the service call throws, the error goes to the console and the map keeps its
        /// previous contents.
        /// </summary>
        private void selectCustRoleChinesename()
        {
            Ats.Message.ATSFeedMessage result = null;

            try
            {
                result = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectCustrole();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return;
            }

            if (result != null)
            {
                while (result.NextComponent() != null)
                {
                    string shortname = "";
                    string comments = "";

                    Ats.Message.IField t;
                    while ((t = result.Next()) != null)
                    {
                        if (t.GetFieldName() == "SHORTNAME")
                        {
                            shortname = t.GetFieldValue();
                        }

                        if (t.GetFieldName() == "COMMENTS")
                        {
                            comments = t.GetFieldValue();
                        }

                    }

                    // A repeated short name keeps its first comment.
                    if (!custroleShortNameAndComm.ContainsKey(shortname))
                    {
                        custroleShortNameAndComm.Add(shortname, comments);
                    }

                }
            }




        }
        #endregion

        #region 事件
        /// <summary>
        /// Refresh repeats the same load as opening the screen, in the same order. As there, the
        /// buttons are disabled before queuing, so a second click cannot start a second load.
        /// </summary>
        private void sbSearch_Click(object sender, System.EventArgs e)
        {
            this.setBtable(false);
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                selectCustRoleChinesename();
                InitCounterPartyTree();
            });
            
        }

        /// <summary>
        /// Public and able to move itself onto the UI thread, so worker threads can post progress
        /// text to the footer label.
        /// </summary>
        public void setStatusBar(string str)
        {
            if (base.InvokeRequired)
            {
                SimpleStr str2 = new SimpleStr(this.setStatusBar);
                base.Invoke(str2, new object[] { str });
            }
            else
            {
                this.lcMsg.Text = str;
            }
        }

        /// <summary>
        /// Export runs on a pool thread through ThreadPoolHelper. The finally block restores the
        /// buttons and hides the overlay whether or not writing the Excel file succeeds.
        /// </summary>
        private void sbExport_Click(object sender, System.EventArgs e)
        {
            this.setBtable(false);
            Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                setStatusBar(ExportMsg.PreMsg.DisplayCaption);
                this.setUIStatus(false);
                try
                {
                    var excelOp = new Brivalin.Quariro.Utils.Public.ExcelUtil();
                    var condenceData = new System.Data.DataTable();
                    condenceData = lisToDataTable();
                    // The table name becomes the module's display name plus an underscore when the
                    // module is found, followed by a 17-digit yyyyMMddHHmmssfff timestamp that
                    // records the export time to the millisecond.
                    condenceData.TableName = "";
                    var moduleObj = Brivalin.Frame.Module.ModuleManager.GetByInstance(this) as Brivalin.Frame.Module.ModuleObject;
                    if (moduleObj != null)
                    {
                        condenceData.TableName = moduleObj.DisplayName + "_";
                    }
                    condenceData.TableName += System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    // The count shown is the number of rows in the exported table, which is the
                    // number of entries in counterPartyDic at that moment.
                    setStatusBar(string.Format(ExportMsg.ResultMsg.DisplayCaption, condenceData.Rows.Count));
                    excelOp.DataSetToExcel(condenceData);
                    condenceData.Clear();

                }
                catch (Exception exp)
                {

                    setStatusBar(string.Format(ExportMsg.ErrorMsg.DisplayCaption, exp.Message));
                    Brivalin.Common.LogHelper.Error(exp);

                }

                finally
                {
                    this.setUIStatus(true);
                    this.setBtable(true);


                }
            });
        }


        /// <summary>
        /// The columns are looked up by the ExportData property names and renamed to the same
        /// captions the tree columns use.
        /// </summary>
        private DataTable lisToDataTable()
        {
            List<ExportData> exportDatalist = getExportData();

            var dataTable = UtilToDataTable.ToDataTable(exportDatalist);
            dataTable.Columns["ShortName"].ColumnName = "简称";
            dataTable.Columns["Name"].ColumnName = "全称";
            dataTable.Columns["Comment"].ColumnName = "角色";

            return dataTable;


        }

        /// <summary>
        /// Rebuilds the shared listExPortData from counterPartyDic, one row per counterparty in
        /// enumeration order, including counterparties that got no tree node.
        /// </summary>
        private List<ExportData> getExportData()
        {
            this.listExPortData.Clear();
            //获取视图信息
            foreach (var item in counterPartyDic.Values)
            {

                ExportData exportData = new ExportData();
                exportData.ShortName = item.ShortName;
                exportData.Name = item.Name;
                exportData.Comment = item.Comments;
                this.listExPortData.Add(exportData);


            }

            return listExPortData;
        }
        #endregion
    }
}
