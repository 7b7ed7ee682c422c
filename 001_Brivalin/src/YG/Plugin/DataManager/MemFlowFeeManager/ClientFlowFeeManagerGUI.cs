/*
 * Manages per-client fee settings for deposits and withdrawals in a form. On load it fetches
 * lookup lists and the first page of YgCltFlowFee rows on a thread-pool thread, then shows them in
 * a paged grid. The user can pick a row into the editors and save, delete, reset, refresh or
 * export to CSV. The lookups fill three bidirectional maps that turn stored codes into display
 * names for the grid, the editors and the export. Background work reaches the controls through
 * setUIStatus, refreshGridControl, BindData1, BindCbCurrency and InitBank, each of which uses
 * Invoke when called off the UI thread. Saving goes through click, which validates the editors,
 * builds a record, inserts or updates it, and then reloads page one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils;
using Ats.Foundation.Utils.Condition;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YG;
using Brivalin.Frame.Language;
using Brivalin.Plugin.Imp;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.Common;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.UI.Loading;


namespace Brivalin.YG.Plugin.DataManager.MemFlowFeeManager
{
    public partial class ClientFlowFeeManagerGUI : IPluginDevImpl, ILanguage
    {
        /// <summary>
        /// Bank lookup rows for the "YM_BANK" parameter, loaded in the Load handler and copied into
        /// bankMap by BindInformation.
        /// </summary>
        private List<Adbchoicesvalues> bankList; //银行
        private AccountUI accountUI;
        /// <summary>
        /// Rows of the page currently shown in the grid, replaced on each searchPage. Grid drawing,
        /// double-click, delete and export all index into it by data-source position.
        /// </summary>
        private List<YgCltFlowFee> list;
        /// <summary>
        /// Record picked from the grid by double-click or delete. It is set back to null after
        /// every page load.
        /// </summary>
        YgCltFlowFee po;//手续费对象
        /// <summary>
        /// Assigned through the IYgCltFlowFeeBLLService property. It must be set before the form
        /// loads, because the Load handler, search, save and delete call it without a null check.
        /// </summary>
        private IYgCltFlowFeeBLLService iYgCltFlowFeeBLLService;
        /// <summary>
        /// BLL类接口
        /// </summary>
        public IYgCltFlowFeeBLLService IYgCltFlowFeeBLLService
        {
            get { return iYgCltFlowFeeBLLService; }
            set { iYgCltFlowFeeBLLService = value; }
        }
        /// <summary>
        /// Lookup rows for "YM_FEE_VALUE_TYPE". feeTypeMap turns them into display names for the
        /// stored commission-type codes.
        /// </summary>
        private List<Adbchoicesvalues> feeTypeList; //类型
        /// <summary>
        /// Used both when the pager is set up from the total count and as the page size of every
        /// page query.
        /// </summary>
        private int _pageSize = 200;

        private Loading loading = new Loading();

        /// <summary>
        /// Maps each internal bank value to its display name. GetT1 turns a chosen name back into
        /// the code when saving, and GetT2 goes the other way for display.
        /// </summary>
        BidirectionalMapping<string, string> bankMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Maps account number to account name. It supplies the Name column, the account selector
        /// and the export.
        /// </summary>
        BidirectionalMapping<string, string> YmClientMap = new BidirectionalMapping<string, string>();
        List<YmClient> YmClientList = new List<YmClient>();
        BidirectionalMapping<string, string> feeTypeMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Stays false until the first InitPage call, so pager clicks made before the first count
        /// query are ignored.
        /// </summary>
        private bool isClickSearch = false;
        LanguageObject LO = new LanguageObject("Please Type Is Counterparty", "请选类型为交易对手！");
        protected ExportUtil expUtil = new ExportUtil();
        /// <summary>
        /// Passed to the save-file dialog when exporting.
        /// </summary>
        private LanguageObject LOExportTitle = new LanguageObject("Gold Detail", "客户出入金手续费");
        public ClientFlowFeeManagerGUI()
        {
            InitializeComponent();
            LanguageHandler.Instance.Registor(this);
            accountUI = new Brivalin.YG.Common.ComControl.AccountSelect.AccountUI();
            accountUI.Dock = DockStyle.Fill;
            // The account selector goes in row 0, column 1 of the editor table and spans six
            // columns next to labelControl14.
            this.tableLayoutPanel2.Controls.Add(accountUI, 1, 0);
            this.tableLayoutPanel2.SetColumnSpan(accountUI, 6);
            accountUI.valueChanged += accountUI_valueChanged;

            // A pager button click loads the page it reports.
            pageControl1.button_Click += new UI.PageControl.PageControl.ClickDel(pageControl1_button_Click);
        }

        private void InitPage(int dataCount)
        {
            // PagingUtil receives the total row count together with the page size.
            pageControl1.PagingUtil(dataCount, _pageSize);
            isClickSearch = true;

        }

        private void pageControl1_button_Click(int pageIndex)
        {
            // A fresh condition is built for every click, so its OrderInfos list starts empty
            // before searchPage adds the sort. The total is not recounted here.
            if (isClickSearch)
            {
                //界面条件
                Condition condition = new Condition();
                condition.TableName = "YG_CLT_FLOW_FEE";
                searchPage(condition, pageIndex);
            }
        }

        void accountUI_valueChanged()
        {
            if (accountUI.AccountType != "交易对手")
            {
            }
        }

        #region IPlugin 成员

        public bool IsExist()
        {
            return true;
        }

        #endregion

        #region global 成员

        public void Set(LanguageEnum language)
        {
            if (EnvDef.CurrentLanguageType == LanguageType.Default)
            {

            }

        }

        #endregion

        #region  界面多线程处理

        protected void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                // Runs the method again on the UI thread with the same flag. false shows the
                // loading overlay over the grid and true hides it.
                Invoke(new Action<bool>(setUIStatus), new object[] { status });
            }
            else
            {
                if (status)
                    loading.Hide();
                else
                    loading.Show(gridControl1);
            }
        }

        #endregion
        /// <summary>
        /// 刷新界面
        /// </summary>
        private void refreshGridControl()
        {
            if (this.InvokeRequired)
            {
                // Marshals to the UI thread and returns, so the assignment below only runs on that
                // thread.
                Simple invoker = new Simple(refreshGridControl);
                this.Invoke(invoker, null);
                return;
            }
            // Binds the list field as it stands when this runs, then refreshes so the grid shows
            // the page just fetched.
            this.gridControl1.DataSource = list;
            gridControl1.RefreshDataSource();
        }
        #region 初始方法

        private void MemflowfeeDetaill_Load(object sender, EventArgs e)
        {
            // All loading runs on a pool thread. BindInformation must fill the maps before
            // InitBank reads the bank display names and before search draws grid cells, because
            // cell drawing translates codes through those maps.
            ThreadPoolHelper.QueueUserWorkItem(
                (o) =>
                {
                    //客户手续费费率类别
                    feeTypeList = iYgCltFlowFeeBLLService.GetAdbchoicesvaluesByParam("YM_FEE_VALUE_TYPE");
                    //银行列表
                    bankList = iYgCltFlowFeeBLLService.GetAdbchoicesvaluesByParam("YM_BANK"); 
                    //客户信息列表
                    YmClientList = iYgCltFlowFeeBLLService.SelectYmClient();
                    BindInformation();
                    if (bankMap != null)
                    {
                        InitBank(bankMap.GetAllT2());
                    }
                    // Currencies go straight into the currency combo and are not kept in a field.
                    List<YgCurrency> l_YgCurrencys = iYgCltFlowFeeBLLService.SelectYgCurrency();
                    BindCbCurrency(l_YgCurrencys);
                    search();

                });
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        void search()
        {
            // The count query runs on the caller's thread: the pool thread during Load, and the UI
            // thread for refresh, save and delete. Only the page fetch in searchPage is queued.
            Condition condition = new Condition();
            condition.TableName = "YG_CLT_FLOW_FEE";
            int dataCount = iYgCltFlowFeeBLLService.SelectYgCltFlowFeeCount(condition);
            InitPage(dataCount);
            searchPage(condition, 1);

        }
        /// <summary>
        /// 实时刷新表格数据
        /// </summary>
        /// <param name="co"></param>
        void searchPage(Condition co, int pageIndex)
        {
            ThreadPoolHelper.QueueUserWorkItem(
            (o) =>
            {
                this.setUIStatus(false);
                // One order entry names the three columns together, so rows come back sorted
                // descending by account, currency and border type.
                co.OrderInfos.Add(new OrderInfo() { FieldName = "Account,Ccy,Border_Type", OrderType = OrderType.Desc });
                co.Page = true;
                co.PageSize = _pageSize;
                co.PageIndex = pageIndex;
                // The list field is replaced before the grid is rebound, so grid code always
                // indexes the new page.
                list = iYgCltFlowFeeBLLService.SelectYgCltFlowFeePage(co);

                refreshGridControl();
                // After each page load the picked record is cleared and the editors are reset
                // through BindData1(null), which discards any unsaved input.
                po = null;
                this.BindData1(po);
                this.setUIStatus(true);
            });
        }
        /// <summary>
        /// 绑定币种
        /// </summary>
        /// <param name="list"></param>
        private void BindCbCurrency(List<YgCurrency> list)
        {
            if (this.InvokeRequired)
            {
                ListYgC invoker = new ListYgC(BindCbCurrency);
                // If the form is disposed or its handle is not yet created, the call is dropped
                // and the combo stays empty.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(invoker, list);
                }

                return;
            }
            else
            {
                // A blank first item lets the combo show nothing selected. Items are not cleared
                // first, so each call appends to the combo.
                if (list != null && list.Count > 0)
                {
                    this.cbCurrency.Properties.Items.Add("");
                    foreach (YgCurrency yg in list)
                    {
                        this.cbCurrency.Properties.Items.Add(yg.Shortname);
                    }
                }
            }
        }
        /// <summary>
        /// 绑定界面初始数据
        /// </summary>
        private void BindInformation()
        {

            // A null lookup list is skipped and leaves its map empty.
            if (feeTypeList != null)
            {
                foreach (Adbchoicesvalues adbchoicesvalues in feeTypeList)
                {
                    feeTypeMap.Add(adbchoicesvalues.Internalvalue, adbchoicesvalues.Itemdisplayname);
                }
            }
            if (bankList != null)
            {
                foreach (Adbchoicesvalues adbchoicesvalues in bankList)
                {
                    bankMap.Add(adbchoicesvalues.Internalvalue, adbchoicesvalues.Itemdisplayname);
                }
            }
            if (YmClientList != null)
            {
                foreach (YmClient yg in YmClientList)
                {
                    YmClientMap.Add(yg.Account, yg.AccountName);
                }
            }
        }
        /// <summary>
        /// 人民币银行账号的下拉列表绑定数据
        /// </summary>
        /// <param name="list"></param>
        private void InitBank(List<string> list)
        {
            if (this.InvokeRequired)
            {
                ListDel invoker = new ListDel(InitBank);
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(invoker, list);
                }

                return;
            }
            else
            {

                if (list != null)
                {
                    // The combo is rebuilt as a blank entry followed by every bank display name,
                    // and the blank entry is selected.
                    this.cbBank1.Properties.Items.Clear();
                    this.cbBank1.Properties.Items.Add("");
                    foreach (string str in list)
                    {

                        this.cbBank1.Properties.Items.Add(str);

                    }
                    this.cbBank1.SelectedIndex = 0;



                }
            }
        }
        #endregion
        /// <summary>
        /// 验证数据
        /// </summary>
        private void click()
        {
            this.labelControl1.Focus();
            bool falge = false;
            string strInformation = "";
            // These are parsed before the required-field check, so each of the six spin edits must
            // already hold a number. A null EditValue or text that does not parse shows the
            // missing-fields message.
            decimal iCommissionValue, iMaxCommission, iMinCommission, iCommissionValue2, iMaxCommission2, iMinCommission2;
            // Each value is read as text from EditValue, so an editor emptied by a commission-type
            // change fails here.
            if (!decimal.TryParse(Convert.ToString(spCommissionValue1.EditValue), out iCommissionValue)
                || !decimal.TryParse(Convert.ToString(spMaxCommission1.EditValue), out iMaxCommission)
                || !decimal.TryParse(Convert.ToString(spMinCommission1.EditValue), out iMinCommission)
                || !decimal.TryParse(Convert.ToString(spCommissionValue2.EditValue), out iCommissionValue2)
                || !decimal.TryParse(Convert.ToString(spMaxCommission2.EditValue), out iMaxCommission2)
                || !decimal.TryParse(Convert.ToString(spMinCommission2.EditValue), out iMinCommission2))
            {
                MsgBox.InfoMsgBox("请完善信息");
                return;
            }
            // Border type, bank and currency must all have text before a record is built.
            if (string.IsNullOrEmpty(cbBorderType.Text) || cbBorderType.Text == "" || string.IsNullOrEmpty(cbBank1.Text) || cbBank1.Text == "" || string.IsNullOrEmpty(cbCurrency.Text) || cbCurrency.Text == "")
            {
                MsgBox.InfoMsgBox("请完善信息");
                return;
            }
            YgCltFlowFee yg = new YgCltFlowFee();
            // The account number comes from the account selector. It is not checked for being
            // empty here.
            yg.Account = accountUI.AccountNo;
            // Only the text "跨境" is stored as "Y". Any other text, including "本地", is stored as
            // "N", and BindData1 and the grid map the codes back the same way.
            if (cbBorderType.Text == "跨境")
            {
                yg.BorderType = "Y";
            }
            else
            {
                yg.BorderType = "N";
            }
            // Turns the chosen bank display name back into its internal code.
            yg.Bank = bankMap.GetT1(cbBank1.Text.Trim());
            yg.Ccy = cbCurrency.Text;
            // First group rule is 0 <= min <= max. For example, min 5 and max 50 pass, while min
            // 60 with max 50, or min -1, fail. A failure returns before the second group is
            // checked.
            if (iMaxCommission >= iMinCommission && iMinCommission >= 0)
            {
                yg.DMaxCommission = iMaxCommission;
                yg.DMinCommission = iMinCommission;
            }
            else
            {
                falge = true;
                strInformation = "入金手续费条件：0<=最小手续费<=最大手续费";
            }
            if (falge)
            {
                MsgBox.InfoMsgBox(strInformation);
                return;
            }
            // With R the entered number is a percentage and is stored as a fraction: 0.15 becomes
            // 0.0015. With F it is stored unchanged. If neither radio is checked, the type and
            // value keep the defaults of a new YgCltFlowFee.
            if (this.CommissionTypeR1.Checked)
            {
                yg.DCommissionType = "R";
                yg.DCommissionValue = iCommissionValue / 100;
            }
            else if (this.CommissionTypeF1.Checked)
            {
                yg.DCommissionType = "F";
                yg.DCommissionValue = iCommissionValue;
            }
            // The same min/max rule for the second group. It is reached only after the first group
            // passed.
            if (iMaxCommission2 >= iMinCommission2 && iMinCommission2 >= 0)
            {
                yg.WMaxCommission = iMaxCommission2;
                yg.WMinCommission = iMinCommission2;
            }
            else
            {
                falge = true;
                strInformation = "出金手续费条件：0<=最小手续费<=最大手续费";
            }
            if (falge)
            {
                MsgBox.InfoMsgBox(strInformation);
                return;
            }
            if (this.CommissionTypeR2.Checked)
            {
                yg.WCommissionType = "R";
                yg.WCommissionValue = iCommissionValue2 / 100;
            }
            else if (this.CommissionTypeF2.Checked)
            {
                yg.WCommissionType = "F";
                yg.WCommissionValue = iCommissionValue2;
            }

            if (falge == false)
            {
                bool isAu = false;
                //根据对象查询该账户是否存在
                List<YgCltFlowFee> list = iYgCltFlowFeeBLLService.SelectYgCltFlowFeeByPo(yg);
                if (list.Count == 0)
                {
                    isAu = iYgCltFlowFeeBLLService.Insert_YgCltFlowFee(yg);
                }
                else
                {
                    isAu = iYgCltFlowFeeBLLService.Update_YgCltFlowFee(yg);
                }
                if (isAu)
                {
                    MsgBox.InfoMsgBox("操作成功！");
                    search();
                }
                else
                {
                    MsgBox.InfoMsgBox("操作失败！");
                }


                return;
            }
        }

        #region 更新界面数据

        /// <summary>
        /// Delegate types used to Invoke the binding methods back on the UI thread.
        /// </summary>
        private delegate void DataDel(YgCltFlowFee po);
        private delegate void ListDel(List<string> list);
        private delegate void ListYgC(List<YgCurrency> list);
        /// <summary>
        /// Fills the editors from a record, or resets them when po is null. Off the UI thread it
        /// re-invokes itself and waits.
        /// </summary>
        private void BindData1(YgCltFlowFee po)
        {
            if (this.InvokeRequired)
            {
                DataDel invoker = new DataDel(BindData1);
                this.Invoke(invoker, po);
            }
            else
            {
                if (po != null)
                {
                    // The stored bank code and account are translated to display names through
                    // bankMap and YmClientMap.
                    this.cbBank1.Text = bankMap.GetT2(po.Bank);
                    accountUI.AccountNo = po.Account;
                    accountUI.AccountName = YmClientMap.GetT2(po.Account);
                    this.cbCurrency.Text = po.Ccy;
                    if (po.BorderType == "Y")
                    {
                        cbBorderType.Text = "跨境";
                    }
                    else
                    {
                        cbBorderType.Text = "本地";
                    }
                    // The radio is checked before the value is written. Checking it fires its
                    // CheckedChanged handler, which blanks the value, max and min editors, so
                    // writing the values first would lose them. The handler fires only when the
                    // checked state actually changes.
                    if (po.DCommissionType == "R")
                    {
                        this.labelControl11.Text = "%";
                        this.CommissionTypeR1.Checked = true;
                        // The stored fraction is multiplied by 100 to show a percentage, so 0.0015
                        // becomes 0.15, and it is passed as text.
                        this.spCommissionValue1.EditValue = (po.DCommissionValue * 100).ToString("G0");
                    }
                    else if (po.DCommissionType == "F")
                    {
                        labelControl11.Text = "";
                        this.CommissionTypeF1.Checked = true;
                        this.spCommissionValue1.EditValue = po.DCommissionValue;
                    }
                    this.spMaxCommission1.EditValue = po.DMaxCommission;
                    this.spMinCommission1.EditValue = po.DMinCommission;


                    // Same order for the second group: check the radio first, then write the
                    // values.
                    if (po.WCommissionType == "R")
                    {
                        this.labelControl8.Text = "%";
                        this.CommissionTypeR2.Checked = true;
                        this.spCommissionValue2.EditValue = (po.WCommissionValue * 100).ToString("G0");
                    }
                    else if (po.WCommissionType == "F")
                    {
                        this.labelControl8.Text = "";
                        this.CommissionTypeF2.Checked = true;
                        this.spCommissionValue2.EditValue = po.WCommissionValue;
                    }
                    this.spMaxCommission2.EditValue = po.WMaxCommission;
                    this.spMinCommission2.EditValue = po.WMinCommission;

                }
                else
                {
                    // Resets the editors to blank text and zeros, then checks R in both groups. If
                    // an R radio was not already checked, its handler empties that group's value,
                    // min and max editors again.
                    accountUI.AccountNo = "";
                    accountUI.AccountName = "";
                    this.cbBank1.Text = "";
                    this.cbCurrency.Text = "";
                    this.cbBorderType.Text = "";
                    this.spCommissionValue1.Text = "0";
                    this.spCommissionValue2.Text = "0";
                    this.spMinCommission1.Text = "0";
                    this.spMinCommission2.Text = "0";
                    this.spMaxCommission1.Text = "0";
                    this.spMaxCommission2.Text = "0";
                    this.CommissionTypeR1.Checked = true;
                    this.CommissionTypeR2.Checked = true;
                }
            }

        }

        #endregion

        #region  界面事件
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.labelControl1.Focus();
            BindData1(po);
        }

        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A record is bound only when exactly one row is selected.
            if (this.gridView1.GetSelectedRows().Length > 0)
            {
                int[] selectedRows = this.gridView1.GetSelectedRows();
                if (selectedRows.Length == 1)
                {
                    // GetDataSourceRowIndex turns the view row handle into a list position, so a
                    // sorted view still picks the right record.
                    this.po = list[this.gridView1.GetDataSourceRowIndex(selectedRows[0])];
                    this.BindData1(po);
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // A negative index means the row is not backed by the data source, and such rows keep
            // their default text.
            int index = this.gridView1.GetDataSourceRowIndex(e.RowHandle);
            if (index >= 0)
            {
                YgCltFlowFee yg = list[index];
                if (e.Column.Equals(gcName))
                {
                    // Name is not read from the record: it is looked up from the account through
                    // YmClientMap.
                    e.DisplayText = YmClientMap.GetT2(yg.Account);
                }
                if (e.Column.Equals(gcBorderType))
                {
                    if (yg.BorderType == "Y")
                    {
                        e.DisplayText = "跨境";
                    }
                    else
                    {
                        e.DisplayText = "本地";
                    }
                }
                if (e.Column.Equals(gcBank))
                {
                    e.DisplayText = bankMap.GetT2(yg.Bank);
                }
                if (e.Column.Equals(gcDCommissionType))
                {
                    e.DisplayText = feeTypeMap.GetT2(yg.DCommissionType);
                }
                if (e.Column.Equals(gcDCommissionValue))
                {
                    // R values are shown as a percentage: 0.0015 becomes 0.15 and then "0.15%".
                    // The "n" format applies the current culture's group separator and its default
                    // number of decimals.
                    if (yg.DCommissionType == "R")
                    {
                        e.DisplayText = (yg.DCommissionValue * 100).ToString("n") + "%";
                    }
                    else
                    {
                        e.DisplayText = (yg.DCommissionValue).ToString("n");
                    }
                }
                if (e.Column.Equals(gcWCommissionType))
                {
                    e.DisplayText = feeTypeMap.GetT2(yg.WCommissionType);
                }
                if (e.Column.Equals(gcWCommissionValue))
                {
                    if (yg.WCommissionType == "R")
                    {
                        e.DisplayText = (yg.WCommissionValue * 100).ToString("n") + "%";
                    }
                    else
                    {
                        e.DisplayText = (yg.WCommissionValue).ToString("n");
                    }
                }

            }
        }



        /// <summary>
        /// Wired to CommissionTypeR1. When R1 becomes checked it shows the "%" label and empties
        /// the first group's three editors, so a number typed for the other type is not carried
        /// over.
        /// </summary>
        private void CommissionType1_CheckedChanged(object sender, EventArgs e)
        {
            if (CommissionTypeR1.Checked)
            {
                this.labelControl11.Text = "%";
                this.spCommissionValue1.Text = "";
                this.spMaxCommission1.Text = "";
                this.spMinCommission1.Text = "";
            }

        }

        /// <summary>
        /// Despite its name, this handler is wired to CommissionTypeF1 of the first group. When F1
        /// becomes checked it clears the "%" label and the same three editors.
        /// </summary>
        private void CommissionType2_CheckedChanged(object sender, EventArgs e)
        {
            if (CommissionTypeF1.Checked)
            {
                this.labelControl11.Text = "";
                this.spCommissionValue1.Text = "";
                this.spMaxCommission1.Text = "";
                this.spMinCommission1.Text = "";
            }

        }
        private void spEdit_EditValueChanged(object sender, EventArgs e)
        {
            SpinEdit sp = sender as SpinEdit;
            decimal value = new decimal();
            if (list.Count > 0)
            {
                foreach (var variable in list)
                {
                    if (sp != null)
                    {
                        string str = sp.Name;
                        if (!value.Equals(sp.EditValue))
                        {
                        }
                    }
                }
            }
        }

        private void spMaxCommission1_Leave(object sender, EventArgs e)
        {
            // Reformats to two decimals with group separators; for example, 1234.5 becomes
            // "1,234.50" under an English culture. Blank text, as a commission-type change leaves
            // it, is kept as it is.
            decimal value;
            if (decimal.TryParse(this.spMaxCommission1.Text, out value))
            {
                this.spMaxCommission1.Text = value.ToString("n2");
            }
        }

        /// <summary>
        /// Shared by the CustomDisplayText events of spMaxCommission1, spMinCommission1 and
        /// spCommissionValue1. It inserts a comma every three digits of the integer part and keeps
        /// the fraction as it is. Example: 1234567.891 displays as "1,234,567.891".
        /// </summary>
        private void spMaxCommission1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                try
                {
                    string[] lineDatas = null;
                    string result = e.Value.ToString();
                    if (result.Contains("."))
                    {
                        lineDatas = result.Split('.');
                        result = lineDatas[0];
                    }
                    // Reversing the integer part lets the groups of three be counted from index 0.
                    // For example, "1234567" becomes "7654321".
                    result = ReverseB(result);
                    string tempStr = "";
                    for (int i = 0; i < result.Length; i++)
                    {
                        // The last chunk, if shorter than three, is appended whole and the loop
                        // stops. "7654321" builds "765,432,1", which reverses to "1,234,567".
                        if ((i * 3 + 3) > result.Length)
                        {
                            tempStr = tempStr + result.Substring((i * 3), result.Length - (i * 3));
                            break;
                        }

                        tempStr = tempStr + result.Substring(i * 3, 3) + ",";
                    }
                    // When the digit count is a multiple of three the loop leaves a trailing
                    // comma. For example, "654321" builds "654,321," and is trimmed before
                    // reversing, giving "123,456".
                    if (tempStr.EndsWith(","))
                    {
                        tempStr = tempStr.Substring(0, tempStr.Length - 1);
                    }
                    result = ReverseB(tempStr);
                    // The fraction is put back only when the text held exactly one dot.
                    if (lineDatas != null && lineDatas.Length == 2)
                    {
                        result = result + "." + lineDatas[1];
                    }
                    e.DisplayText = result;
                }
                catch (Exception ex)
                {
                    // On any exception the error is logged and the default display text stays.
                    LogHelper.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 将字符串转换为反序插入到新的字符串中
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <returns></returns>
        private string ReverseB(string str)
        {
            // Reverses the characters of the string. It is used only by the display formatting
            // above.
            char[] blah = str.ToCharArray();
            Array.Reverse(blah);
            return new string(blah);
        }
        private void btEx_Click(object sender, EventArgs e)
        {

            // An empty path, as when the dialog is cancelled, exports nothing.
            string pathStr = FileUtils.SaveFileDialog("CSV", this.LOExportTitle.DisplayCaption, "CSV|*.csv"); if (!string.IsNullOrEmpty(pathStr))
            {
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {

                        // Equals 1 for any non-empty list and 0 for an empty one.
                        int loopTime = (int)Math.Ceiling(list.Count / (decimal)Int32.MaxValue);

                        IList<object> ilist = new List<object>();
                        // Only the rows of the current page are exported, already translated to
                        // display text by ExportList.
                        foreach (ExportPo po in ExportList())
                        {
                            ilist.Add(po);
                        }
                        expUtil.ExportData(this.gridView1, pathStr, list.Count, ilist, 1, loopTime);
                        // The file is opened once it is written. Any failure in the export,
                        // including a null list, is logged.
                        FileUtils.OpenFile(pathStr);

                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                    finally { }
                });

            }


        }
        /// <summary>
        /// 汉化后导出数据
        /// </summary>
        /// <returns></returns>
        private List<ExportPo> ExportList()
        {
            // Builds one ExportPo per row of the current page. Bank, name, border type and
            // commission types become display names, R values become percentage text and F values
            // plain text. Max and min stay numeric. A null list gives an empty result.
            List<ExportPo> l_list = new List<ExportPo>();
            if (list != null)
            {
                foreach (YgCltFlowFee yPo in list)
                {
                    ExportPo po = new ExportPo();

                    po.Account = yPo.Account;

                    po.Bank = bankMap.GetT2(yPo.Bank);

                    po.Name = YmClientMap.GetT2(yPo.Account);

                    po.Ccy = yPo.Ccy;

                    if (yPo.BorderType == "Y")
                    {
                        po.BorderType = "跨境";
                    }
                    else
                    {
                        po.BorderType = "本地";
                    }
                    po.DCommissionType = feeTypeMap.GetT2(yPo.DCommissionType);
                    // Plain text by default. It is overwritten with the percentage form when the
                    // type is R.
                    po.DCommissionValue = yPo.DCommissionValue.ToString();
                    po.DMaxCommission = yPo.DMaxCommission;
                    po.DMinCommission = yPo.DMinCommission;
                    if (yPo.DCommissionType == "R")
                    {
                        po.DCommissionValue = (yPo.DCommissionValue * 100).ToString("n") + "%";
                    }
                    po.WCommissionType = feeTypeMap.GetT2(yPo.WCommissionType);
                    po.WCommissionValue = yPo.WCommissionValue.ToString();
                    po.WMaxCommission = yPo.WMaxCommission;
                    po.WMinCommission = yPo.WMinCommission;
                    if (yPo.WCommissionType == "R")
                    {
                        po.WCommissionValue = (yPo.WCommissionValue * 100).ToString("n") + "%";
                    }


                    l_list.Add(po);
                }
            }
            return l_list;
        }
        private void btRe_Click(object sender, EventArgs e)
        {
            // Recounts the rows, rebuilds the pager and reloads page one.
            search();
        }

        private void btReset_Click(object sender, EventArgs e)
        {
            // Clears the editors only. The po field keeps the last picked record.
            BindData1(null);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            click();
        }

        /// <summary>
        /// Wired to CommissionTypeR2. It sets the "%" label and empties the second group's three
        /// editors when R2 becomes checked.
        /// </summary>
        private void CommissionTypeR2_CheckedChanged(object sender, EventArgs e)
        {
            if (CommissionTypeR2.Checked)
            {
                this.labelControl8.Text = "%";
                this.spCommissionValue2.Text = "";
                this.spMaxCommission2.Text = "";
                this.spMinCommission2.Text = "";
            }

        }

        /// <summary>
        /// Wired to CommissionTypeF2. It clears the "%" label and the second group's editors when
        /// F2 becomes checked.
        /// </summary>
        private void CommissionTypeF2_CheckedChanged(object sender, EventArgs e)
        {
            if (CommissionTypeF2.Checked)
            {
                this.labelControl8.Text = "";
                this.spCommissionValue2.Text = "";
                this.spMaxCommission2.Text = "";
                this.spMinCommission2.Text = "";
            }

        }

        private void spMaxCommission2_Leave(object sender, EventArgs e)
        {
            decimal value;
            // Same two-decimal reformat for the second group's max editor. The other second-group
            // editors have no Leave handler.
            if (decimal.TryParse(this.spMaxCommission2.Text, out value))
            {
                this.spMaxCommission2.Text = value.ToString("n2");
            }
        }

        private void btdel_Click(object sender, EventArgs e)
        {
            // The confirmation shows both English and Chinese texts, and only OK goes on to
            // delete.
            DialogResult result = MsgBox.InfoMsgBox("Warning", new string[] { "Are you sure to delete?", "确定要删除吗?" }, MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                if (this.gridView1.GetSelectedRows().Length > 0)
                {
                    int[] selectedRows = this.gridView1.GetSelectedRows();
                    if (selectedRows.Length == 1)
                    {
                        // Only a single selected row is deleted. The grid is reloaded whether or
                        // not the service reports success, and a message is shown only on success.
                        this.po = list[this.gridView1.GetDataSourceRowIndex(selectedRows[0])];
                        bool isDel = iYgCltFlowFeeBLLService.Delete_YgCltFlowFee(po);
                        if (isDel)
                        {
                            MsgBox.InfoMsgBox("Info", new string[] { "Delete Successful!", "删除成功！" }, MessageBoxButtons.OK);

                        }
                        search();
                    }
                }
            }


        }
        #endregion

    }
}
