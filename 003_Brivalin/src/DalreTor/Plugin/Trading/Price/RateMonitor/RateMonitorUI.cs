/*
 * Hosts a rate monitor screen: the toolbar chooses a price category, and that category drives a
 * spot tab, one forward tab per shown pair, and a setting tab. A category change or a settings
 * change calls reLoadData, which clears the three load flags, rebuilds the fixed tabs by
 * permission and runs loadData; a click on the tab control runs loadData without that reset.
 * loadData fetches the shown pairs at most once per reload into showPairs, which the spot and
 * forward paths share, registers the spot tables and forward pages, then queues spread loading
 * whose work is marshalled back to the UI thread. The toolbar's Start, Stop and Cancel buttons
 * send actions for every shown pair through the helper taken from RateManagerHelper.Instant.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.RateSetup;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;


namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor
{
    public class RateMonitorUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        #region ...private var...

        private TableLayoutPanel tableLayoutPanel1;
        private DalretorToolBar dalretorToolBar1;
        /// <summary>
        /// After a reload the tab order is the spot page (if permitted), one page per shown pair
        /// inserted by regFwdPage, then the setting page (if permitted).
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtbRateMonitor;
        private DevExpress.XtraTab.XtraTabPage xtpSpotMonitor;
        private DevExpress.XtraTab.XtraTabPage xtpSetting;
        private SpotMonitorPannel spotModifyPannel1;
        private Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.RateSetup.RateMonitorSettingGUI rateMonitorSettingGUI1;
        private System.ComponentModel.IContainer components = null;
        #endregion
        SpotRateMonitorBLLService SpotDataSource = new SpotRateMonitorBLLService();
        FwdRateMonitorBLLService FwdDataSource = new FwdRateMonitorBLLService();

        string priceCategroyId = "";
        string priceCategroyName = "";

        /// <summary>
        /// Pairs shown for the current category; both the spot and forward paths read and fill it.
        /// While it is empty the Start, Stop and Cancel buttons stay disabled.
        /// </summary>
        string[] showPairs = new string[] { };

        /// <summary>
        /// isLoadShowPairs stops a second pair fetch within one reload; the spread flags gate both
        /// page registration and spread loading. Only reLoadData clears all three.
        /// </summary>
        bool isLoadShowPairs = false;
        bool isLoadSpotSpread = false;
        bool isLoadFwdSpread = false;

        /// <summary>
        /// Last fetched spreads; when a later fetch is skipped for having no pairs, these lists are
        /// what the helper receives again.
        /// </summary>
        IList<MQMessageBo> showSpotSpreads = new List<MQMessageBo>();
        IList<MQMessageBo> showFwdSpreads = new List<MQMessageBo>();

        /// <summary>
        /// Obtained from the static Instant property; it receives the start, stop, feed and spread
        /// initialisation calls.
        /// </summary>
        RateManagerHelper rateMangerHelper = RateManagerHelper.Instant;
        #region
        /// <summary>
        /// Delegate types used to call a method again through Invoke when it runs off the UI
        /// thread; SimpleDel carries the thread-pool state object.
        /// </summary>
        public delegate void SimpleDel(object o);
        /// <param name="state"></param>
        /// <param name="timeout"></param>
        public delegate void SimpleDel2(object state, bool timeout);
        public delegate void SimpleDel3();
        #endregion
        /// <summary>
        /// Starts disabled with the toolbar buttons off; nothing is loaded until Load fills the
        /// category list and the toolbar reports a category.
        /// </summary>
        public RateMonitorUI()
        {
            InitializeComponent();

            setEnable(false);
            setBtnEnable(false);

            initEvent();

            #region ...BASE Subscribe...
            rateMonitorSettingGUI1.RateModifySettingChanged += new RateMonitorSettingGUI.RateSettingChange(basePMonitorSettingGUI1_RateModifySettingChanged);
            dalretorToolBar1.PriceCategroyChanged += new DalretorToolBar.PriceCategroyChangedDel(pBoxToolBar1_PriceCategroyChanged);
            #endregion
        }
        #region ...private string moduleName...
        /// <summary>
        /// Tag passed to every log call from this screen.
        /// </summary>
        string moduleName = "RateModifyUI"; 
        #endregion

        /// <summary>
        /// ...BASE Subscribe...
        /// </summary>
        void basePMonitorSettingGUI1_RateModifySettingChanged()
        {
            // A setting change rebuilds everything for the same category.
            reLoadData();
        }

      

        /// <summary>
        /// ...BASE Subscribe...
        /// </summary>
        /// <param name="priceCategroyId"></param>
        /// <param name="priceCategroyName"></param>
        void pBoxToolBar1_PriceCategroyChanged(string priceCategroyId, string priceCategroyName)
        {
            // Stored before reloading because every fetch and action below reads these two fields.
            this.priceCategroyId = priceCategroyId;
            this.priceCategroyName = priceCategroyName;
            reLoadData();
        }

        /// <summary>
        /// ReloadData
        /// </summary>
        private void reLoadData()
        {
            MQMessageHelper.IsOpenUIing = true;
            
            // Clearing all three flags makes pairs, spot tables, forward pages and spreads load
            // again for the new category.
            isLoadFwdSpread = false;
            isLoadShowPairs = false;
            isLoadSpotSpread = false;
           
            // Clearing also drops the per-pair forward pages; the fixed pages are added back by
            // permission, and regFwdPage inserts new forward pages between them.
            xtbRateMonitor.TabPages.Clear();

            if (DalretorPermission.RateModifyUI_PageView_Spot)
            {
                xtbRateMonitor.TabPages.Add(xtpSpotMonitor);
            }

            if (DalretorPermission.RateModifyUI_PageView_Setting)
            {
                xtbRateMonitor.TabPages.Add(xtpSetting);
            }

            xtbRateMonitor.Refresh();
            
            loadData();
        }
        /// <summary>
        /// An exception here is only written to the console.
        /// </summary>
        private void RateModifyUI_Load(object sender, EventArgs e)
        {
            try
            {
                init();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void init()
        {
            #region ... Subscribe ...
            // Must run before any loadData, since it sets fwdIsVisable and the forward panel
            // options that regFwdPage reads.
            Permisstion();
            #endregion

            // Fills the toolbar's category list; when the fetch throws, an empty list is assigned.
            dalretorToolBar1.PriceCategroyDataSource = getallPriceCategroy();
        }

        /// <returns></returns>
        private IList<PriceCategroy> getallPriceCategroy()
        {
            // Stays empty when the fetch throws.
            IList<PriceCategroy> list = new List<PriceCategroy>();

            try
            {
                DalretorLogHelper.Info(string.Format("{0}", "获取\"基准点差 BASE\" Begin"), moduleName);
                list = SpotDataSource.GetAllPriceCategroy();
                DalretorLogHelper.Info(string.Format("{0}", "获取\"基准点差 BASE\" End"), moduleName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Load UI Data
        /// </summary>
        private void loadData()
        {
            // An empty name means no category: the id is cleared too, so both agree, and the whole
            // control is disabled.
            if (!string.IsNullOrEmpty(priceCategroyName))
            {
                setEnable(true);
            }
            else
            {
                priceCategroyId = "";
                setEnable(false);
            }
            
            // The pair-binding calls run first so showPairs is filled and pages are registered
            // before the spread loaders, which read showPairs, are queued.
            spotRateModifyLoadData();
            fwdRateModifyLoadData();
            basePmonitorSettingLoadData();

            bindSpotSpreadsBySync();
            bindFwdSpreadsBySync();
        }

        private void initEvent()
        {
            // Each toolbar button goes to one handler below; Cancel ends by calling the Start
            // handler.
            dalretorToolBar1.Start_ItemClick += new ItemClickEventHandler(pBoxToolBar1_Start_ItemClick);
            dalretorToolBar1.Stop_ItemClick += new ItemClickEventHandler(pBoxToolBar1_Stop_ItemClick);
            dalretorToolBar1.Cancel_ItemClick += new ItemClickEventHandler(pBoxToolBar1_Cancel_ItemClick);
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBoxToolBar1_Cancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One Feed per shown pair under the current category, all sent in one FeedAll call;
            // with no pairs the list is empty. The spot panel is then cleared and the Start
            // handler runs, so a cancel ends with a StartAll action and the buttons enabled.
            IList<Feed> feeds = new List<Feed>();
            foreach (string pairs in showPairs)
            {
                Feed feed = new Feed();
                feed.PairName = pairs;
                feed.PriceCategroyName = priceCategroyName;
                feeds.Add(feed);
            }
            rateMangerHelper.FeedAll(feeds);
            spotModifyPannel1.FeedClearUI();
            pBoxToolBar1_Start_ItemClick(sender, e);
        }

        /// <summary>
        /// StopAll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pBoxToolBar1_Stop_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region ...StopAll... 远/掉期那面暂时也使用这一个
            // Sent for every shown pair with tenor SPOT even when forward pages exist; the spot
            // panel is then marked stopped locally.
            ActionPara actionPara = new ActionPara();
            actionPara.PricecategroyName = priceCategroyName;
            actionPara.Pairs = showPairs;
            actionPara.Tenor = "SPOT";
            actionPara.ActionType = ActionType.StopAll;

            rateMangerHelper.Action(actionPara);
            spotModifyPannel1.Stop(true);
            #endregion
        }

        /// <summary>
        /// 设置按钮是否可用
        /// </summary>
        /// <param name="flag"></param>
        private void setBtnEnable(bool flag)
        {
            // The three buttons always change together; loaders turn them off while loading and on
            // when pairs exist.
            dalretorToolBar1.EnableCancelAll = flag;
            dalretorToolBar1.EnableStopAll = flag;
            dalretorToolBar1.EnableStartAll = flag;
        }
        private void pBoxToolBar1_Start_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region ...StartAll... 远/掉期那面暂时也使用这一个
            // Sent for every shown pair with tenor SPOT; the buttons are enabled afterwards
            // whatever the pair count.
            ActionPara actionPara = new ActionPara();
            actionPara.PricecategroyName = priceCategroyName;
            actionPara.Pairs = showPairs;
            actionPara.Tenor = "SPOT";
            actionPara.ActionType = ActionType.StartAll;

            rateMangerHelper.Action(actionPara);
            // The spot tables were registered stopped; starting all lets them take spread changes.
            spotModifyPannel1.Stop(false);

            setBtnEnable(true);
            #endregion
        }

        /// <summary>
        /// 设置是否可用
        /// </summary>
        /// <param name="flag"></param>
        private void setEnable(bool flag)
        {
            // Enabled on the control itself applies to its children, so the toolbar and tabs
            // follow it.
            this.Enabled = flag;
        }

        #region ...spotRateModifyLoadData() Logic...

        
        private void spotRateModifyLoadData()
        {
            // SelectedTabPage is null when the tab control has no pages, as after a reload with no
            // page permission.
            if (xtbRateMonitor.SelectedTabPage == null)
                return;

            // The selected page is identified by its first control: only the spot page holds
            // spotModifyPannel1. The panel is cleared and re-registered only until spot spreads
            // have loaded.
            if (xtbRateMonitor.SelectedTabPage.Controls[0].Equals(spotModifyPannel1) && !isLoadSpotSpread)
            {
                setBtnEnable(false);
                spotModifyPannel1.Clear();
                bindSpotShowPairs();
            }
        }

        /// <summary>
        /// 获得现货界面要显示的货币对
        /// </summary>
        private void bindSpotShowPairs()
        {
            // Re-entered through Invoke when called off the UI thread, so the fetch and
            // registration run on the UI thread.
            if (this.InvokeRequired)
            {
                SimpleDel3 method = bindSpotShowPairs;
                Invoke(method, null);
                return;
            }

            try
            {
                // Pairs are fetched once per reload and reused afterwards; with no category the
                // previous array is kept.
                if (!string.IsNullOrEmpty(priceCategroyName))
                {
                    if (!isLoadShowPairs)
                    {
                        DalretorLogHelper.Info(string.Format("获取{0}界面要显示的\"货币对\" Begin", priceCategroyName), moduleName);
                        showPairs = SpotDataSource.GetShowPairs(priceCategroyName);
                        DalretorLogHelper.Info(string.Format("获取{0}界面要显示的\"货币对\" End", priceCategroyName), moduleName);

                        isLoadShowPairs = true;
                    }
                }

                // No pairs keeps Start, Stop and Cancel disabled; one or more pairs enables them.
                if (showPairs.Length.Equals(0))
                {
                    setBtnEnable(false);
                }
                else
                {
                    setBtnEnable(true);
                }
                showSpotPairsRefresh();

            }
            catch (Exception ex)
            {
                // Spot errors are shown to the user; the forward path only writes them to the
                // console.
                MessageBox.Show(ex.Message);
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 异步加载价格
        /// </summary>
        private void bindSpotSpreadsBySync()
        {
            if (xtbRateMonitor.SelectedTabPage == null)
                return;

            if (xtbRateMonitor.SelectedTabPage.Controls[0].Equals(spotModifyPannel1) && !isLoadSpotSpread)
            {
                // The pool thread only calls bindSpotSpreads, which marshals itself back through
                // Invoke, so the fetch runs on the UI thread once the current handler returns
                // while the pool thread waits.
                ThreadPool.QueueUserWorkItem(new WaitCallback(bindSpotSpreads));
            }
        }

        /// <summary>
        /// 异步加载价格
        /// </summary>
        /// <param name="o"></param>
        private void bindSpotSpreads(object o)
        {
            if (this.InvokeRequired)
            {
                SimpleDel method = bindSpotSpreads;
                Invoke(method, new object[]{o});
                return;
            }

            try
            {
                // With no pairs nothing is fetched and isLoadSpotSpread stays false, so the next
                // loadData clears, re-registers and fetches again; the helper still gets the list
                // held from before.
                if (showPairs != null && showPairs.Length > 0)
                {
                    DalretorLogHelper.Info(string.Format("获取{0}界面显示货币对的\"即期价格\" Begin", priceCategroyName), moduleName);
                    showSpotSpreads = SpotDataSource.GetShowSpotSpread2(priceCategroyId, priceCategroyName, showPairs);
                    DalretorLogHelper.Info(string.Format("获取{0}界面显示货币对的\"即期价格\" End", priceCategroyName), moduleName);

                    isLoadSpotSpread = true;
                }
                DalretorLogHelper.Info(string.Format("更新{0}(DB,MQ)界面显示货币对的\"即期价格\" Begin", priceCategroyName), moduleName);
                rateMangerHelper.InitSpotRateDBSource(showSpotSpreads);
                DalretorLogHelper.Info(string.Format("更新{0}(DB,MQ)界面显示货币对的\"即期价格\" End\n\n", priceCategroyName), moduleName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 界面显示的货币对的显示
        /// </summary>
        private void showSpotPairsRefresh()
        {
            if (this.InvokeRequired)
            {
                SimpleDel3 methods = showSpotPairsRefresh;
                Invoke(methods, null);
                return;
            }
            // Without a category no spot tables are registered.
            if (!string.IsNullOrEmpty(priceCategroyName))
            {
                DalretorLogHelper.Info(string.Format("注册{0}界面要显示的货币对的\"即期版面\" Begin", priceCategroyName), moduleName);
                spotModifyPannel1.RegisterRateTables(priceCategroyName, showPairs);
                DalretorLogHelper.Info(string.Format("注册{0}界面要显示的货币对的\"即期版面\" End", priceCategroyName), moduleName);
            }
        }
        #endregion

        #region ...fwdRateModifyLoadData() Logic...
        
        private void regFwdPage()
        {
            #region

            DalretorLogHelper.Info(string.Format("注册{0}界面要显示的货币对的\"远/掉期版面\" Begin", priceCategroyName), moduleName);

            // Index of the first forward page: 1 places it after the spot page, 0 when spot is not
            // permitted. With spot allowed and two pairs, the pages become spot, first pair,
            // second pair, setting.
            int i = 1;
            if (!DalretorPermission.RateModifyUI_PageView_Spot)
            {
                i = 0;
            }

            foreach (string pairs in showPairs)
            {
                DevExpress.XtraTab.XtraTabPage xtbpage = new DevExpress.XtraTab.XtraTabPage();
                xtbpage.Text = pairs;
                ForwardMonitorPanel fwdModifyPannel1 = new ForwardMonitorPanel();
                fwdModifyPannel1.Dock = DockStyle.Fill;

                // The first successful GetAllTenors call caches its result in tenorList, so later
                // pairs and reloads reuse it; after a failed fetch each pair tries again and gets
                // an empty list.
                fwdModifyPannel1.TenorList = tenorList == null? GetAllTenors() : tenorList;
                // These options come from the permission flags stored in Permisstion and are all
                // set before the pair's tables are registered.
                fwdModifyPannel1.SetManual(fwdManual);
                fwdModifyPannel1.SetSpread(fwdSpreadModify);

                fwdModifyPannel1.SetSwapVisable(swapVisable);
                fwdModifyPannel1.SetSwapManual(swapManual);
                fwdModifyPannel1.GetSwapRateChecked();
                fwdModifyPannel1.RegisterRateTables(priceCategroyName, pairs);
                xtbpage.Controls.Add(fwdModifyPannel1);
                xtbRateMonitor.TabPages.Insert(i, xtbpage);
                i++;
            }

            DalretorLogHelper.Info(string.Format("注册{0}界面要显示的货币对的\"远/掉期版面\" End", priceCategroyName), moduleName);
            #endregion
        }
        
        
        /// <summary>
        /// Forward options; the defaults hold until Permisstion overwrites them during Load.
        /// fwdIsVisable gates both the forward page build and the forward spread fetch.
        /// </summary>
        IList<Tenors> tenorList = null;
        bool fwdIsVisable = true;
        bool fwdSpreadModify = false;
        bool fwdManual = false;
        bool swapManual = false;
        bool swapVisable = false;
        private void fwdRateModifyLoadData()
        {
            // isLoadFwdSpread becomes true only when bindFwdSpreads has fetched spreads, or failed
            // to. Until then each loadData call reaches bindFwdShowPairs again.
            if (fwdIsVisable && !isLoadFwdSpread)
            {
                // Buttons are switched on here, then bindFwdShowPairs sets them again from the
                // pair count.
                setBtnEnable(true);
                bindFwdShowPairs();
            }
        }
        /// <summary>
        /// 获得远/掉期界面要显示的货币对
        /// </summary>
        private void bindFwdShowPairs()
        {
            // Re-entered through Invoke when called off the UI thread, like the spot version.
            if (this.InvokeRequired)
            {
                SimpleDel3 method = bindFwdShowPairs;
                Invoke(method, null);
                return;
            }

            try
            {
                if (!string.IsNullOrEmpty(priceCategroyName))
                {
                    // The flag is shared: if the spot path already fetched pairs in this reload,
                    // the forward pages use that list rather than one from FwdDataSource.
                    if (!isLoadShowPairs)
                    {
                        DalretorLogHelper.Info(string.Format("获取{0}界面要显示的\"货币对\" Begin", priceCategroyName), moduleName);
                        showPairs = FwdDataSource.GetShowPairs(priceCategroyName);
                        DalretorLogHelper.Info(string.Format("获取{0}界面要显示的\"货币对\" End", priceCategroyName), moduleName);

                        isLoadShowPairs = true;
                    }
                }

                if (showPairs.Length.Equals(0))
                {
                    setBtnEnable(false);
                }
                else
                {
                    setBtnEnable(true);
                }
                // Each call inserts a full new set of forward pages, one per shown pair.
                showFwdPairsRefresh();
            }
            catch (Exception ex)
            {
                // Errors only reach the console.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 异步加载价格
        /// </summary>
        private void bindFwdSpreadsBySync()
        {
            if (fwdIsVisable && !isLoadFwdSpread)
            {
                // Queued like the spot load and likewise marshalled back to the UI thread before
                // fetching.
                ThreadPool.QueueUserWorkItem(new WaitCallback(bindFwdSpreads));
            }
        }

        /// <summary>
        /// 异步加载价格
        /// </summary>
        /// <param name="o"></param>
        private void bindFwdSpreads(object o)
        {
            if (this.InvokeRequired)
            {
                SimpleDel method = bindFwdSpreads;
                Invoke(method, new object[] { o });
                return;
            }

            try
            {
                // With no pairs isLoadFwdSpread stays false and the helper receives the previous
                // list.
                if (showPairs != null && showPairs.Length > 0)
                {
                    DalretorLogHelper.Info(string.Format("获取{0}界面显示货币对的\"远/掉期价格\" Begin", priceCategroyName), moduleName);
                    showFwdSpreads = FwdDataSource.GetShowFwdAndSwapSpread2(priceCategroyId, priceCategroyName, showPairs);
                    DalretorLogHelper.Info(string.Format("获取{0}界面显示货币对的\"远/掉期价格\" End", priceCategroyName), moduleName);

                    isLoadFwdSpread = true;
                }
                DalretorLogHelper.Info(string.Format("更新{0}(DB,MQ)界面显示货币对的\"远/掉期价格\" Begin", priceCategroyName), moduleName);
                rateMangerHelper.InitFWDRateDBSource(showFwdSpreads);
                DalretorLogHelper.Info(string.Format("更新{0}(DB,MQ)界面显示货币对的\"远/掉期价格\" End\n\n", priceCategroyName), moduleName);
            }
            catch (Exception ex)
            {
                // The forward pages are registered already; left false, the flag would make the next
                // loadData register them all again.
                isLoadFwdSpread = true;
                Console.WriteLine(ex.Message);
            }
        }

        private void showFwdPairsRefresh()
        {
            if (this.InvokeRequired)
            {
                SimpleDel3 methods = showFwdPairsRefresh;
                Invoke(methods, null);
                return;
            }
            
            // Without a category no forward pages are built.
            if (!string.IsNullOrEmpty(priceCategroyName))
            {
                regFwdPage();
            }
        }

        /// <summary>
        /// 获取所有的期限 
        /// </summary>
        /// <returns></returns>
        public IList<Tenors> GetAllTenors()
        {
            // Returns an empty list on error; on success the result is also cached in tenorList
            // for regFwdPage.
            IList<Tenors> list = new List<Tenors>();
            try
            {
                DalretorLogHelper.Info(string.Format("获取\"所有期限\" Begin"), moduleName);
                list = FwdDataSource.GetAllTenors();
                DalretorLogHelper.Info(string.Format("获取\"所有期限\" End"), moduleName);

                tenorList = list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return list;
        }
        #endregion

        #region ...basePmonitorSetting Logic...
        private void basePmonitorSettingLoadData()
        {
            if (xtbRateMonitor.SelectedTabPage == null)
                return;

            // Only when the setting page is selected does it receive the current id and name;
            // otherwise it keeps the values it had.
            if (xtbRateMonitor.SelectedTabPage.Controls[0].Equals(rateMonitorSettingGUI1))
            {
                rateMonitorSettingGUI1.PriceCategroyId = priceCategroyId;
                rateMonitorSettingGUI1.PriceCategroyName = priceCategroyName;
            }
        }
        #endregion

        /// <summary>
        /// Runs on any click on the tab control: a selected forward page refreshes its swap check
        /// state, then loadData runs without clearing the flags, so parts already loaded are
        /// skipped.
        /// </summary>
        private void xtbRateModify_Click(object sender, EventArgs e)
        {
            if (xtbRateMonitor.SelectedTabPage == null)
                return;

            ForwardMonitorPanel fwdPanel = (xtbRateMonitor.SelectedTabPage.Controls[0] as ForwardMonitorPanel);
            if (fwdPanel != null)
            {
                fwdPanel.GetSwapRateChecked();
            }

            loadData();
        }

        /// <summary>
        /// Removes pages the user may not view and stores the forward options; reLoadData repeats
        /// the same two page checks when rebuilding.
        /// </summary>
        private void Permisstion()
        {
            #region 
            if (!DalretorPermission.RateModifyUI_PageView_Spot)
            {
                xtbRateMonitor.TabPages.Remove(xtpSpotMonitor); 
            }

            if (!DalretorPermission.RateModifyUI_PageView_Setting)
            {
                xtbRateMonitor.TabPages.Remove(xtpSetting);
            }

            // False turns off both forward pages and forward spread loading.
            fwdIsVisable = DalretorPermission.RateModifyUI_PageView_Fwd;

            fwdSpreadModify = DalretorPermission.RateModifyUI_Fwd_SpreadModify;
            fwdManual = DalretorPermission.RateModifyUI_Fwd_Manual;

            swapManual = DalretorPermission.RateModifyUI_Swap_Manual;
            swapVisable = DalretorPermission.RateModifyUI_SpreadVisible_SwapVisible;
            #endregion

        }

        /// <summary>
        /// Disposes the designer component container before the base class disposes the rest.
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
        /// Designer layout: the toolbar sits above the tab control in a table layout, with spot and
        /// setting pages; the spot page starts selected, tab clicks go to xtbRateModify_Click and
        /// Load goes to RateModifyUI_Load. The buttons enabled here are switched off again by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RateMonitorUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dalretorToolBar1 = new Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls.DalretorToolBar();
            this.xtbRateMonitor = new DevExpress.XtraTab.XtraTabControl();
            this.xtpSpotMonitor = new DevExpress.XtraTab.XtraTabPage();
            this.spotModifyPannel1 = new Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls.SpotMonitorPannel();
            this.xtpSetting = new DevExpress.XtraTab.XtraTabPage();
            this.rateMonitorSettingGUI1 = new Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.RateSetup.RateMonitorSettingGUI();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtbRateMonitor)).BeginInit();
            this.xtbRateMonitor.SuspendLayout();
            this.xtpSpotMonitor.SuspendLayout();
            this.xtpSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.dalretorToolBar1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.xtbRateMonitor, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // dalretorToolBar1
            // 
            resources.ApplyResources(this.dalretorToolBar1, "dalretorToolBar1");
            this.dalretorToolBar1.EnableCancelAll = true;
            this.dalretorToolBar1.EnableStartAll = true;
            this.dalretorToolBar1.EnableStopAll = true;
            this.dalretorToolBar1.Name = "dalretorToolBar1";
            this.dalretorToolBar1.VisableCancelAll = true;
            this.dalretorToolBar1.VisableStartAll = true;
            this.dalretorToolBar1.VisableStopAll = true;
            // 
            // xtbRateMonitor
            // 
            resources.ApplyResources(this.xtbRateMonitor, "xtbRateMonitor");
            this.xtbRateMonitor.Name = "xtbRateMonitor";
            this.xtbRateMonitor.SelectedTabPage = this.xtpSpotMonitor;
            this.xtbRateMonitor.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpSpotMonitor,
            this.xtpSetting});
            this.xtbRateMonitor.Click += new System.EventHandler(this.xtbRateModify_Click);
            // 
            // xtpSpotMonitor
            // 
            this.xtpSpotMonitor.Controls.Add(this.spotModifyPannel1);
            this.xtpSpotMonitor.Name = "xtpSpotMonitor";
            resources.ApplyResources(this.xtpSpotMonitor, "xtpSpotMonitor");
            // 
            // spotModifyPannel1
            // 
            resources.ApplyResources(this.spotModifyPannel1, "spotModifyPannel1");
            this.spotModifyPannel1.Name = "spotModifyPannel1";
            this.spotModifyPannel1.TableColumMumber = 0;
            this.spotModifyPannel1.TableRowNumber = 0;
            // 
            // xtpSetting
            // 
            this.xtpSetting.Controls.Add(this.rateMonitorSettingGUI1);
            this.xtpSetting.Name = "xtpSetting";
            resources.ApplyResources(this.xtpSetting, "xtpSetting");
            // 
            // rateMonitorSettingGUI1
            // 
            resources.ApplyResources(this.rateMonitorSettingGUI1, "rateMonitorSettingGUI1");
            this.rateMonitorSettingGUI1.Name = "rateMonitorSettingGUI1";
            this.rateMonitorSettingGUI1.PriceCategroyId = "";
            this.rateMonitorSettingGUI1.PriceCategroyName = "";
            // 
            // RateMonitorUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RateMonitorUI";
            this.Load += new System.EventHandler(this.RateModifyUI_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtbRateMonitor)).EndInit();
            this.xtbRateMonitor.ResumeLayout(false);
            this.xtpSpotMonitor.ResumeLayout(false);
            this.xtpSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
