/*
 * Shows a paged history of posting adjustments read through iYmStlPostingBLLService, filtered by
 * date range, account and fee type, and exports every matching row to a CSV file. Load creates the
 * shared list and lookup dictionaries, then a background init fills the fee-type combo and the
 * code-to-name maps. The query button runs select on a worker thread; select stores the filter in
 * fields, loads page 1 and passes the total count to the page control. Paging and export reuse
 * those stored fields, so they follow the last query, not the editors' current contents. Every
 * fetched row passes through GetName and toPo, and UI updates from worker threads are marshalled
 * back with Invoke.
 */
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Quariro.Utils.Public;
using Brivalin.UI.PageControl;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.YG.Plugin.Settlement.model;
using Brivalin.YG.Plugin.Settlement.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ThreadPoolHelper = Ats.Foundation.Utils.ThreadPoolHelper;

namespace Brivalin.YG.Plugin.Settlement.PostingAdj
{
    public partial class PostingAdjHistoryUI : UserControl
    {
        /// <summary>
        /// Every query, count and lookup goes through this service, so it must be set before Load
        /// queues init on a worker thread.
        /// </summary>
        public IYmStlPostingBLLService iYmStlPostingBLLService { get; set; }
        /// <summary>
        /// Rows per page for grid queries and for the page control; export pages by
        /// expUtil.Pagesize instead.
        /// </summary>
        public int PageSize { get => pageSize; set => pageSize = value; }

        private int pageSize;



        /// <summary>
        /// The one list instance bound to the grid; created in Load and refilled in place by Clear
        /// and setDataSource.
        /// </summary>
        private List<PostingMnu> postingNmu = null;

        /// <summary>
        /// Account to account-name cache filled by GetName; it only grows, so names found by
        /// earlier queries stay available.
        /// </summary>
        private Dictionary<string, string> dicName = null;



        /// <summary>
        /// Internal fee-type code to display name, filled by init from the YM_FEE_TYPE choices.
        /// </summary>
        private Dictionary<string, string> dicFeeType = null;

        private AccountUI accountUI = null;

        /// <summary>
        /// Reverse of dicFeeType (display name to code), used by select to turn the combo text back
        /// into the code the service expects.
        /// </summary>
        private Dictionary<string, string> dicFeeTypeName = null;
        /// <summary>
        /// Filter of the last query in the service's formats; paging and export read these fields.
        /// </summary>
        private string startTime = "";
        private string endTime = "";
        private string account = "";
        private string feeType = "";
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        /// <summary>
        /// Internal fee-action code to display name, filled from the YM_FEE_ACTION choices.
        /// </summary>
        private Dictionary<string, string> dicFeeAction = null;

        private Dictionary<string, string> dicBank = null;
        /// <summary>
        /// Drives the CSV export and supplies its page size and the pause between pages.
        /// </summary>
        ExportUtil expUtil = new ExportUtil();

        public PostingAdjHistoryUI()
        {
            InitializeComponent();

            // The handler is also called once right away with null arguments, which it does not
            // read, so the buttons take the current theme at once.
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
            this.pageControl1.button_Click += PageControl1_button_Click;
        }

