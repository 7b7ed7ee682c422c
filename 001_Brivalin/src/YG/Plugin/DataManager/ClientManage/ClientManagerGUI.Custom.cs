/*
 * Runs a client search screen. An account picker and an ID box feed a ClientDetail control, which
 * runs the query and reports the record count back through InitPage so paging can be built. The
 * search button and pager are disabled while a query runs and turned back on when that count
 * arrives, which may be on another thread. Page clicks only re-query after a first search has
 * reported its count. ClientDetail must be assigned before Initialize and Load run, and Initialize
 * must run before searching so the count callback is wired.
 */
using Brivalin.Plugin.Imp;
using Brivalin.YG.Common.ComControl.AccountSelect;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    public partial class ClientManagerGUI : IPluginDevImpl
    {
        #region 变量
        /// <summary>
        /// Only set through the ClientDetail property and never created here, so Initialize and
        /// Load throw a null reference if it is still unset.
        /// </summary>
        private ClientDetail clientDetail1;

        public ClientDetail ClientDetail
        {
            get { return clientDetail1; }
            set { clientDetail1 = value; }
        }

        /// <summary>
        /// Created in the Load handler, so search and clear must not run before the control has
        /// loaded.
        /// </summary>
        private AccountUI accountUI;
        /// <summary>
        /// Rows per page, used both to build the pager and for each page query.
        /// </summary>
        private int _pageSize = 200;
        /// <summary>
        /// Stays false until the first search reports its count, so page clicks before that are
        /// ignored.
        /// </summary>
        private bool isClickSearch = false;
        #endregion

        #region 构造
        public ClientManagerGUI()
        {
            InitializeComponent();
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += new System.EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            // Calling the handler with nulls applies the current theme once at construction, since
            // it reads only the global Theme value and not its arguments.
            ThemeAndMainColor_ThemeChanged(null, null);

        }
        #endregion

        #region 皮肤事件
        public void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    break;
                case "white":
                    break;
            }
        }
        #endregion

        #region 控件事件

        public void Initialize()
        {
            clientDetail1.InitPage += clientDetail1_InitPage;
            pageControl1.button_Click += pageControl1_button_Click;
            // Paging stays off until a search result count arrives.
            pageControl1.Enabled = false;
        }

        private void clientDetail1_InitPage(int dataCount)
        {
            pageControl1.PagingUtil(dataCount, _pageSize);

            setBtEnable(true);
            isClickSearch = true;
        }

        #region 查询
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // Disabled before querying so a second click cannot start an overlapping search;
            // clientDetail1_InitPage turns it back on.
            setBtEnable(false);
            search();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void search()
        {
            // Cleared on every search so accounts from an earlier search are not carried over.
            clientDetail1.tempList.Clear();
            
            // With the "机构" check type, every selected account is queued in tempList; otherwise
            // the single account number goes through Account and tempList stays empty.
            if (accountUI.CheckType.Equals("机构"))
            {
                if (accountUI.AccouontList != null && accountUI.AccouontList.Count > 0)
                {
                    foreach (Ats.Model.Order.YmAccount item in accountUI.AccouontList)
                    {
                        clientDetail1.tempList.Add(item.Account);
                    }
                }
            }
            else
            {
                clientDetail1.Account = accountUI.AccountNo;
            }
            clientDetail1.DId = txId.Text.Trim();

            clientDetail1.searchByDetail();
        }

        private void setBtEnable(bool flag)
        {
            // The count callback may arrive on a worker thread, so the call is re-posted to the UI
            // thread through Invoke with the same flag.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleB sb = new Ats.Foundation.Utils.SimpleB(setBtEnable);
                Invoke(sb, new object[] { flag });
            }
            else
            {
                btSearch.Enabled = flag;
                pageControl1.Enabled = flag;
            }
        }
        #endregion

        private void pageControl1_button_Click(int pageIndex)
        {
            if (isClickSearch)
            {
                clientDetail1.searchPageByDetail(_pageSize, pageIndex);
            }
        }

        #endregion

        #region 设置信息
        private void ClientManagerGUI_Load(object sender, System.EventArgs e)
        {
            clientDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
            tblyDetail.Controls.Add(clientDetail1);

            accountUI = new AccountUI();
            accountUI.CheckType = "机构";
            accountUI.Dock = DockStyle.Fill;
            // The designer layout leaves column 1 of the top row empty, so the picker fills that
            // slot.
            tblyTop.Controls.Add(accountUI, 1, 0);
            accountUI.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
        }

        private void btClear_Click(object sender, System.EventArgs e)
        {
            accountUI.Clear();
        }
        #endregion
    }
}
