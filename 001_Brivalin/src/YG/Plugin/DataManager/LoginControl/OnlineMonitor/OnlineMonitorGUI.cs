/*
 * Lists online login sessions in a paged grid and lets a permitted user force one of them to log
 * out. On load it checks the Logout permission to show or hide the logout column, reads the
 * account-type and terminal choice lists, and fills the role combo. A search runs on a worker
 * thread: getco builds a Condition from the parent box and role combo, the row count sets up
 * pageControl1, and the first page is fetched. The member, institution and user lookups are then
 * reloaded, and each session is joined with them into a DisplayPo row bound to the grid. Page
 * clicks reuse the stored condition with a new index, and a forced logout runs a fresh search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.Common.Permission;
using Brivalin.Plugin.Imp;
using Brivalin.UI.Loading;
using Brivalin.YG.Common.ComControl.AccountControl;
using DevExpress.XtraEditors.Controls;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.Order;
using Ats.Model.YG;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor
{
    public partial class OnlineMonitorGUI : IPluginDevImpl
    { 
        /// <summary>
        /// Every data call goes through this service, and Load dereferences it, so it has to be
        /// assigned before the control loads.
        /// </summary>
        private IOnlineMonitorGUIBLLService iOnlineMonitorGUIBLLService;
        public IOnlineMonitorGUIBLLService IOnlineMonitorGUIBLLService
        {
            get { return iOnlineMonitorGUIBLLService; }
            set { iOnlineMonitorGUIBLLService = value; }
        }
        /// <summary>
        /// Load dereferences this too, so it must also be assigned before the control loads.
        /// </summary>
        private IModuleActionPermission iModuleActionPermission;
        public IModuleActionPermission IModuleActionPermission
        {
            get { return iModuleActionPermission; }
            set { iModuleActionPermission = value; }
        }
       


        /// <summary>
        /// Maps an internal account-type value to its display name, filled from the YG_ACCOUNT_TYPE
        /// choices; it supplies the AccountType column.
        /// </summary>
        BidirectionalMapping<string, string> accountTypeMap = new BidirectionalMapping<string, string>();  //账户类型
        /// <summary>
        /// Rows bound to the grid. A new list replaces it on every conversion, and the logout
        /// handler indexes into it by data-source row, so it must stay the list the grid is
        /// showing.
        /// </summary>
        List<DisplayPo> disPlayList = new List<DisplayPo>();
        /// <summary>
        /// The combo shows the T2 texts, and getco maps the chosen text back to its code with
        /// GetT1.
        /// </summary>
        BidirectionalMapping<string, string> roleDic = new BidirectionalMapping<string, string>();  //用户类型
        /// <summary>
        /// Sessions kept for display, keyed by UserShortname and rebuilt on each page.
        /// </summary>
        BidirectionalMapping<string, Usersessioncontrol> userSessionDic = new BidirectionalMapping<string, Usersessioncontrol>();  //用户登录信息
        /// <summary>
        /// Keyed by member code; each Institution's List holds child accounts, which getco and
        /// ConverToDisPlay scan by Account.
        /// </summary>
        BidirectionalMapping<string, Institution> insDic = new BidirectionalMapping<string, Institution>();  //机构类型
        BidirectionalMapping<string, YmAccount> memDic = new BidirectionalMapping<string, YmAccount>();  //会员类型
        BidirectionalMapping<string, ATSUser> userDic = new BidirectionalMapping<string, ATSUser>();  //用户类型
        BidirectionalMapping<string, YmClient> clientDic = new BidirectionalMapping<string, YmClient>();  //客户类型
        
        /// <summary>
        /// Maps a terminal code to its display name from the YM_TERMINAL choices; getTerminal
        /// resolves codes through it.
        /// </summary>
        BidirectionalMapping<string, string> terminalDic = new BidirectionalMapping<string, string>();  //终端类型
        /// <summary>
        /// The same value goes to PagingUtil and to Condition.PageSize, so the pager's pages match
        /// the rows fetched per page.
        /// </summary>
        private int pageSize = 200;
        /// <summary>
        /// The condition of the last search, so the page buttons page through the rows it counted.
        /// </summary>
        private Condition searchCo;

        /// <summary>
        /// Set once in Load from the permission check.
        /// </summary>
        private bool logout = false;
        /// <summary>
        /// Overlay drawn over gridControl1 while a search runs.
        /// </summary>
        Loading loading = new Loading();
        public OnlineMonitorGUI()
        {
            InitializeComponent();
        }

        private void OnlineMonitorGUI_Load(object sender, EventArgs e)
        {

            // Without the Logout action the logout column is hidden, so its button cannot be
            // clicked.
            logout = iModuleActionPermission.IsActionAuthorised("OnlineMonitorGUI", "Logout");
            if (logout)
            {
                gcLoginOut.Visible = true;
            }
            else
            {
                gcLoginOut.Visible = false;
            }
            //账户类型
            List<Adbchoicesvalues> accountType = iOnlineMonitorGUIBLLService.GetAdbchoicesvalues("YG_ACCOUNT_TYPE");
            BindAccountType(accountType);

            // Besides the blank entry, these two texts are the only role choices; getco gives code
            // "C" its own filter.
            roleDic.Add("M", "会员");
            roleDic.Add("C", "客户");
            
            List<Adbchoicesvalues> tList = iOnlineMonitorGUIBLLService.GetAdbchoicesvalues("YM_TERMINAL");
            // Cleared before filling, and only the first display name for each internal value is
            // kept, so a repeated value adds nothing.
            terminalDic.Clear();
            foreach (Adbchoicesvalues item in tList)
            {
                if (!terminalDic.ContainsT1(item.Internalvalue))
                {
                    terminalDic.Add(item.Internalvalue, item.Itemdisplayname);
                }               
            }
            // The argument is not read in the UI-thread branch of ReBindCombox.
            ReBindCombox("");

         }
        /// <summary>
        /// 绑定账户类型
        /// </summary>
        private void BindAccountType(List<Adbchoicesvalues> accountType)
        {

            // Cleared first so a rebind replaces the map instead of adding to it.
            accountTypeMap.Clear();
                
            foreach (Adbchoicesvalues item in accountType)
            {
                accountTypeMap.Add(item.Internalvalue, item.Itemdisplayname);
            }            
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // The search runs on a pool thread so the UI stays responsive. The finally block
            // re-enables the controls even when search throws, and an exception is only logged by
            // its message.
            ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                try
                {
                    setUIStatus(false);
                    search();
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
        /// Called from the worker and marshalled to the UI thread with Invoke. false disables the
        /// search controls and shows the overlay; true enables them and hides it.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), status);
            }
            else
            {
                setBtable(status);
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
        /// Disabling both the button and the pager stops a second search or page change from
        /// starting while one is running.
        /// </summary>
        private void setBtable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool s = new SimpleBool(setBtable);
                this.Invoke(s, flag);
            }
            else
            {
                this.btSearch.Enabled = flag;
                this.pageControl1.Enabled = flag;
            }
        }

       
        /// <summary>
        /// Shows the number of sessions kept on the current page after the Inf0 filter, not the
        /// total count behind the pager.
        /// </summary>
        private void setlbCount(int count)
        {
            if (InvokeRequired)
            {
                SimpleInt s = new SimpleInt(setlbCount);
                this.Invoke(s, count);
            }
            else
            {
                this.lbCount.Text = count.ToString();
            }
        }
         
        /// <summary>
        /// Every condition targets the Usersessioncontrol table and is restricted on
        /// Location_Shortname. The parent filter and the role filter are each added only when their
        /// control has a non-blank value.
        /// </summary>
        private Condition getco()
        {
            Condition co = new Condition();
            co.TableName = "Usersessioncontrol";

            co.AndCondition("Location_Shortname", "IXRIDEX");
            if (!string.IsNullOrEmpty(this.btSuper.Text.Trim()) && this.btSuper.Text.Trim() != "")
            {
                List<string> account = new List<string>();
                //这块账户列表未用于查询。保留
                if (this.btSuper.Text.Trim() == "IXRIDEX")
                {
                   
                    account.Add(this.btSuper.Text.Trim() + ",L");
                }
                else
                {
                    account.Add(this.btSuper.Text.Trim() + ",B");
                }              
                
                if (insDic.ContainsT1(this.btSuper.Text.Trim()))
                {
                    foreach (var item in insDic.GetT2(this.btSuper.Text.Trim()).List)
                    {
                        account.Add(item.Account + ",B");
                    }
                }

                // Inf1 holds "parent|type|...", so an account "A01" matches Inf1 = "A01|B|...".
                co.AndCondition("Inf1", (this.btSuper.Text.Trim() + "|B|%"), ConditionOperator.Like);

                // The box is cleared on the UI thread once its value is in the condition, so the
                // next search has no parent filter unless a parent is picked again. searchCo still
                // keeps the filter for paging.
                this.Invoke(new Action(() => this.btSuper.Text = ""));
            }

            // The blank combo item trims to an empty string, so choosing it adds no role filter.
            if (!string.IsNullOrEmpty(this.cbRoleType.Text.Trim()) && this.cbRoleType.Text.Trim() != "")
            {
                // GetT1 maps the shown text back to its code. "C" selects rows whose
                // Role_Shortname equals client_dalretor_go, and any other choice selects rows where
                // it differs.
                if (roleDic.GetT1(this.cbRoleType.Text.Trim()) == "C")
                {
                    co.AndCondition("Role_Shortname", "client_dalretor_go");
                }
                else
                {
                    co.AndCondition("Role_Shortname", "client_dalretor_go", ConditionOperator.Inequal);
                }
            }

           

            return co;
        }

        private void search()
        {
            List<string> accounts = new List<string>();
            //第一优先机构/代理
            if (!string.IsNullOrEmpty(btSuper.Text.Trim()))
            {
                accounts.Add(btSuper.Text.Trim());
            }
          
            Condition co = this.getco();

            // The count runs before the paging fields are set, so it covers all matching rows, not
            // just one page.
            int totalrowCount = iOnlineMonitorGUIBLLService.SelectUsersessioncontrolCount(co);

            this.pageControl1.PagingUtil(totalrowCount, pageSize);

            co.Page = true;
            co.PageIndex = 1;
            co.PageSize = pageSize;
            // The pager later changes PageIndex on this same object, so the filters of this search
            // carry over to every page.
            searchCo = co;

            List<Usersessioncontrol> list =  iOnlineMonitorGUIBLLService.SelectUsersessioncontrolPage(co);
                                             
            // Must run before ConverToDisPlay, which reads memDic, insDic and userDic.
            ReSearchParent();
            ConverToDisPlay(list);
            refreshGridControl();
        }

        private void ConverToDisPlay(List<Usersessioncontrol> userList)
        {
            // Only sessions with an empty Inf0 are kept for display.
            userSessionDic.Clear();
            foreach (Usersessioncontrol item in userList)
            {
                if (string.IsNullOrEmpty(item.Inf0))
                {
                    userSessionDic.Add(item.UserShortname, item);
                }
            }
            setlbCount(userSessionDic.Count);

            //缓存会员级信息——机构代理会员数据
            if (userSessionDic.Count>0)
            {
                // Queried only when at least one session is kept; clientDic is then rebuilt from
                // the clients that match the kept short names.
                List<YmClient> cList = iOnlineMonitorGUIBLLService.SelectYmClientsByCodes(userSessionDic.GetAllT1());
                clientDic.Clear();
                foreach (YmClient item in cList)
                {
                    clientDic.Add(item.Account, item);
                }
            }
           
            //拼接前台展示对象
            disPlayList = new List<DisplayPo>();
            // A client match is tried first, then an ATS user. With neither, only Account,
            // LoginTime and SessionId are filled.
            foreach (var item in userSessionDic.GetAllT2())
            {
                DisplayPo t = new DisplayPo()
                {
                    Account = item.UserShortname
                };

                if (clientDic.ContainsT1(item.UserShortname))
                {
                    YmClient ymClient =  clientDic.GetT2(item.UserShortname);
                    t.AccountName = ymClient.AccountName;
                    t.Institution = ymClient.ParentCode;
                    t.Member = ymClient.MemberCode;
                    if (memDic.ContainsT1(ymClient.MemberCode))
                    {
                        t.MemberName = memDic.GetT2(ymClient.MemberCode).AccountName;

                        if (insDic.ContainsT1(ymClient.MemberCode))
                        {
                            // Here insDic is keyed by the member code. A client with MemberCode
                            // "M1" and ParentCode "A01" takes its InstitutionName from the child
                            // in insDic["M1"].List whose Account is "A01"; if several match, the
                            // last one wins.
                            foreach (var itt in insDic.GetT2(ymClient.MemberCode).List)
                            {
                                if (itt.Account == ymClient.ParentCode)
                                {
                                    t.InstitutionName = itt.AccountName;
                                }
                            }
                        }
                    }
                    t.Ip = item.HostIp;
                    // Empty pieces are dropped before indexing. "A01|B|x|y|PC" gives ss[4] = "PC"
                    // and ss[1] = "B", so the call is getTerminal("PC", "B"). Fewer than five
                    // pieces leave the terminal empty.
                    string[] ss = item.Inf1.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    t.Terminal = ss.Length > 4 ? getTerminal(ss[4],ss[1]) : "";
                    // A client's type comes from its own ClientType.
                    t.AccountType = accountTypeMap.GetT2(ymClient.ClientType);
                }
                else if (userDic.ContainsT1(item.UserShortname))
                {
                    // An ATS user's member is its AtsgroupShortname, and its account type is the
                    // member's AccountType, set only when that member is in memDic.
                    ATSUser user1 = userDic.GetT2(item.UserShortname);
                    t.AccountName = user1.Name;
                    t.Member = user1.AtsgroupShortname;
                    if (memDic.ContainsT1(t.Member))
                    {
                        t.MemberName = memDic.GetT2(t.Member).AccountName;
                        t.AccountType = accountTypeMap.GetT2(memDic.GetT2(t.Member).AccountType);
                    }
                    t.Ip = item.HostIp;
                    string[] ss = item.Inf1.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    t.Terminal = ss.Length > 4 ? getTerminal(ss[4], ss[1]) : "";

                }
                t.LoginTime = (item.LoginTime.HasValue) ? item.LoginTime.Value.ToString() : "";
                // Kept so the logout button can name the session to end.
                t.SessionId = item.SessionId;

                disPlayList.Add(t);
            }
        } 
        
        /// <summary>
        /// "PC" uses the user type as the terminal code; any other login type uses "F". The code is
        /// then turned into a display name through terminalDic.
        /// </summary>
        private String getTerminal(String loginType ,String userType)
        {
            String terminal = "";
            //登录窗口标识 
            if (loginType.Equals("PC"))
            {
                terminal = userType;
            }
            else if (loginType.Equals("W"))
            {
                //手机网页H5
                terminal = "F";
            }
            else
            {
                //手机app
                terminal = "F";
            }
            if (!string.IsNullOrEmpty(terminal))
            {
                terminal = terminalDic.GetT2(terminal);
            }
            return terminal;
        }

        public void refreshGridControl()
        {
            if (InvokeRequired)
            {
                Simple d = new Simple(refreshGridControl);
                // Invoke runs this same method again on the UI thread, where the grid is rebound.
                this.Invoke(d);
            }
            else
            {
                // A new list instance is built on every search and bound here, and
                // RefreshDataSource makes the grid show the new rows.
                this.gridControl1.DataSource = disPlayList;
                gridControl1.RefreshDataSource();
            }
        }


        /// <summary>
        /// 根据在线用户异步查询上级信息
        /// </summary>
        private void ReSearchParent()
        {
            // Loads all members, institutions and ATS users with no filter and rebuilds the three
            // maps, on every search and every page change.
            List<YmAccount> memList = iOnlineMonitorGUIBLLService.queryMember("");
            List<Institution> insList = iOnlineMonitorGUIBLLService.queryInstitution("");
            List<ATSUser> users =  iOnlineMonitorGUIBLLService.SelectAtsUser(); 
            memDic.Clear();
            insDic.Clear();
            userDic.Clear();

            foreach (YmAccount item in memList)
            {    
                memDic.Add(item.Account, item);
            }
            foreach (Institution item in insList)
            { 
                insDic.Add(item.Account, item);
            }
            foreach (ATSUser item in users)
            {
                userDic.Add(item.Shortname, item);
            }
        }

        private void ReSearchParent1(string account)
        {
        }

        /// <summary>
        ///  强制用户下线
        /// </summary>
        private void btLoginOut_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // GetDataSourceRowIndex turns the focused row handle into an index in disPlayList,
            // which can differ from the visible position after sorting. When no row is focused or
            // the index is out of range, nothing happens.
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (index >= 0 && index < disPlayList.Count)
            {
                // The row is read on the UI thread before the work is queued, so the worker acts
                // on the row that was clicked.
                DisplayPo po = disPlayList[index];
                ThreadPoolHelper.QueueUserWorkItem((o) =>
                {
                   // The result is not checked, and the grid is searched again in either case,
                   // without the loading overlay.
                   bool result = iOnlineMonitorGUIBLLService.ForceLogout(po.SessionId);
                   search();
                });
            }
        }

        

        /// <summary>
        /// 代理商/会员查询
        /// </summary>
        private void btSuper_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog comes from the SpringHelper container and is shown modally with this
            // control as owner.
            AccountControlFrom accountControlFrom = SpringHelper.GetObject<AccountControlFrom>("AccountControlFrom");

            accountControlFrom.ShowDialog(this);
            DialogResult result = accountControlFrom.DialogResult;


            // Only OK copies the chosen account into the parent box; any other result leaves the
            // box unchanged.
            if (result == DialogResult.OK)
            {
                string accountType = accountControlFrom.AccountType;
                this.btSuper.Text = accountControlFrom.Account;
            }

            accountControlFrom.Close();
        } 
        
        /// <summary>
        /// 绑定用户类型 下拉框
        /// </summary>
        /// <param name="type"></param>
        private void ReBindCombox(string type)
        {
            // Returns early if the control is disposed or has no handle yet; Load fires after the
            // handle exists, so the call from Load passes this check.
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                SimpleStr s = new SimpleStr(ReBindCombox);
                this.Invoke(s, type);
            }
            else
            {
                this.cbRoleType.Properties.Items.Clear();

                this.cbRoleType.Properties.Items.Add(" ");

                this.cbRoleType.Properties.Items.AddRange(roleDic.GetAllT2());
              

                // Index 0 is the blank item, so no role filter applies by default.
                this.cbRoleType.SelectedIndex = 0;
            }
        }

        private void pageControl1_button_Click(int pageIndex)
        {
            List<string> accounts = new List<string>();
            //第一优先机构/代理
            if (!string.IsNullOrEmpty(btSuper.Text.Trim()))
            {
                accounts.Add(btSuper.Text.Trim());
            }

            // Before any search there is no stored condition, so page clicks do nothing.
            if (searchCo == null)
            {
                return;
            }
            // The total row count is not recounted, so the pager keeps the page count from the
            // last search.
            searchCo.PageIndex = pageIndex;
            // Unlike btSearch_Click, the page query runs directly in this handler without the
            // loading overlay.
            List<Usersessioncontrol> list = iOnlineMonitorGUIBLLService.SelectUsersessioncontrolPage(searchCo);
            ReSearchParent();
            ConverToDisPlay(list);
             refreshGridControl();
        }
    }
}
