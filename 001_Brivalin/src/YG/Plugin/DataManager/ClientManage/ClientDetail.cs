/*
 * Loads client records from IYmClientBLLService into a paged grid and runs the toolbar and in-row
 * actions on them. Static choice lists from IAdbChoices are read once in Initialize and turned
 * into two bidirectional maps, which translate status and ID-type codes into display names for the
 * grid and back into codes before any update. A search counts matching rows, reports the count
 * through InitPage, and then loads the first page, all on thread-pool threads; grid and button
 * changes are marshalled back through Invoke. Every action reads its record from disPlaylist by
 * data-source row index, and most of them rerun the search afterwards so the grid matches the
 * database.
 */
using Brivalin.Common;
using Brivalin.Common.Data;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Frame.Language;
using Brivalin.YG.Plugin.DataManager.BankCard;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils;
using Ats.Foundation.Utils.Condition;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.UI.Loading;

namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    public partial class ClientDetail : IPluginDevImpl, ILanguage
    {
        #region 业务变量

        /// <summary>
        /// Data service for counting, paging, updating and deleting clients; it must be set before
        /// any search or action runs.
        /// </summary>
        public IYmClientBLLService IYmClientBLLService { get; set; }


        /// <summary>
        /// Source of the choice lists read in Initialize, and also passed on to the bank form; it
        /// must be set before Initialize is called.
        /// </summary>
        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }
        public IBankBLLService IBankBLLService { get; set; }


        /// <summary>
        /// Rows the grid is bound to, with status and ID type already holding display names; each
        /// page query replaces the list, and handlers look rows up in it by data-source index.
        /// </summary>
        private List<YmClient> disPlaylist;
        private IAdbChoices iAdbChoices;
        private List<Adbchoicesvalues> clientStatusList;
        private List<Adbchoicesvalues> idTypeList;
        /// <summary>
        /// Terminal choice list, passed unchanged to the add and update dialogs.
        /// </summary>
        private List<Adbchoicesvalues> terminal;//终端机
        /// <summary>
        /// When set and no parent codes are held in tempList, the search is limited to this exact
        /// account.
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// When set, the search keeps rows whose ID number contains this text.
        /// </summary>
        public string DId { get; set; }
        #endregion

        #region 系统变量
        /// <summary>
        /// Page size for the first page loaded by search; searchPageByDetail lets the caller pick
        /// its own size.
        /// </summary>
        private int _pageSize = 200;
        private Loading loading = new Loading();
        /// <summary>
        /// Maps internal status codes (first side) to display names (second side); filled by
        /// BindStaticValue and used both ways with GetT1 and GetT2.
        /// </summary>
        private BidirectionalMapping<string, string> clientStatusMap = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> idTypeMap = new BidirectionalMapping<string, string>();

        //使用树结构显示数据 存放上一次点击的树
        public List<string> tempList = new List<string>();
        private bool resetList = false;
        protected ExportUtil expUtil = new ExportUtil();
        private LanguageObject LOExportTitle = new LanguageObject("Client Detail", "客户列表");
        private LanguageObject LOUpdateTitle = new LanguageObject("Update Client", "修改客户");
        #endregion

        #region 构造函数

        /// <summary>
        /// Registers for language changes, and applies the current skin colours straight away by
        /// calling the style handler once, because StyleChanged fires only on later changes.
        /// </summary>
        public ClientDetail()
        {
            InitializeComponent();

            LanguageHandler.Instance.Registor(this);

            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            LookAndFeel_StyleChanged(null, null);

            gridView1.CustomColumnDisplayText += gridView1_CustomColumnDisplayText;
        }
        /// <summary>
        /// Shows eight-character CreateDate values with slashes, e.g. "12345678" becomes
        /// "1234/5678" after Insert(4) and "1234/56/78" after Insert(7); values of any other length
        /// keep their raw text.
        /// </summary>
        void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == gcCreateDate)
            {
                // The event gives a list-source index, so it is turned back into a row handle;
                // negative handles do not point to data rows and are skipped.
                int grHandle = gridView1.GetRowHandle(e.ListSourceRowIndex);
                if (grHandle >= 0)
                {
                    YmClient tx = gridView1.GetRow(grHandle) as YmClient;
                    if (tx != null)
                    {
                        if (tx.CreateDate.Length == 8)
                        {
                            e.DisplayText = tx.CreateDate.Insert(4, "/").Insert(7, "/");
                        }
                    }
                }
            }

        }
        #endregion


        /// <summary>
        /// Colours the in-row operation buttons yellow on skins whose name ends in "Dark" and blue
        /// on all other skins, so the text stays readable on the background.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {


            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                foreach (EditorButton btn in operation.Buttons)
                {
                    btn.Appearance.ForeColor = Color.Yellow;
                }
            }
            else
            {
                foreach (EditorButton btn in operation.Buttons)
                {
                    btn.Appearance.ForeColor = Color.Blue;
                }
            }

        }


        /// <summary>
        /// Can be called from worker threads: off the UI thread it re-enters itself through Invoke,
        /// and on it rebinds the grid to the current disPlaylist and forces a repaint.
        /// </summary>
        public void refreshGridControl()
        {
            if (InvokeRequired)
            {
                Simple refresh = new Simple(refreshGridControl);
                Invoke(refresh, null);
            }
            else
            {
                gridControl1.DataSource = disPlaylist;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Turns every toolbar action except Add on or off together; it marshals to the UI thread
        /// the same way refreshGridControl does.
        /// </summary>
        private void setEnable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleB method = new SimpleB(setEnable);
                Invoke(method, flag);
            }
            else
            {
                btUpdate.Enabled = flag;
                btPassword.Enabled = flag;
                btFlowPwd.Enabled = flag;
                btDelete.Enabled = flag;
                btExport.Enabled = flag;
                btRecover.Enabled = flag;
            }
        }

        /// <summary>
        /// Passing false shows the loading overlay over the grid and passing true hides it; the
        /// call is marshalled to the UI thread first.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(setUIStatus), status);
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


        public bool IsExist()
        {
            return true;
        }

        /// <summary>
        /// 动态设置界面语言
        /// </summary>
        /// <param name="language"></param>
        public void Set(Frame.Language.LanguageEnum language)
        {
            // Captions follow EnvDef.CurrentLanguageType, not the language argument; for any other
            // language type they stay as they are.
            if (EnvDef.CurrentLanguageType == LanguageType.English)
            {
                btAdd.Caption = "New";
                btUpdate.Caption = "Update";
                btDelete.Caption = "Delete";
                btExport.Caption = "Export";
                btPassword.Caption = "Password";
                btFlowPwd.Caption = "FlowPassword";
                btRecover.Caption = "Recover";
            }
            else if (EnvDef.CurrentLanguageType == LanguageType.Chinese)
            {
                btAdd.Caption = "新建";
                btUpdate.Caption = "修改";
                btDelete.Caption = "删除";
                btExport.Caption = "导出";
                btPassword.Caption = "修改密码";
                btFlowPwd.Caption = "修改资金密码";
                btRecover.Caption = "还原";

            }


        }

        /// <summary>
        /// Must run after IAdbChoices is set and before any search, because ConvertToDisplay and
        /// the dialogs need the maps and lists loaded here.
        /// </summary>
        public void Initialize()
        {

            clientStatusList = iAdbChoices.GetAdbchoicesvalues("YM_CLIENT_STATUS");
            idTypeList = iAdbChoices.GetAdbchoicesvalues("YM_ID_TYPE");
            terminal = iAdbChoices.GetAdbchoicesvalues("YM_TERMINAL");
            BindStaticValue();

        }

        /// <summary>
        /// Copies each choice entry into its map as code to display name; a null list leaves its
        /// map empty.
        /// </summary>
        private void BindStaticValue()
        {
            if (clientStatusList != null)
            {
                foreach (Adbchoicesvalues s in clientStatusList)
                {
                    clientStatusMap.Add(s.Internalvalue, s.Itemdisplayname);
                }
            }

            if (idTypeList != null)
            {
                foreach (Adbchoicesvalues s in idTypeList)
                {
                    idTypeMap.Add(s.Internalvalue, s.Itemdisplayname);
                }
            }
        }

        /// <summary>
        /// Buttons stay disabled until a search returns at least one row, so no action runs against
        /// an empty disPlaylist.
        /// </summary>
        private void ClientDetail_Load(object sender, EventArgs e)
        {
            setEnable(false);
        }
        /// <summary>
        /// 方便从其他页面查看指定客户
        /// </summary>
        public void searchByDetail()
        {
            Condition co = getCondition();
            search(co);
        }

        /// <summary>
        /// Builds the YM_CLIENT query. Branch users only see their own member code. Parent codes in
        /// tempList take precedence over Account, so both are never applied together. DId is
        /// wrapped in % for a contains match, and results are sorted by Account ascending.
        /// </summary>
        private Condition getCondition()
        {
            Condition co = new Condition();

            co.TableName = "YM_CLIENT";

            if ("Y".Equals(LocalEnv.UserInfo.IsBranch))
            {
                co.AndCondition("MEMBER_CODE", LocalEnv.UserInfo.MemberCode, ConditionOperator.Equal, isAddStringValueChar: false);
            }

            if (tempList != null && tempList.Count > 0)
            {
                co.AndCondition("PARENT_CODE", tempList, ConditionOperator.In, isAddStringValueChar: false);
            }
            else if (!string.IsNullOrEmpty(Account) && Account != "")
            {
                //加判断是因为在其他页面跳转页面的时候 account会有值 查询优化
                co.AndCondition("ACCOUNT", Account, ConditionOperator.Equal, isAddStringValueChar: false);
            }

            if (!string.IsNullOrEmpty(DId) && DId != "")
            {
                co.AndCondition("ID_NUMBER", "%" + DId + "%", ConditionOperator.Like, isAddStringValueChar: false);
            }


            OrderInfo orderInfo = new OrderInfo();
            orderInfo.FieldName = "Account";
            orderInfo.OrderType = OrderType.ASC;
            co.OrderInfos.Add(orderInfo);
            return co;
        }

        /// <summary>
        /// Runs on a thread-pool thread: it counts rows, reports the count through InitPage, then
        /// queues the first page. The page load is its own work item, so this method's finally
        /// block can hide the loader before that page arrives; searchPage shows and hides the
        /// loader for itself.
        /// </summary>
        private void search(Condition co)
        {
            ThreadPoolHelper.QueueUserWorkItem((o) =>
                {
                    try
                    {
                        setUIStatus(false);
                        int dataCount = IYmClientBLLService.SelectYmClientCount(co);

                        //激活委托显示总记录个数
                        InitPage(dataCount);

                        // Always asks for page 1 at _pageSize rows, whatever page the pager showed
                        // before.
                        searchPage(co, _pageSize, 1);
                        // Buttons other than Add are enabled only when the count is above zero.
                        if (dataCount == 0)
                        {
                            //grid 控件是否可用
                            setEnable(false);
                        }
                        else
                        {
                            //grid 控件是否可用
                            setEnable(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }
                    finally
                    {
                        setUIStatus(true);
                    }

                });
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        public void searchPageByDetail(int pageSize, int pageIndex)
        {
            Condition co = getCondition();
            searchPage(co, pageSize, pageIndex);
        }

        /// <summary>
        /// Sets the paging fields on the shared Condition, fetches that page, converts codes to
        /// display names and rebinds the grid. On an exception the error is logged and the loader
        /// is hidden so the UI does not stay blocked.
        /// </summary>
        private void searchPage(Condition co, int pageSize, int pageIndex)
        {
            ThreadPoolHelper.QueueUserWorkItem((o) =>
                {
                    try
                    {
                    // gridview禁用
                    setUIStatus(false);

                    co.Page = true;
                    co.PageSize = pageSize;
                    co.PageIndex = pageIndex;
                    List<YmClient> ycList = IYmClientBLLService.SelectYmClientPage(co);
                    //设置对应的中文文本
                    ConvertToDisplay(ycList);
                    refreshGridControl();

                    // gridview可用
                    setUIStatus(true);
                    resetList = false;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                        setUIStatus(true);
                    }

                });
        }

        /// <summary>
        /// Replaces disPlaylist with a new list and rewrites ClientStatus and IdType on each
        /// fetched object from code to display name in place. A null or empty result leaves an
        /// empty list, which clears the grid.
        /// </summary>
        private void ConvertToDisplay(List<YmClient> ycList)
        {

            disPlaylist = new List<YmClient>();
            if (ycList != null && ycList.Count > 0)
            {
                foreach (YmClient yc in ycList)
                {
                    yc.ClientStatus = clientStatusMap.GetT2(yc.ClientStatus);
                    yc.IdType = idTypeMap.GetT2(yc.IdType);
                    disPlaylist.Add(yc);
                }
            }
        }

        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="dataCount"></param>
        public delegate void DataCountDel(int dataCount);
        /// <summary>
        /// 新增事件
        /// </summary>
        public event DataCountDel InitPage;

        #region 操作

        /// <summary>
        /// Opens the dialog in add mode. The grid is searched again only when the dialog closes
        /// with Cancel and btUpdate is enabled, which means an earlier search had returned rows.
        /// </summary>
        private void btAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddClient AddClient = new AddClient();
            AddClient.Terminal = terminal;
            AddClient.IYmClientBLLService = IYmClientBLLService;
            AddClient.IdTypeMap = idTypeMap;
            AddClient.setTypePo("Add", null);

            DialogResult result = AddClient.ShowDialog();
            if (result == DialogResult.Cancel && btUpdate.Enabled)
            {
                //显示更新后的记录在首行
                searchByDetail();
            }

        }

        /// <summary>
        /// Update reuses the double-click handler; a null MouseEventArgs is fine because that
        /// handler never reads it.
        /// </summary>
        private void btUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView1.GetSelectedRows().Length != 0)
            {
                gridControl1_MouseDoubleClick(sender, null);
            }
        }

        /// <summary>
        /// Deletes every selected row. flag keeps only the result of the last Delete_YmClient call,
        /// and the success message and refresh depend on that value.
        /// </summary>
        private void btDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView1.GetSelectedRows().Length != 0)
            {
                int[] selectIndex = gridView1.GetSelectedRows();

                bool flag = false;
                foreach (int i in selectIndex)
                {
                    int index = gridView1.GetDataSourceRowIndex(i);
                    flag = IYmClientBLLService.Delete_YmClient(disPlaylist[index]);
                }
                if (flag)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "Delete Successful!", "删除成功！" });
                    searchByDetail();
                }

            }
        }

        /// <summary>
        /// Works only when exactly one row is selected. The new password goes through an ATSUser
        /// whose Shortname is the client's account, and on success the grid is searched again.
        /// </summary>
        private void btPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView1.GetSelectedRows().Length != 0)
            {
                int[] selectIndex = gridView1.GetSelectedRows();
                if (selectIndex.Length == 1)
                {
                    YmClient tempYm = disPlaylist[gridView1.GetDataSourceRowIndex(selectIndex[0])];

                    ModifyPwd frm = new ModifyPwd();
                    frm.Client = tempYm;

                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // The previous password, with null stored as "", is kept so it can be
                        // written back to the row when the update returns false.
                        string pwd = tempYm.Password == null ? "" : tempYm.Password;
                        ATSUser AtsUserTemp = new ATSUser();
                        AtsUserTemp.Shortname = tempYm.Account;
                        AtsUserTemp.Password = frm.NewPwd;

                        var flag = IYmClientBLLService.Update_AtsUserPwd(AtsUserTemp);
                        if (flag)
                        {
                            MsgBox.InfoMsgBox("Info", new string[] { "Password Change Successful!", "修改成功！" });
                            //更新同步到UI
                            searchByDetail();
                        }
                        else//如果更新失败就还原  暂时没有什么作用
                        {
                            tempYm.Password = pwd;
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Same flow as btPassword, except the new value is written into the client's Info5 first
        /// and saved with Update_YmClientInfo5; if that returns false, the earlier Info5 value is
        /// put back.
        /// </summary>
        private void btFlowPwd_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView1.GetSelectedRows().Length != 0)
            {
                int[] selectIndex = gridView1.GetSelectedRows();
                if (selectIndex.Length == 1)
                {
                    YmClient tempYm = disPlaylist[gridView1.GetDataSourceRowIndex(selectIndex[0])];

                    ModifyFlowPwd frm = new ModifyFlowPwd();
                    frm.Client = tempYm;

                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        string pwd = tempYm.Info5 == null ? "" : tempYm.Info5;
                        tempYm.Info5 = frm.NewPwd;

                        var flag = IYmClientBLLService.Update_YmClientInfo5(tempYm);
                        if (flag)
                        {
                            MsgBox.InfoMsgBox("Info", new string[] { "Password Change Successful!", "修改成功！" });

                            //更新同步到UI
                            searchByDetail();
                        }
                        else//如果更新失败就还原  暂时没有什么作用
                        {
                            tempYm.Info5 = pwd;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Writes the rows currently held in disPlaylist, meaning the loaded page and not every
        /// match, to a CSV file chosen by the user, on a worker thread, and then opens the file.
        /// </summary>
        private void btExport_ItemClick(object sender, ItemClickEventArgs e)
        {

            String path = FileUtils.SaveFileDialog("CSV", LOExportTitle.DisplayCaption, "CSV|*.csv");
            if (!string.IsNullOrEmpty(path))
            {
                ThreadPoolHelper.QueueUserWorkItem((o) =>
                    {
                        try
                        {
                            // Divides by int.MaxValue, so any non-empty list gives 1 (e.g. 150
                            // rows gives about 0.00000007, rounded up to 1) and an empty list
                            // gives 0.
                            int loop = (int)Math.Ceiling(disPlaylist.Count / (decimal)int.MaxValue);

                            IList<object> exportList = new List<object>();
                            foreach (YmClient ym in disPlaylist)
                            {
                                exportList.Add(ym);
                            }

                            expUtil.ExportData(gridView1, path, disPlaylist.Count, exportList, 1, loop);

                            FileUtils.OpenFile(path);

                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex);
                        }
                    });
            }

        }

        /// <summary>
        /// Opens the update dialog for a single selected row. Selecting none or several rows does
        /// nothing, and any exception is logged with its stack trace instead of being shown.
        /// </summary>
        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (gridView1.GetSelectedRows().Length != 0)
                {
                    int[] selectIndex = gridView1.GetSelectedRows();
                    if (selectIndex.Length == 1)
                    {
                        foreach (int i in selectIndex)
                        {
                            int index = gridView1.GetDataSourceRowIndex(i);

                            YmClient yc = disPlaylist[index];
                            // The row holds a display name, so it is mapped back to its internal
                            // code before comparing with "C"; matching rows cannot be edited.
                            if (clientStatusMap.GetT1(yc.ClientStatus).Equals("C"))
                            {
                                MsgBox.InfoMsgBox("Info", new string[] { "Canceled, cannot be modified  !", "已注销，不可修改！" });
                                return;
                            }


                            AddClient AddClient = new AddClient();
                            AddClient.Terminal = terminal;
                            AddClient.IYmClientBLLService = IYmClientBLLService;
                            AddClient.ClientStatusMap = clientStatusMap;
                            AddClient.IdTypeMap = idTypeMap;
                            AddClient.setTypePo("Update", disPlaylist[gridView1.GetDataSourceRowIndex(selectIndex[0])]);
                            AddClient.Text = LOUpdateTitle.DisplayCaption;

                            DialogResult result = AddClient.ShowDialog();

                            // After a Cancel result, the dialog's record is mapped from code to
                            // display name and the grid is searched again to show the saved state.
                            if (result == DialogResult.Cancel)
                            {
                                AddClient.ymClient.ClientStatus = clientStatusMap.GetT2(AddClient.ymClient.ClientStatus);
                                AddClient.ymClient.IdType = idTypeMap.GetT2(AddClient.ymClient.IdType);
                                //显示更新后的记录在首行
                                searchByDetail();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error("exception msg:" + ex.Message);
                LogHelper.Error("exception stacktrace:" + ex.StackTrace);
            }


        }


        #endregion

        /// <summary>
        /// Handles the two in-row buttons of the focused row and picks the action by the button's
        /// Tag. Row indexes outside disPlaylist and unknown tags are ignored.
        /// </summary>
        private void operation_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            int dataRow = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (dataRow >= 0 && dataRow < disPlaylist.Count)
            {
                YmClient Client = disPlaylist[dataRow];
                string cmd = e.Button.Tag == null ? "" : e.Button.Tag.ToString();
                switch (cmd)
                {
                    case "1":
                        {
                            // Opens the bank-card pending form for this client, passing on the
                            // bank and choice services it needs.
                            var frm = new Brivalin.YG.Plugin.DataManager.BankCard.BankPendingform(Client);
                            frm.iBankBLLService = IBankBLLService;
                            frm.iAdbChoices = iAdbChoices;
                            frm.Dock = DockStyle.Fill;
                            frm.ShowDialog();
                        }
                        break;
                    case "2":
                        {
                            RiskRate frm = new RiskRate();
                            frm.Client = Client;

                            DialogResult dr = frm.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                YmClient tempYm = frm.Client;
                                if (tempYm != null)
                                {
                                    // The status and ID type are changed back to codes for the
                                    // save, and to display names right after it, because this row
                                    // stays bound to the grid without a new search.
                                    Client.ClientStatus = clientStatusMap.GetT1(Client.ClientStatus);
                                    Client.IdType = idTypeMap.GetT1(Client.IdType);
                                    Client.WarnCloseValue = tempYm.WarnCloseValue;
                                    Client.WarnValue = tempYm.WarnValue;
                                    var flag = IYmClientBLLService.Update_YmClient(Client);
                                    Client.ClientStatus = clientStatusMap.GetT2(Client.ClientStatus);
                                    Client.IdType = idTypeMap.GetT2(Client.IdType);
                                    if (flag)
                                    {
                                        MsgBox.InfoMsgBox("Info", new string[] { "Update  Successful!", "修改成功！" });
                                    }
                                }
                            }

                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets each selected client to the display status "未激活" and maps it back to its code
        /// before saving. It stops at the first row already in that status, so rows processed
        /// before it are already saved; the success message again depends only on the last update.
        /// </summary>
        private void btRecover_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView1.GetSelectedRows().Length != 0)
            {
                int[] selectIndex = gridView1.GetSelectedRows();

                bool flag = false;
                foreach (int i in selectIndex)
                {
                    int index = gridView1.GetDataSourceRowIndex(i);

                    YmClient AtsClientTemp = disPlaylist[index];

                    if (AtsClientTemp.ClientStatus.Equals("未激活"))
                    {
                        MsgBox.InfoMsgBox("Info", new string[] { "The current state is not activated !", "当前状态已是未激活！" });
                        return;
                    }


                    AtsClientTemp.ClientStatus = "未激活";
                    // The map is keyed by code on one side and display name on the other, so
                    // writing the display text and then calling GetT1 yields the matching internal
                    // code that Update_YmClient stores.
                    AtsClientTemp.ClientStatus = clientStatusMap.GetT1(AtsClientTemp.ClientStatus);
                    AtsClientTemp.IdType = idTypeMap.GetT1(AtsClientTemp.IdType);
                    flag = IYmClientBLLService.Update_YmClient(AtsClientTemp);

                }
                if (flag)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "Update Successful!", "修改成功！" });
                    searchByDetail();
                }
            }
        }
    }
}
