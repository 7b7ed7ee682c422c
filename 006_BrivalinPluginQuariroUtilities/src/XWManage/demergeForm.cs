/*
 * Lets a user add, edit, save and delete the child company rows listed under one parent customer
 * in a grid. The constructor loads two lookup lists, the Tag1 choices and the "Area" branches,
 * into dictionaries and combo boxes. The caller must assign Cust, HrCust, AtsList, NewDeList and
 * CompanyCodeList before the buttons are used, because the handlers read them without null checks.
 * Save checks every row, sorts the rows into insert or update batches by whether AuditId is empty,
 * and sends both batches. Save and delete then reload the rows and map the stored codes back to
 * the labels the grid shows. CompanyCodeList is rebuilt from each reload, and the focus handler
 * uses it to decide whether the code column can be edited.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Model.XW;
using Ats.Foundation.Message;
using Ats.DAL.WebService.XW;
using Ats.Model.Common;
using Ats.Foundation.Condition;

namespace Brivalin.Plugin.Quariro.Utilities.XWManage
{
    public partial class demergeForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Resolved by name through SpringHelper in the constructor; it is used only to load the
        /// "XIAOWEITYPE" choices.
        /// </summary>
        Brivalin.Common.Data.IAdbChoices iAdbChoices;
        /// <summary>
        /// Choice rows that BindXWType turns into xwtypedic and the Tag1 combo box items.
        /// </summary>
        private List<Adbchoicesvalues> avalues;

        /// <summary>
        /// Parent customer; its Shortname and Location seed new rows and key the reload query after
        /// a save or delete.
        /// </summary>
        private CustomerExtend cust;
        /// <summary>
        /// Parent's extension record; every saved child copies its Region and Regioncode, and takes
        /// its Shortname as ParentShortname.
        /// </summary>
        private HrCustomerExtend hrCust;
        private List<CustomerExtend> deList;
        /// <summary>
        /// Rows bound to the grid; each reload replaces the whole list rather than changing it in
        /// place.
        /// </summary>
        private List<CustPlus> newDeList;
        /// <summary>
        /// Only element 0 is read; save and delete throw if the list is empty, and the catch blocks
        /// log it.
        /// </summary>
        private List<Atsgroup> atsList;
        /// <summary>
        /// Codes of rows known to be stored; the focus handler makes the code column read-only for
        /// these.
        /// </summary>
        private List<string> companyCodeList;


        /// <summary>
        /// Maps a Tag1 display name to its internal value. Save reads it forward, and the reloads
        /// search it backward by value.
        /// </summary>
        Dictionary<string, string> xwtypedic = new Dictionary<string, string>();
        /// <summary>
        /// Maps a branch Name to its Shortname. Save and delete turn the grid's Bname into
        /// Branchname and Parentshortname through it, so a Bname missing from it throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<string, string> dicbranch = new Dictionary<string, string>();

        /// <summary>
        /// Resolved inside checkData on each new-row check, not in the constructor.
        /// </summary>
        private ICustExtendBLLService iCustExtendBLLService;
        public demergeForm()
        {
            // The grid and combo boxes must exist before BindXWType and BindBranch add items to
            // them.
            InitializeComponent();
            iAdbChoices = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.Data.IAdbChoices>("IAdbChoices");

            // BindXWType reads avalues, so the load has to come before the call below.
            avalues = iAdbChoices.GetAdbchoicesvalues("XIAOWEITYPE");
            BindXWType();

            this.BindBranch();

        }
        /// <summary>
        /// 客户
        /// </summary>
        public CustomerExtend Cust { get => cust; set => cust = value; }
        /// <summary>
        /// 客户扩展信息
        /// </summary>
        public HrCustomerExtend HrCust { get => hrCust; set => hrCust = value; }
        /// <summary>
        /// 旧的子公司集合
        /// </summary>
        public List<CustomerExtend> Delist { get => deList; set => deList = value; }
        /// <summary>
        /// 新的子公司集合
        /// </summary>
        public List<CustPlus> NewDeList { get => newDeList; set => newDeList = value; }
        /// <summary>
        /// 客户组
        /// </summary>
        public List<Atsgroup> AtsList { get => atsList; set => atsList = value; }
        /// <summary>
        /// 公司编码集合
        /// </summary>
        public List<string> CompanyCodeList { get => companyCodeList; set => companyCodeList = value; }


        /// <summary>
        /// 刷新数据代理
        /// </summary>
        private delegate void BindDataCallback();
        /// <summary>
        /// 刷新页面数据
        /// </summary>
        public void refreshData()
        {
            // Invoke blocks until the UI thread has run refreshData, so the grid is rebound by the
            // time the call returns.
            if (this.InvokeRequired)
            {
                BindDataCallback callback = new BindDataCallback(refreshData);
                this.Invoke(callback);
            }
            else
            {
                // Reassigning DataSource is needed because save and delete replace newDeList with
                // a new list object.
                this.gridControl1.DataSource = this.newDeList;
                this.gridControl1.RefreshDataSource();
                this.gridView1.BestFitColumns();
            }
        }
        /// <summary>
        /// 赋值小微类型数据
        /// </summary>
        private void BindXWType()
        {
            List<string> values = new List<string>();
            foreach (var item in avalues)
            {
                // Dictionary.Add throws on a repeated display name, and that would abort the
                // constructor.
                this.xwtypedic.Add(item.Itemdisplayname, item.Internalvalue);
                values.Add(item.Itemdisplayname);
            }
            string[] ss = values.ToArray();
            // Combo box items are added in the order the choices arrived.
            setXWTypeDel(ss);
        }
        /// <summary>
        /// 赋值小微类型下拉框
        /// </summary>
        /// <param name="str"></param>
        public delegate void XWTypeDel(string[] str);
        /// <summary>
        /// Adds each string to the Tag1 combo box, moving the call to the UI thread first when
        /// needed; it only appends, so a second call would add duplicate items.
        /// </summary>
        private void setXWTypeDel(string[] str)
        {
            if (this.InvokeRequired)
            {
                XWTypeDel del = new XWTypeDel(setXWTypeDel);
                this.Invoke(del, new object[] { str });
            }
            else
            {
                foreach (string s in str)
                {
                    this.repositoryItemComboBox4.Items.Add(s);
                }
            }
        }
        /// <summary>
        /// 查询BU
        /// </summary>
        private void BindBranch()
        {
            // Queries the "Area" entries for the branch combo box; a failed check leaves cList
            // empty, so the combo box gets no items.
            var res = HrCustomerRelationshipDALServer.selectBelongManage(new string[] { "Area" });
            List<Customer> cList = new List<Customer>();
            if (WebServicesHelper.CheckResult(res.Header, true))
            {
                cList = res.Body;
            }
            List<string> values = new List<string>();
            foreach (var item in cList)
            {
                values.Add(item.Name);
                // A repeated Name makes Add throw, just as in BindXWType.
                this.dicbranch.Add(item.Name, item.Shortname);
            }
            string[] ss = values.ToArray();
            setBranchDel(ss);
        }
        /// <summary>
        /// 查询bu
        /// </summary>
        /// <param name="str"></param>
        public delegate void BranchDel(string[] str);
        /// <summary>
        /// Same thread handling as setXWTypeDel, but it fills the branch combo box.
        /// </summary>
        private void setBranchDel(string[] str)
        {

            if (this.InvokeRequired)
            {
                BranchDel del = new BranchDel(setBranchDel);
                this.Invoke(del, new object[] { str });
            }
            else
            {
                foreach (string s in str)
                {
                    this.repositoryItemComboBox3.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// 新增数据行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addBtn_Click(object sender, EventArgs e)
        {
            // A new row has no AuditId, so save treats it as an insert and delete drops it locally
            // without a server call.
            CustPlus newCust = new CustPlus();
            newCust.Location = this.cust.Location;
            // Rows are filled from the parent, and ParentShortname is read-only in the grid.
            newCust.ParentShortname = this.cust.Shortname;
            this.newDeList.Add(newCust);
            refreshData();
        }
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            // Stamped as AuditUser on every Customer record built below.
            string userName = LocalEnv.UserInfo.UserName;
            try
            {
            // The four insert lists and the four update lists below stay index-aligned: each
            // accepted row adds one record to each list of its batch.
            List<Atsgroup> insertAtsgroup = new List<Atsgroup>();
            List<Customer> insertCustomer = new List<Customer>();
            List<Custrolelink> insertCustrolelink = new List<Custrolelink>();
            List<HrCustomerExtend> insertHrcustomerextend = new List<HrCustomerExtend>();

            List<Atsgroup> updateAtsgroup = new List<Atsgroup>();
            List<Customer> updateCustomer = new List<Customer>();
            List<Custrolelink> updateCustrolelink = new List<Custrolelink>();
            List<HrCustomerExtend> updateHrcustomerextend = new List<HrCustomerExtend>();
                // Group type, active flags and location are copied from this first group to every
                // child group built below.
                Atsgroup atsgroup = this.atsList[0];


            foreach (var item in this.newDeList)
            {
                //保存时的逻辑校验
                bool deflag = this.checkData(item);
                // checkData shows its own message. A row that fails it stops the whole save before
                // any server call, so earlier valid rows are not sent either.
                if (deflag)
                {
                    //新增
                    if (string.IsNullOrEmpty(item.AuditId))
                    {
                        Atsgroup insertAtsgrouptmp = new Atsgroup();
                        Customer insertCustomertmp = new Customer();
                        Custrolelink insertCustrolelinktmp = new Custrolelink();
                        HrCustomerExtend insertHrcustomerextendtmp = new HrCustomerExtend();

                        insertAtsgrouptmp.Shortname = item.Shortname;
                        insertAtsgrouptmp.Grouptype = atsgroup.Grouptype;
                        insertAtsgrouptmp.Active = atsgroup.Active;
                        insertAtsgrouptmp.Filtersactive = atsgroup.Filtersactive;
                        // Bname holds the branch Name chosen in the combo box; the group's parent
                        // becomes that branch's Shortname.
                        insertAtsgrouptmp.Parentshortname = dicbranch[item.Bname];
                        insertAtsgrouptmp.Location = atsgroup.Location;

                        insertCustomertmp.Shortname = item.Shortname;
                        insertCustomertmp.Name = item.Name;
                        insertCustomertmp.AuditUser = userName;
                        insertCustomertmp.AuditAction = "INSERT";
                        insertCustomertmp.Location = item.Location;
                        insertCustomertmp.Branchname = this.dicbranch[item.Bname];

                        insertCustrolelinktmp.Cust = item.Shortname;

                        // Only the two labels are mapped to stored codes. Only an "独立法人" row also
                        // sets LockEntity to its own code, and any other label leaves Custrole
                        // unset.
                        if (item.Custrole.Equals("小微"))
                        {
                            insertCustrolelinktmp.Custrole = "Xiaowei";
                        }
                        else if (item.Custrole.Equals("独立法人"))
                        {
                            insertCustrolelinktmp.Custrole = "Indlegal";
                            insertHrcustomerextendtmp.LockEntity = item.Shortname;
                        }

                        insertCustrolelinktmp.Location = item.Location;

                        insertHrcustomerextendtmp.Shortname = item.Shortname;
                        insertHrcustomerextendtmp.Region = hrCust.Region;
                        insertHrcustomerextendtmp.Segment = item.Segment;
                        // The parent link on the extension record comes from hrCust, not from the
                        // row's ParentShortname.
                        insertHrcustomerextendtmp.ParentShortname = hrCust.Shortname;
                        insertHrcustomerextendtmp.Regioncode = hrCust.Regioncode;
                        // Tag1 holds the display name picked in the combo box and is mapped back
                        // to its internal value; checkData has refused an empty Tag1.
                        insertHrcustomerextendtmp.Tag1 = this.xwtypedic[item.Tag1];

                        insertAtsgroup.Add(insertAtsgrouptmp);
                        insertCustomer.Add(insertCustomertmp);
                        insertCustrolelink.Add(insertCustrolelinktmp);
                        insertHrcustomerextend.Add(insertHrcustomerextendtmp);
                    }
                    //UPDATE
                    else
                    {
                        // Built the same way as the insert branch; only AuditAction differs, and
                        // the records go to the update lists.
                        Atsgroup upd_Atsgroup = new Atsgroup();
                        Customer upd_Customer = new Customer();
                        Custrolelink upd_Custrolelink = new Custrolelink();
                        HrCustomerExtend upd_HrCustomerExtend = new HrCustomerExtend();

                        upd_Atsgroup.Shortname = item.Shortname;
                        upd_Atsgroup.Grouptype = atsgroup.Grouptype;
                        upd_Atsgroup.Active = atsgroup.Active;
                        upd_Atsgroup.Filtersactive = atsgroup.Filtersactive;
                        upd_Atsgroup.Parentshortname = dicbranch[item.Bname];
                        upd_Atsgroup.Location = atsgroup.Location;

                        upd_Customer.Shortname = item.Shortname;
                        upd_Customer.Name = item.Name;
                        upd_Customer.AuditUser = userName;
                        upd_Customer.AuditAction = "UPDATE";
                        upd_Customer.Location = item.Location;
                        upd_Customer.Branchname = this.dicbranch[item.Bname];

                        upd_Custrolelink.Cust = item.Shortname;
                        if (item.Custrole.Equals("小微"))
                        {
                            upd_Custrolelink.Custrole = "Xiaowei";
                        }
                        else if (item.Custrole.Equals("独立法人"))
                        {
                            upd_Custrolelink.Custrole = "Indlegal";
                            upd_HrCustomerExtend.LockEntity = item.Shortname;
                        }

                        upd_Custrolelink.Location = item.Location;

                        upd_HrCustomerExtend.Shortname = item.Shortname;
                        upd_HrCustomerExtend.Region = hrCust.Region;
                        upd_HrCustomerExtend.Segment = item.Segment;
                        upd_HrCustomerExtend.ParentShortname = hrCust.Shortname;
                        upd_HrCustomerExtend.Regioncode = hrCust.Regioncode;
                        upd_HrCustomerExtend.Tag1 = this.xwtypedic[item.Tag1];

                        updateAtsgroup.Add(upd_Atsgroup);
                        updateCustomer.Add(upd_Customer);
                        updateCustrolelink.Add(upd_Custrolelink);
                        updateHrcustomerextend.Add(upd_HrCustomerExtend);
                    }
                }
                else
                {
                    // Leaves the handler without sending, reloading or refreshing, so the grid
                    // keeps the user's edits.
                    return;
                }
            }
            // Both calls are always made, even when one batch is empty, and both results must pass
            // for success to be reported.
            AtsMsg<HrCustomerRelationship> result1 = HrCustomerRelationshipDALServer.demergeInsert(insertAtsgroup, insertCustomer, insertCustrolelink, insertHrcustomerextend);
            AtsMsg<HrCustomerRelationship> result2 = HrCustomerRelationshipDALServer.demergeUpdate(updateAtsgroup, updateCustomer, updateCustrolelink, updateHrcustomerextend);
            bool flag1 = false;
            bool flag2 = false;
            if (Brivalin.Common.WebServicesHelper.CheckResult(result1.Header, true))
            {
                flag1 = true;
            }
            if (Brivalin.Common.WebServicesHelper.CheckResult(result2.Header, true))
            {
                flag2 = true;
            }
            if (flag1 && flag2)
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("新增或保存失败");
            }
            //刷新方法
            string custShortName = this.cust.Shortname;
            // The reload runs whatever the save result was, so the grid then shows what the server
            // holds.
            string custLocation = this.cust.Location;
            AtsMsg<List<CustPlus>> collListMsg = HrCustomerExtendDALServer.selectCustPlus(new string[] { custShortName, custLocation});
            // If the body is null or the header check fails, newDeList keeps its current rows and
            // they still go through the mapping below.
            if (collListMsg.Body != null)
            {
                if (Brivalin.Common.WebServicesHelper.CheckResult(collListMsg.Header, true))
                {
                    this.newDeList = collListMsg.Body;
                }
            }
            foreach (var item in this.newDeList)
            {
                // Reloaded rows hold the stored codes; they are turned back into the labels that
                // checkData and the next save expect, for example "Xiaowei" becomes "小微".
                if (item.Custrole.Equals("Xiaowei"))
                {
                    item.Custrole = "小微";
                }
                else if (item.Custrole.Equals("Indlegal"))
                {
                    item.Custrole = "独立法人";
                }
                // The reload gives the stored internal value; the grid shows its display name.
                item.Tag1 = this.xwtypedic.FirstOrDefault(d => d.Value == item.Tag1).Key;
            }
            // Rebuilt from the reloaded rows, so every row that came back from the server has its
            // code column locked.
            this.companyCodeList.Clear();
            foreach (var item in this.newDeList)
            {
                this.companyCodeList.Add(item.Shortname);
            }
            refreshData();
            }
            catch (Exception ex)
            {
                // Any exception, such as a Bname or Tag1 missing from its dictionary, is only
                // logged, and no message is shown to the user.
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
        }


        /// <summary>
        /// 保存校验
        /// </summary>
        /// <param name="c"></param>
        private bool checkData(CustPlus c)
        {
            // Returns false at the first failed rule after showing a message; saveBtn_Click relies
            // on that to stop.
            bool flag = true;
            //校验数据非空
            if (string.IsNullOrEmpty(c.Shortname)
            || string.IsNullOrEmpty(c.Name)
            || string.IsNullOrEmpty(c.Custrole)
            || string.IsNullOrEmpty(c.Segment)
            || string.IsNullOrEmpty(c.Bname)
            || string.IsNullOrEmpty(c.Tag1))
            {
                // The six required fields are checked before the database lookup, so an empty code
                // never reaches the query.
                MessageBox.Show("插入数据不能为空");
                return false;
            }
            //公司编码在HR_Customer_Extend中唯一校验
            if (string.IsNullOrEmpty(c.AuditId))
            {
                // Only rows without AuditId are checked against the table; rows being updated keep
                // their existing code.
                Condition cond = new Condition();
                cond.TableName = "HR_CUSTOMER_EXTEND";
                cond.AndCondition("shortname", c.Shortname);
                this.iCustExtendBLLService = Brivalin.Common.Core.SpringHelper.GetObject<ICustExtendBLLService>("ICustExtendBLLService");
                // For example, a new row with code "C01" is refused when the table already has one
                // or more rows with shortname "C01".
                int count = this.iCustExtendBLLService.SelectHrCustomerExtendCount(cond);
                if (count > 0)
                {
                    MessageBox.Show("公司编码" + c.Shortname + "已存在！");
                    return false;
                }
            }
            return flag;
        }

        /// <summary>
        /// 选择数据行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // GetFocusedRow returns null when no row is focused, for example while the grid is
            // empty.
            CustPlus cp = (CustPlus)this.gridView1.GetFocusedRow();
            if (cp == null)
            {
                return;
            }
            // AllowEdit is set on the whole column, so the setting changes each time focus moves
            // to another row: stored codes are fixed and new codes can be typed.
            if (this.companyCodeList.Contains(cp.Shortname))
            {
                this.companyCode.OptionsColumn.AllowEdit = false;
            }
            else
            {
                this.companyCode.OptionsColumn.AllowEdit = true;
            }
        }
        /// <summary>
        /// 勾选删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteBtn_Click(object sender, EventArgs e)
        {
            // Stamped as AuditUser on every Customer record built for deletion.
            string userName = LocalEnv.UserInfo.UserName;
            try
            {

            // 信息提示弹框Message
            DialogResult dr = MsgBox.InfoMsgBox("Warning", new string[]{"Whether you need to delete?", "是否需要删除？"}, MessageBoxButtons.OKCancel);
            // Any answer other than OK leaves both the list and the server unchanged.
            if (dr != DialogResult.OK)
            {
                return;
            }
                List<Atsgroup> deleteAtsgroup = new List<Atsgroup>();
                List<Customer> deleteCustomer = new List<Customer>();
                List<Custrolelink> deleteCustrolelink = new List<Custrolelink>();
                List<HrCustomerExtend> deleteHrcustomerextend = new List<HrCustomerExtend>();

                // Only its Location is used, for every group being deleted.
                Atsgroup atsgroup = this.atsList[0];

                // Counts the checked rows that are already stored; it decides whether the server
                // is called at all.
                int falgI = 0;
                bool isSuccess = false;
                    // 删除数据
                    for (int i = this.newDeList.Count-1; i >= 0; i--)
                    {
                        // The loop runs from the last index down, so removing a row never shifts a
                        // row that has not yet been visited.
                        if (this.newDeList[i].Checkdelete)
                        {
                            //新替换的数据
                            if (string.IsNullOrEmpty(this.newDeList[i].AuditId))
                            {
                                // An unsaved row only leaves the local list.
                                this.newDeList.Remove(this.newDeList[i]);
                            }
                            //已存在的数据
                            else
                            {
                                falgI = falgI + 1;
                                Atsgroup delete_Atsgroup = new Atsgroup();
                                Customer delete_Customer = new Customer();
                                Custrolelink delete_Custrolelink = new Custrolelink();
                                HrCustomerExtend delete_HrCustomerExtend = new HrCustomerExtend();

                                delete_Atsgroup.Shortname = this.newDeList[i].Shortname;
                                delete_Atsgroup.Location = atsgroup.Location;

                                delete_Customer.Shortname = this.newDeList[i].Shortname;
                                delete_Customer.Name = this.newDeList[i].Name;
                                delete_Customer.AuditUser = userName;
                                delete_Customer.AuditAction = "DELETE";
                                delete_Customer.Location = this.newDeList[i].Location;
                                // Deleting a stored row still needs its Bname to be in dicbranch,
                                // or the lookup throws and the catch logs it.
                                delete_Customer.Branchname = this.dicbranch[this.newDeList[i].Bname];

                                delete_Custrolelink.Cust = this.newDeList[i].Shortname;
                                delete_Custrolelink.Location = this.newDeList[i].Location;

                                delete_HrCustomerExtend.Shortname = this.newDeList[i].Shortname;

                                deleteAtsgroup.Add(delete_Atsgroup);
                                deleteCustomer.Add(delete_Customer);
                                deleteCustrolelink.Add(delete_Custrolelink);
                                deleteHrcustomerextend.Add(delete_HrCustomerExtend);
                            }
                        }
                    }
                    // When only unsaved rows were checked, no server call or reload happens and
                    // success is reported.
                    if (falgI > 0)
                    {
                        // The four delete lists are index-aligned, with one record each per stored
                        // row.
                        AtsMsg<HrCustomerRelationship> result3 = HrCustomerRelationshipDALServer.demergeDelete(deleteAtsgroup, deleteCustomer, deleteCustrolelink, deleteHrcustomerextend);
                        if (Brivalin.Common.WebServicesHelper.CheckResult(result3.Header, true))
                        {
                            isSuccess = true;
                        }
                        //刷新方法
                        string custShortName = this.cust.Shortname;
                        string custLocation = this.cust.Location;
                        // The reload runs whatever the delete result was, and on a failed check it
                        // keeps the current rows, as on the save path.
                        AtsMsg<List<CustPlus>> collListMsg = HrCustomerExtendDALServer.selectCustPlus(new string[] { custShortName, custLocation});
                        if (collListMsg.Body != null)
                        {
                            if (Brivalin.Common.WebServicesHelper.CheckResult(collListMsg.Header, true))
                            {
                                this.newDeList = collListMsg.Body;
                            }
                        }
                        // As on the save path, the stored Tag1 is shown as its display name.
                        foreach (var item in this.newDeList)
                        {
                            // FirstOrDefault returns a default pair when no value matches, so Tag1
                            // becomes null for a code not found in xwtypedic.
                            item.Tag1 = this.xwtypedic.FirstOrDefault(d => d.Value == item.Tag1).Key;
                            if (item.Custrole.Equals("Xiaowei"))
                            {
                                item.Custrole = "小微";
                            }
                            else if (item.Custrole.Equals("Indlegal"))
                            {
                                item.Custrole = "独立法人";
                            }
                        }
                        // Rebuilt so the code column lock follows the rows still stored.
                        this.companyCodeList.Clear();
                        foreach (var item in this.newDeList)
                        {
                            this.companyCodeList.Add(item.Shortname);
                        }
                    }
                    else
                    {
                        isSuccess = true;
                    }

                    if (isSuccess)
                    {
                        MessageBox.Show("删除成功");
                    }
                    else
                    {
                        MessageBox.Show("删除失败");
                    }
                    // Also runs after local-only removals, so the grid stops showing the dropped
                    // rows.
                    refreshData();
            }
            catch (Exception ex)
            {
                // Errors are logged only; the user sees no message for them.
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
        }
    }
}