        /// <summary>
        /// Loads the requested page with the stored filter, fills postingNmu directly, then hands
        /// that same list to setDataSource, which only rebinds it.
        /// </summary>
        private void PageControl1_button_Click(int pageIndex)
        {
            Clear();
            List<Ats.Model.Settlement.YmPostingMnu> ymPost = iYmStlPostingBLLService.selectPage(pageSize, pageIndex, startTime, endTime, account, feeType);
            GetName(ymPost);
            foreach (var item in ymPost)
            {
                PostingMnu po = new PostingMnu();
                po = toPo(item);
                postingNmu.Add(po);
            }
            setDataSource(postingNmu);
        }

        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            // Theme names are compared in lower case; any theme other than black or white leaves
            // the button styles as they are.
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.btnselect.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    this.btnExport.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    break;
                case "white":
                    this.btnselect.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    this.btnExport.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    break;
            }
        }
        /// <summary>
        /// Converts a service row to a grid row and replaces codes with display names where a
        /// dictionary has them. An unknown fee type leaves FeeType unset, while an unknown fee
        /// action keeps the raw code.
        /// </summary>
        Brivalin.YG.Plugin.Settlement.model.PostingMnu toPo(Ats.Model.Settlement.YmPostingMnu ym)
        {
            PostingMnu po = new PostingMnu();
            po.Account = ym.Account;
            po.ApprovedBy = ym.ApprovedBy;
            po.PostingId = ym.PostingId;
            po.CptyAccount = ym.CptyAccount;
            po.FeeAction = ym.FeeAction;
            po.FeeAmount = ym.FeeAmount;
            po.Comments = ym.Comments;
            if (dicFeeType.ContainsKey(ym.FeeType))
            {
                po.FeeType = dicFeeType[ym.FeeType];
            }

            // Rows written by RiskMonitorSvr are shown with a fixed label instead of the service
            // name.
            if (ym.OperatedBy == "RiskMonitorSvr")
            {
                po.OperatedBy = "强平服务";
            }
            else
            {
                po.OperatedBy = ym.OperatedBy;
            }
            // OperateTime is cut to its first 14 characters and read as yyyyMMddHHmmss; TradeDate
            // is read as yyyyMMdd. A short, null or badly formed value is only logged. Because
            // both parse in one try, a failure on OperateTime also leaves TradeDate unset.
            try
            {
                string time = ym.OperateTime.Substring(0, 14);
                if (!string.IsNullOrEmpty(time))
                {
                    po.OperateTime = DateTime.ParseExact(time, "yyyyMMddHHmmss", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (!string.IsNullOrEmpty(ym.TradeDate))
                {
                    po.TradeDate = DateTime.ParseExact(ym.TradeDate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e.Message);
            }

            po.PostingEvent = ym.PostingEvent;
            po.PostingId = ym.PostingId;
            po.PostingTime = ym.PostingTime;
            po.SettlementPrice = ym.SettlementPrice;
            po.SourceNo = ym.SourceNo;
            // The name comes from the cache first. If the account is the logged-in user's own
            // account, the user's name is used; otherwise Name stays empty.
            if (dicName.ContainsKey(po.Account))
            {
                po.Name = dicName[po.Account];
            }
            else if (po.Account == Brivalin.Common.LocalEnv.UserInfo.Account)
            {
                po.Name = Brivalin.Common.LocalEnv.UserInfo.AccountName;
            }

            string key = ym.FeeAction;
            if (dicFeeAction.ContainsKey(key))
            {
                po.FeeAction = dicFeeAction[key];
            }

            return po;
        }

        /// <summary>
        /// Empties the list without replacing it, so the grid stays bound to the same instance.
        /// </summary>
        private void Clear()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(Clear));
                return;
            }
            if (postingNmu.Count > 0)
            {
                postingNmu.Clear();
            }
        }

        /// <summary>
        /// Puts the account picker in column 5 of the filter row, between labelControl2 and
        /// ckEAccouont. It then creates the collections before queuing init, so the worker writes
        /// into existing dictionaries.
        /// </summary>
        private void PostingAdjHistoryUI_Load(object sender, EventArgs e)
        {
            accountUI = new AccountUI();
            this.accountUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountUI.Status = false;
            this.accountUI.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.accountUI, 5, 0);
            postingNmu = new List<PostingMnu>();
            dicName = new Dictionary<string, string>();
            dicFeeType = new Dictionary<string, string>();

            dicFeeTypeName = new Dictionary<string, string>();
            dicFeeAction = new Dictionary<string, string>();
            dicBank = new Dictionary<string, string>();

            // Runs the service lookups off the UI thread so the control stays responsive while
            // they load.
            ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                init();
            });
        }

        /// <summary>
        /// A blank first combo entry lets the user query without a fee type. Every display name is
        /// added to the combo, but each dictionary keeps only the first mapping per key.
        /// </summary>
        private void init()
        {
            List<Ats.Model.Common.Adbchoicesvalues> list = iYmStlPostingBLLService.GetAdbchoicesvalues("YM_FEE_TYPE");
            List<Ats.Model.Common.Adbchoicesvalues> listact = iYmStlPostingBLLService.GetAdbchoicesvalues("YM_FEE_ACTION");
            setComboxItems("");
            foreach (var item in list)
            {
                setComboxItems(item.Itemdisplayname);
                if (!dicFeeType.ContainsKey(item.Internalvalue))
                {
                    dicFeeType.Add(item.Internalvalue, item.Itemdisplayname);
                }

                if (!dicFeeTypeName.ContainsKey(item.Itemdisplayname))
                {
                    dicFeeTypeName.Add(item.Itemdisplayname, item.Internalvalue);
                }

            }

            foreach (var act in listact)
            {

                if (!dicFeeAction.ContainsKey(act.Internalvalue))
                {
                    dicFeeAction.Add(act.Internalvalue, act.Itemdisplayname);
                }
            }
        }

        /// <summary>
        /// Adds one combo item, re-invoking itself on the UI thread when called from a worker.
        /// </summary>
        private void setComboxItems(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleStr(setComboxItems), new object[] { s });
            }
            else
            {
                this.cbFeeType.Properties.Items.Add(s);
            }
        }

        private delegate void dataControl(List<PostingMnu> ym);
        /// <summary>
        /// Keeps the grid bound to postingNmu. Rows from another list are copied into it, while
        /// postingNmu itself is passed straight through, because Clear followed by AddRange on the
        /// same list would leave it empty.
        /// </summary>
        private void setDataSource(List<PostingMnu> ym)
        {
            if (this.InvokeRequired)
            {
                dataControl ss = new dataControl(setDataSource);
                this.Invoke(ss, new object[] { ym });
            }
            else
            {
                if (!ReferenceEquals(ym, postingNmu))
                {
                    postingNmu.Clear();
                    postingNmu.AddRange(ym);
                }
                this.gridControl1.DataSource = postingNmu;
                this.gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Runs the query on a worker thread with both buttons disabled and the loading overlay
        /// shown. The finally block restores both even when select throws; exceptions are only
        /// logged.
        /// </summary>
        private void btnselect_Click(object sender, EventArgs e)
        {
            ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                setUIStatus(false);
                setBtnChanaged(false);
                try
                {
                    select();
                }
                catch (Exception ex)
                {
                    Brivalin.Common.LogHelper.Error(ex.Message);
                }
                finally
                {
                    setBtnChanaged(true);
                    setUIStatus(true);
                }
            });
        }

        /// <summary>
        /// true hides the loading overlay; false shows it over the grid.
        /// </summary>
        void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleBool(setUIStatus), new object[] { status });
            }
            else
            {
                if (status)
                {

                    this.loading.Hide();
                }
                else
                {
                    this.loading.Show(this.gridControl1);
                }

            }
        }

        /// <summary>
        /// A parsed start date becomes yyyyMMddHHmmss. A parsed end date keeps only its day and
        /// gets 235959 appended, so the whole end day is included. Text that does not parse is
        /// passed on trimmed, for example as an empty string.
        /// </summary>
        private void select()
        {
            Clear();
            startTime = this.deStartTime.Text.Trim();
            endTime = this.deEndTime.Text.Trim();
            account = accountUI.AccountNo;
            feeType = this.cbFeeType.Text.Trim();
            DateTime d = new DateTime();
            if (DateTime.TryParse(startTime, out d))
            {
                startTime = d.ToString("yyyyMMddHHmmss");
            }

            if (DateTime.TryParse(endTime, out d))
            {
                endTime = d.ToString("yyyyMMdd");
                endTime += "235959";
            }

            // A known display name is mapped to its code; blank or unknown text is sent unchanged.
            if (dicFeeTypeName.ContainsKey(feeType))
            {
                feeType = dicFeeTypeName[feeType];
            }


            // A new query always starts at page 1.
            List<Ats.Model.Settlement.YmPostingMnu> ymPost = iYmStlPostingBLLService.selectPage(pageSize, 1, startTime, endTime, account, feeType);
            GetName(ymPost);
            List<PostingMnu> rows = new List<PostingMnu>();
            foreach (var item in ymPost)
            {
                PostingMnu po = new PostingMnu();
                po = toPo(item);
                rows.Add(po);
            }
            setDataSource(rows);
            // The total count for the same filter lets the page control work out how many pages
            // there are.
            int count = iYmStlPostingBLLService.selectCount(startTime, endTime, account, feeType);
            pageControl1.PagingUtil(count, pageSize);
        }

        /// <summary>
        /// When checked, an account of type "E" fills the picker with the user's own account. The
        /// label changes and the picker is locked; unchecking clears the account and unlocks it.
        /// </summary>
        private void ckEAccouont_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckEAccouont.Checked)
            {
                if (Brivalin.Common.LocalEnv.UserInfo.AccountType == "E")
                {
                    this.accountUI.AccountNo = Brivalin.Common.LocalEnv.UserInfo.Account;
                    this.accountUI.AccountName = Brivalin.Common.LocalEnv.UserInfo.AccountName;
                }
                this.setLabaelText("交易所：");
                EnabledChanged(false);
            }
            else
            {
                this.accountUI.AccountNo = "";
                this.setLabaelText("客户/会员：");
                this.accountUI.AccountName = "";
                EnabledChanged(true);
            }
        }

        /// <summary>
        /// Looks up every account on the page as both client and member. Client names are added
        /// first, so on a shared account the client name wins, and names already cached are never
        /// overwritten.
        /// </summary>
        private void GetName(List<Ats.Model.Settlement.YmPostingMnu> ymPost)
        {
            List<string> listAny = new List<string>();
            foreach (var item in ymPost)
            {
                listAny.Add(item.Account);
            }
            List<Ats.Model.Order.YmClientRt> listClient = iYmStlPostingBLLService.select_YmClientRt(listAny);
            List<Ats.Model.Order.YmMemberRt> listmemeber = iYmStlPostingBLLService.select_YmMemberRt(listAny);
            foreach (var item in listClient)
            {
                if (!dicName.ContainsKey(item.Account))
                {
                    dicName.Add(item.Account, item.AccountName);
                }
            }
            foreach (var item in listmemeber)
            {
                if (!dicName.ContainsKey(item.Account))
                {
                    dicName.Add(item.Account, item.AccountName);
                }
            }
        }

        private void setLabaelText(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleStr(setLabaelText), new object[] { s });
            }
            else
            {
                this.labelControl2.Text = s;
            }
        }

        private void EnabledChanged(bool b)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleBool(EnabledChanged), new object[] { b });
            }
            else
            {
                this.accountUI.Enabled = b;
            }
        }

        /// <summary>
        /// Toggles the query and export buttons together, so neither can be clicked while either
        /// task runs.
        /// </summary>
        void setBtnChanaged(bool b)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleB(setBtnChanaged), new object[] { b });
            }
            else
            {
                this.btnExport.Enabled = b;
                this.btnselect.Enabled = b;
            }
        }

        /// <summary>
        /// An empty file name (dialog cancelled) does nothing. Otherwise the export runs on a
        /// worker, then the buttons are re-enabled and the file is opened.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string fileName = FileUtils.SaveFileDialog("CSV", "资金调整历史查询", "CSV|*.csv");
            if (!string.IsNullOrEmpty(fileName))
            {
                setBtnChanaged(false);
                ThreadPoolHelper.QueueUserWorkItem((o) =>
                {
                    Export(fileName);
                    setBtnChanaged(true);
                    FileUtils.OpenFile(fileName);
                });
            }
        }

        /// <summary>
        /// Pages through every row of the last query in blocks of expUtil.Pagesize. For example, a
        /// count of 2500 with a page size of 1000 gives ceil(2.5) = 3 passes, i = 1 to 3, each
        /// handed to ExportData with its index and the page total.
        /// </summary>
        private void Export(string fileName)
        {
            int count = iYmStlPostingBLLService.selectCount(startTime, endTime, account, feeType);
            int pageCount = (int)Math.Ceiling(((decimal)count / (decimal)expUtil.Pagesize));
            for (int i = 1; i < pageCount + 1; i++)
            {
                List<PostingMnu> pos = new List<PostingMnu>();

                List<Ats.Model.Settlement.YmPostingMnu> ymPost = iYmStlPostingBLLService.selectEPage(expUtil.Pagesize, i, startTime, endTime, account, feeType);
                GetName(ymPost);
                foreach (var item in ymPost)
                {
                    PostingMnu po = new PostingMnu();
                    po = toPo(item);
                    pos.Add(po);
                }

                List<object> reportB = new List<object>();
                foreach (var b in pos)
                {
                    reportB.Add(b);
                }
                expUtil.ExportData(gridView1, fileName, count, reportB, i, pageCount);
                // An optional pause between pages, taken from expUtil.
                if (expUtil.SleepTime > 0) System.Threading.Thread.Sleep(expUtil.SleepTime);
            }
            // With no matching rows the loop never runs, so only the header is written to the
            // file.
            if (pageCount == 0)
            {
                expUtil.ExportHead(gridView1, fileName);
            }
        }
    }
}
