/*
 * Shows a list of announcements in a grid, fills it from a service on pool threads, and lets the
 * user add, open and export announcements. Load calls Init, which loads the choice lists into the
 * lookup maps and then binds the shared list; search replaces that list with one page from the
 * service and raises InitPage with the total count. Every grid update goes through
 * refreshGridControl, which marshals to the UI thread and binds display objects built by
 * ExportList, so row indices always refer to list. Filters for search and export are read from the
 * AnnouncementManagerGUI two levels up the parent chain.
 */
using Brivalin.Common;
using Brivalin.Common.Data;
using Brivalin.Common.Permission;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Frame.Language;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.Loading;
using Ats.Foundation.Utils;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YM;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    public partial class AnnouncementDetail : UserControl, ILanguage
    {
        private List<YmAnnouncement> list1;
        /// <summary>
        /// Page size used by ReSearchData; export uses expUtil.Pagesize instead.
        /// </summary>
        private int _pageSize = 200;           //每页的记录数目

        //business
        IAnnouncementManagerBLLService iAnnouncementManagerBLLService;

        private IModuleActionPermission iModuleActionPermission;

        /// <summary>
        /// Receiver indicator code to display name, filled from two choice lists in
        /// BindInformation, so codes from both the member and the exchange lists resolve through
        /// this one map.
        /// </summary>
        private BidirectionalMapping<string, string> receiverIndMap = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> annTypeMap = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> userMap = new BidirectionalMapping<string, string>();//母账户的集合
        private List<Adbchoicesvalues> receiverIndList;
        private List<Adbchoicesvalues> receiverIndList1;
        private List<Adbchoicesvalues> annTypeList;
        private BidirectionalMapping<string, string> usernameMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Total row count from the last count query; both search and export overwrite it.
        /// </summary>
        private int count = 0;//List中数据的总条数
        /// <summary>
        /// Backing list for the grid: the grid is bound to display copies made from it, so any row
        /// index got from gridView1 must be mapped back into this list.
        /// </summary>
        public List<YmAnnouncement> list = new List<YmAnnouncement>();
        private BidirectionalMapping<string, string> superMapType = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> superMap = new BidirectionalMapping<string, string>();

        private List<YmAtsuser> userList;
        private List<Adbchoicesvalues> roleList;
        private List<Adbchoicesvalues> terminalList;
        private BidirectionalMapping<string, string> roleMap = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> terminalMap = new BidirectionalMapping<string, string>();

        private IAdbChoices iAdbChoices;

        private string parentCode;
        private List<string> childAccount = new List<string>();
        private String usercode = LocalEnv.UserInfo.UserName;
        LanguageObject LOAddTitle = new LanguageObject("Update Client", "发布公告");
        LanguageObject LOUpdateTitled = new LanguageObject("Update Client", "公告详细信息");

        Loading loading = new Loading();

        /// <summary>
        /// Raised with no arguments; nothing shown here raises it.
        /// </summary>
        public event RefreshDel RefreshData;
        /// <summary>
        /// Raised with the total count so the host can rebuild its pager; it is raised from a pool
        /// thread, so handlers must marshal to the UI themselves.
        /// </summary>
        public event DataCountDel InitPage;

        //翻页的页码
        private int pageIndex1;

        //导出工具类
        private ExportUtil expUtil = new ExportUtil();

        /// <summary>
        /// 业务逻辑--公告详细信息列表
        /// </summary>
        public IAnnouncementManagerBLLService IAnnouncementManagerBLLService
        {
            get
            {
                return iAnnouncementManagerBLLService;
            }
            set
            {
                iAnnouncementManagerBLLService = value;
            }
        }

        /// <summary>
        /// 客户账户权限接口
        /// </summary>
        public IModuleActionPermission IModuleActionPermission
        {
            get
            {
                return iModuleActionPermission;
            }
            set
            {
                iModuleActionPermission = value;
            }
        }

        /// <summary>
        /// 静态数据接口
        /// </summary>
        public IAdbChoices IAdbChoices
        {
            get
            {
                return iAdbChoices;
            }
            set
            {
                iAdbChoices = value;
            }
        }

        /// <summary>
        /// 公告详情
        /// </summary>
        public AnnouncementDetail()
        {
            // The constructor applies the current main color once by calling the handler directly,
            // and subscribes so later theme changes recolor the buttons too.
            InitializeComponent();
            LanguageHandler.Instance.Registor(this);
            ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;
            ThemeAndMainColor_MainColorChanged(null, null);
        }

        private void ThemeAndMainColor_MainColorChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            // The color name is compared in lower case; any name other than "engaging" or
            // "blushful" keeps the Engaging base color as the default.
            String Color = ThemeAndMainColor.MainColor;
            System.Drawing.Color newColor = PublicConsts.EngagingBaseColor;
            if (Color.ToLower() == "engaging")
            {
                newColor = PublicConsts.EngagingBaseColor;
            }
            if (Color.ToLower() == "blushful")
            {
                newColor = PublicConsts.BlushfulBaseColor;
            }
            // Only the buttons of the detail editor are recolored, which is the button shown in
            // the xiqi column.
            foreach (DevExpress.XtraEditors.Controls.EditorButton item in xiangqing.Buttons)
            {
                item.Appearance.BackColor = newColor;
            }
        }

        public Boolean IsExist()
        {
            return true;
        }
        /// <summary>
        /// Empty, so a language switch through LanguageHandler changes nothing in this control.
        /// </summary>
        public void Set(LanguageEnum language)
        {
        }

        /// <summary>
        /// Puts a pushed announcement at the top of the grid; it does nothing if the control is
        /// disposed, has no handle yet, or ym is null, and errors are only logged.
        /// </summary>
        public void onAdminOrder(YmAnnouncement ym)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (ym != null)
                {
                    try
                    {
                        list.Insert(0, ym);
                        refreshGridControl();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                }
            }
        }

        public void Init()
        {
            GetDataSource();
        }

        /// <summary>
        /// Runs on a pool thread: reads the five choice lists, fills the maps, raises InitPage and
        /// then binds list, which is still empty unless onAdminOrder added rows.
        /// </summary>
        private void GetDataSource()
        {
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                // userList is set to an empty list here, so BindInformation clears userMap and
                // usernameMap and adds no users.
                userList = new List<YmAtsuser>();
                parentCode = LocalEnv.UserInfo.ParentCode;
                string id = LocalEnv.UserInfo.AccountType;//用户权限级别
                string type = "";//子账户类型
                string usercode = "";//子账户账号
                annTypeList = this.iAdbChoices.GetAdbchoicesvalues("YM_ANNOUNCEMENT_TYPE");
                receiverIndList = this.iAdbChoices.GetAdbchoicesvalues("YM_MEM_ANN_RECE_IND");
                receiverIndList1 = this.iAdbChoices.GetAdbchoicesvalues("YM_EX_ANN_RECE_IND");
                roleList = this.iAdbChoices.GetAdbchoicesvalues("YM_MEM_INS_TYPE");
                terminalList = this.iAdbChoices.GetAdbchoicesvalues("YM_AN_TERMINAL_TYPE");
                BindInformation();
                if (InitPage != null)//实现事件的分页
                {
                    // count still holds its initial 0 here unless a search has already run.
                    InitPage(count);

                }
                refreshGridControl();

            });
        }

        /// <summary>
        /// Turns each choice list into code-to-name maps; a null list is skipped. Only userMap,
        /// usernameMap and terminalMap are cleared first; annTypeMap, receiverIndMap and roleMap
        /// keep whatever earlier calls added.
        /// </summary>
        private void BindInformation()
        {
            if (annTypeList != null)
            {

                foreach (Adbchoicesvalues values in annTypeList)
                {
                    annTypeMap.Add(values.Internalvalue, values.Itemdisplayname);
                }

            }

            if (receiverIndList != null)
            {

                foreach (Adbchoicesvalues values in receiverIndList)
                {
                    receiverIndMap.Add(values.Internalvalue, values.Itemdisplayname);
                }

            }
            if (receiverIndList1 != null)
            {

                foreach (Adbchoicesvalues values in receiverIndList1)
                {
                    receiverIndMap.Add(values.Internalvalue, values.Itemdisplayname);
                }

            }
            // "M" is added by hand before the role list, so ExportList can resolve a publisher
            // type of "M" through roleMap.
            roleMap.Add("M", "交易市场");
            if (roleList != null)
            {

                foreach (Adbchoicesvalues values in roleList)
                {
                    roleMap.Add(values.Internalvalue, values.Itemdisplayname);
                }

            }
            if (userList != null)
            {
                userMap.Clear();
                usernameMap.Clear();
                foreach (YmAtsuser user in userList)
                {
                    userMap.Add(user.UserCode, user.ParentCode);
                    usernameMap.Add(user.UserCode, user.UserName);
                }

            }
            if (terminalList != null)
            {
                terminalMap.Clear();
                foreach (Adbchoicesvalues values in terminalList)
                {
                    terminalMap.Add(values.Internalvalue, values.Itemdisplayname);
                }

            }
        }


        /// <summary>
        /// UI线程
        /// </summary>
        private void refreshGridControl()
        {
            // Skipped when the control is disposed or its handle is not yet made, since Invoke
            // needs a live handle.
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    Simple invoke = new Simple(refreshGridControl);
                    // Invoke blocks the calling pool thread until the grid is rebound on the UI
                    // thread.
                    this.Invoke(invoke, null);
                }
                else
                {
                    // The grid is bound to new ExportPo objects built from list, not to list
                    // itself, so code names are shown as display names.
                    gridControl1.DataSource = ExportList(list);
                    gridControl1.RefreshDataSource();
                }
            }
        }

        public delegate void DataCountDel(int dataCount);

        public delegate void RefreshDel();

        /// <summary>
        /// Runs search again on the last page index with the filters currently shown in the parent
        /// GUI; if the grandparent is not an AnnouncementManagerGUI it does nothing.
        /// </summary>
        private void ReSearchData()
        {

            Control control = Parent.Parent;
            AnnouncementManagerGUI ann = control as AnnouncementManagerGUI;
            // Maps the organisation label to a publisher type code: "交易中心" gives E, "经纪会员" gives
            // B, "风险提示" gives R, any other text leaves "" for no filter.
            string type = "";
            if (ann != null)
            {
                if (ann.GetJigouu.Text.Trim().Equals("交易中心"))
                {
                    type = "E";
                }
                else if (ann.GetJigouu.Text.Trim().Equals("经纪会员"))
                {
                    type = "B";
                }
                else if (ann.GetJigouu.Text.Trim().Equals("风险提示"))
                {
                    type = "R";
                }
                string dtime = !string.IsNullOrEmpty(ann.GetDtSearchDate.Text.Trim()) ? ann.GetDtSearchDate.DateTime.ToString("yyyyMMdd 00:00:00") : "";
                // The end day is moved forward by one day at 00:00:00, so an end date D covers the
                // whole of D up to midnight of D+1; an empty box gives "" for no bound.
                string dtime2 = !string.IsNullOrEmpty(ann.GetDtSearchDate2.Text.Trim()) ? ann.GetDtSearchDate2.DateTime.AddDays(1).ToString("yyyyMMdd 00:00:00") : "";
                // Unlike export, this call passes an empty subject, so the subject box is not used
                // as a filter here.
                search(dtime, dtime2, type, _pageSize, pageIndex1, "");
            }
        }


        private void AnnouncementDetail_Load(object sender, EventArgs e)
        {
            gridView1.BestFitColumns();
            if (!LocalEnv.UserInfo.ATSGroupType.Equals("E"))
            {
                // Column 6 is the ReceiverInd column in the order set by InitializeComponent; it
                // stays visible only for users whose group type is "E".
                gridView1.Columns[6].Visible = false;
            }
            Init();

        }
        /// <summary>
        /// UI控制
        /// </summary>
        /// <param name="status"></param>
        protected void setUIStatus(bool status)
        {
            // Passing false shows the loading overlay on the grid and true hides it; calls from
            // pool threads are sent to the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), new object[] { status });

            }
            else
            {
                if (status)
                {
                    loading.Hide();
                }
                else
                {
                    loading.Show(gridControl1);
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="publishTime">发布日期</param>
        /// <param name="publisher">交易中心/会员</param>
        /// <param name="pageSize">每页的记录数</param>
        /// <param name="pageIndex">当前页</param>
        public void search(string publishTime, string publishTime1, string publisher, int pageSize, int pageIndex, string subject)
        {
            // The overlay is shown and list cleared on the calling thread before the query starts,
            // so a count of 0 leaves the grid empty.
            setUIStatus(false);
            if (list != null && list.Count > 0)
            {
                list.Clear();

            }

            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    count = iAnnouncementManagerBLLService.SelectYmAnnouncementsCount(publishTime, publishTime1, publisher, subject);
                    // The total is sent to the pager only for page 1, so paging to later pages
                    // does not reset the pager.
                    if (pageIndex == 1)
                    {
                        if (InitPage != null)
                        {
                            InitPage(count);
                        }
                    }
                    if (count > 0)
                    {
                        // The fetched page replaces list; when count is 0 this call is skipped and
                        // list stays cleared.
                        list = iAnnouncementManagerBLLService.SelectYmAnnouncementsPage(publishTime, publishTime1, publisher, pageSize, pageIndex, subject);
                    }

                    refreshGridControl();
                }
                catch (Exception e)
                {
                    LogHelper.Error(e.Message);
                }
                finally
                {
                    // The overlay is hidden even when the query throws, and pageIndex1 is saved
                    // for ReSearchData.
                    setUIStatus(true);
                    pageIndex1 = pageIndex;
                }

            });
        }


        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewAccounce();
        }
        /// <summary>
        /// Opens the publish dialog with the shared maps; only on OK with a non-null Client is the
        /// insert sent, on a pool thread.
        /// </summary>
        public void AddNewAccounce()
        {
            AddpublishAnnecu add = new AddpublishAnnecu();
            add.IAnnouncementManagerBLLService = this.iAnnouncementManagerBLLService;
            add.UserMap = this.userMap;
            add.TerminalList = this.terminalList;
            add.TerminalMap = this.terminalMap;
            add.SuperMapType = this.superMapType;
            add.ReceiverIndMap = this.receiverIndMap;
            add.Client = null;
            add.Type = "Add";
            add.Text = LOAddTitle.DisplayCaption;
            DialogResult res = add.ShowDialog();
            if (res == DialogResult.OK && add.Client != null)
            {
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {
                        bool result = iAnnouncementManagerBLLService.Insert_YmAnnouncement(add.Client);
                        if (result)
                        {
                            MsgBox.InfoMsgBox("Info", new string[] { "Insert Successful!", "发布成功！" });
                            // A new announcement goes to the top of the grid only when
                            // Insert_YmAnnouncement returns true; a false result adds nothing and
                            // shows no message.
                            list.Insert(0, add.Client);
                            refreshGridControl();
                        }
                    }
                    catch (Exception e)
                    {
                        LogHelper.Error(e.Message);
                    }

                });
            }
        }

        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reuses the detail handler, which ignores its sender and event
            // arguments, so passing null is fine.
            xiangqing_ButtonClick(null,null);

        }
        /// <summary>
        /// 暂时不开放修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xiangqing_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The detail dialog opens only when exactly one row is selected; none or several
            // selected rows do nothing.
            if (gridView1.GetSelectedRows().Length != 0)
            {
                int[] selectedRow = gridView1.GetSelectedRows();
                Announcexx ac = new Announcexx();
                ac.RoleMap = this.roleMap;
                if (selectedRow.Length == 1)
                {
                    // GetDataSourceRowIndex turns the view row into its position in the bound
                    // data, which may differ after a sort; that position matches list because the
                    // grid data is built in list order.
                    YmAnnouncement ym = list[gridView1.GetDataSourceRowIndex(selectedRow[0])];
                    ac.List = list;
                    ac.Client = ym;
                    ac.setControl(ym);
                    // The dialog also gets the whole list and the item's position in it.
                    ac.setUpEnable(list.IndexOf(ym));
                    ac.Text = LOUpdateTitled.DisplayCaption;
                    DialogResult result = ac.ShowDialog();
                    //设置已读
                    int index = gridView1.GetFocusedDataSourceRowIndex();
                    YmAnnouncement clientDetails = list[index];
                    clientDetails.isRead = true;
                }
            }
        }

        private void btExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExportFile();
        }

        /// <summary>
        /// 导出
        /// </summary>
        public void ExportFile()
        {
            // A cancelled or empty file name ends the export before any work starts.
            var fileName = FileUtils.SaveFileDialog("CSV", "公告列表", "CSV|*.csv");
            if (!string.IsNullOrEmpty(fileName))
            {

                ThreadPoolHelper.QueueUserWorkItem
                  (o =>
                  {
                      try
                      {
                          export(fileName);
                      }
                      catch (Exception ex)
                      {
                          LogHelper.Error(ex.Message);
                          MsgBox.InfoMsgBox("Info", new string[] { "Export Failed!", "导出失败！" });
                          return;
                      }
                      finally
                      {
                          expUtil.Hide();
                      }
                      // This call sits after the finally and is reached only when export
                      // completed without an error.
                      FileUtils.OpenFile(fileName);

                  });

            }
        }

        /// <summary>
        /// Runs on a pool thread: reads the same filters as ReSearchData plus the subject,
        /// recounts, then fetches and writes the data page by page.
        /// </summary>
        private void export(string fileName)
        {
            Control control = Parent.Parent;
            AnnouncementManagerGUI ann = control as AnnouncementManagerGUI;
            string type = "";
            if (ann != null)
            {
                if (ann.GetJigouu.Text.Trim().Equals("交易中心"))
                {
                    type = "E";
                }
                else if (ann.GetJigouu.Text.Trim().Equals("经纪会员"))
                {
                    type = "B";
                }
                else if (ann.GetJigouu.Text.Trim().Equals("风险提示"))
                {
                    type = "R";
                }
                string subject = ann.getSubject.Text.Trim();
                string dtime = !string.IsNullOrEmpty(ann.GetDtSearchDate.Text.Trim()) ? ann.GetDtSearchDate.DateTime.ToString("yyyyMMdd 00:00:00") : "";
                string dtime2 = !string.IsNullOrEmpty(ann.GetDtSearchDate2.Text.Trim()) ? ann.GetDtSearchDate2.DateTime.AddDays(1).ToString("yyyyMMdd 00:00:00") : "";
                count = iAnnouncementManagerBLLService.SelectYmAnnouncementsCount(dtime, dtime2, type, subject);
                // Number of pages, rounded up: for example 450 rows with a page size of 200 gives
                // Ceiling(2.25) = 3 pages.
                int pageCount = (int)Math.Ceiling((decimal)count / expUtil.Pagesize);
                // Pages are 1-based, so the loop runs from 1 to pageCount inclusive; with count 0
                // it runs zero times.
                for (int i = 1; i < pageCount + 1; i++)
                {
                    var searchList = iAnnouncementManagerBLLService.SelectYmAnnouncementsPage(dtime, dtime2, type, expUtil.Pagesize, i, subject);
                    var exportPoList = ConvertToExport(searchList);
                    var rp = new List<object>();

                    foreach (var r in exportPoList)
                    {
                        rp.Add(r);
                    }
                    // Each page is written with its number and the total so ExportData can lay out
                    // the file in steps; gridView1 is passed as well.
                    expUtil.ExportData(gridView1, fileName, count, rp, i, pageCount);

                    if (expUtil.SleepTime > 0)
                    {
                        // When SleepTime is positive the loop waits that long between pages.
                        System.Threading.Thread.Sleep(expUtil.SleepTime);
                    }
                }
            }

        }

        /// <summary>
        /// Builds the rows shown in the grid: codes become display names through the maps,
        /// publisher types B, E and M use roleMap, R shows a fixed label, and any other type shows
        /// the raw publisher code.
        /// </summary>
        private List<ExportPo> ExportList(List<YmAnnouncement> list)
        {
            List<ExportPo> dataList = new List<ExportPo>();
            if (list != null)
            {

                foreach (YmAnnouncement m in list)
                {
                    ExportPo po = new ExportPo();
                    po.PublishTime2 = m.PublishTime2;
                    po.Subject = m.Subject;
                    po.AnnouncementType = annTypeMap.GetT2(m.AnnouncementType);
                    po.ExpiryDate2 = m.ExpiryDate2;
                    if (m.PublisherType == "B" || m.PublisherType == "E" || "M".Equals(m.PublisherType))
                    {
                        po.PublisherCode = roleMap.GetT2(m.PublisherType);
                    }
                    else if (m.PublisherType == "R")
                    {
                        po.PublisherCode = "风险提示";
                    }
                    else
                    {
                        po.PublisherCode = m.PublisherCode;
                    }
                    po.ReceiverInd = receiverIndMap.GetT2(m.ReceiverInd);
                    po.Publisher = m.Publisher;
                    // Date2 backs the xiqi column, whose button editor hides its text, so the cell
                    // shows only the detail button.
                    po.Date2 = "";
                    dataList.Add(po);

                }

            }
            return dataList;
        }
        /// <summary>
        /// Builds export rows; it differs from ExportList in two ways: type M is not looked up in
        /// roleMap, so it falls through to the publisher code, and receivers come from Receiver
        /// with each "|" replaced by "、".
        /// </summary>
        private List<ExportPo> ConvertToExport(List<YmAnnouncement> list)
        {
            List<ExportPo> dataList = new List<ExportPo>();
            if (list != null)
            {
                foreach (YmAnnouncement m in list)
                {
                    ExportPo po = new ExportPo();
                    po.PublishTime2 = m.PublishTime2;
                    po.Subject = m.Subject;
                    po.AnnouncementType = annTypeMap.GetT2(m.AnnouncementType);
                    po.ExpiryDate2 = m.ExpiryDate2;
                    if (m.PublisherType == "B" || m.PublisherType == "E")
                    {
                        po.PublisherCode = roleMap.GetT2(m.PublisherType);
                    }
                    else if (m.PublisherType == "R")
                    {
                        po.PublisherCode = "风险提示";
                    }
                    else
                    {
                        po.PublisherCode = m.PublisherCode;
                    }
                    po.ReceiverInd = m.Receiver.Replace("|", "、");
                    po.Publisher = m.Publisher;
                    po.Date2 = "";//查看
                    dataList.Add(po);
                }

            }
            return dataList;
        }

        #region IDisposable Support

        /// <summary>
        /// Disposes the components container, which holds imageCollection1, before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


    }

}
