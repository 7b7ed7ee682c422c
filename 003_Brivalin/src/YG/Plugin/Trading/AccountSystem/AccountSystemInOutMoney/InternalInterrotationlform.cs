/*
 * Lists external cash-log rows in pages of 50, filtered by currency and optionally by the
 * logged-in user, and offers a button that opens the top-up dialog. A new search recounts the rows
 * to rebuild the pager and starts again at page 1; a pager click only changes the page index and
 * reloads. The currency choices and the first query come from the load event, so the BLL service
 * property must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.UI.PageControl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.YG.Plugin.Trading.AccountSystem.AccountSystemInOutMoney
{
    /// <summary>
    /// 出入金流水: 外部借贷方流水按币种分页查询, 可提交充值申请
    /// </summary>
    public class InternalInterrotationlform : XtraForm
    {
        public IAccountExtCashLogBLLService IAccountExtCashLogBLLService { get; set; }

        /// <summary>
        /// true: 只看当前用户的流水
        /// </summary>
        private bool onlyOwn;
        private int pageIndex = 1;
        private int pageSize = 50;

        private ComboBoxEdit comccy = new ComboBoxEdit();
        private SimpleButton btSearch = new SimpleButton();
        private SimpleButton btApply = new SimpleButton();
        private PageControl pageControl = new PageControl();
        private GridControl gridControl = new GridControl();
        private GridView gridView = new GridView();

        /// <param name="onlyOwn">只看当前用户的流水</param>
        /// <param name="canApply">显示充值申请按钮</param>
        public InternalInterrotationlform(bool onlyOwn, bool canApply)
        {
            this.onlyOwn = onlyOwn;
            InitializeComponent();
            // The button is always created and only hidden, so the top bar layout is the same
            // either way.
            btApply.Visible = canApply;
            Load += InternalInterrotationlform_Load;
            btSearch.Click += delegate { select(false); };
            btApply.Click += btApply_Click;
            // The pager reports the chosen page number; the filter is rebuilt from the combo text
            // as it stands at that moment.
            pageControl.button_Click += delegate (int index) { pageIndex = index; select(true); };
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
        }

        private void InternalInterrotationlform_Load(object sender, EventArgs e)
        {
            // The leading blank entry lets the user clear the currency filter, because empty text
            // adds no Ccy condition.
            comccy.Properties.Items.Add("");
            foreach (YgCurrency ccy in IAccountExtCashLogBLLService.SelectYgCurrency())
            {
                comccy.Properties.Items.Add(ccy.Shortname);
            }
            select(false);
        }

        /// <summary>
        /// page: false 为新查询(重新统计), true 为翻页
        /// </summary>
        private void select(bool page)
        {
            Condition co = new Condition();
            co.TableName = "YgExtCashLog";
            if (!string.IsNullOrEmpty(comccy.Text))
                co.AndCondition("Ccy", comccy.Text, ConditionOperator.Equal);
            if (onlyOwn)
                co.AndCondition("Client", LocalEnv.UserInfo.UserName, ConditionOperator.Equal);
            // The total is counted with the same filter and handed to the pager before page 1 is
            // loaded.
            if (!page)
            {
                pageIndex = 1;
                pageControl.PagingUtil(IAccountExtCashLogBLLService.SelectYgExtCashLogCount(co), pageSize);
            }
            co.PageIndex = pageIndex;
            co.PageSize = pageSize;
            gridControl.DataSource = IAccountExtCashLogBLLService.SelectYgExtCashLogPage(co);
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            using (IntoGoldfrom form = new IntoGoldfrom())
            {
                form.IAccountExtCashLogBLLService = IAccountExtCashLogBLLService;
                form.ShowDialog(this);
            }
            // Runs after the dialog closes, whatever its result, and returns to page 1 so a new
            // application can appear.
            select(false);
        }

        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Convert.ToString turns a null cell into an empty string, which matches no code and
            // is shown as it is.
            string v = Convert.ToString(e.Value);
            // Unknown direction or status codes fall through and display their raw value.
            if (e.Column.FieldName == "Direction")
                e.DisplayText = v == "I" ? "入金" : v == "O" ? "出金" : v;
            else if (e.Column.FieldName == "Status")
                e.DisplayText = v == "0" ? "待处理" : v == "1" ? "成功" : v == "2" ? "失败" : v;
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel top = new FlowLayoutPanel();
            top.Dock = DockStyle.Top;
            top.Height = 34;
            top.Padding = new Padding(4);
            LabelControl lbccy = new LabelControl();
            lbccy.Text = "币种：";
            lbccy.Margin = new Padding(3, 6, 3, 3);
            comccy.Width = 100;
            btSearch.Text = "查询";
            btSearch.Width = 80;
            btApply.Text = "充值申请";
            btApply.Width = 80;
            pageControl.Width = 260;
            pageControl.Height = 26;
            top.Controls.AddRange(new Control[] { lbccy, comccy, btSearch, btApply, pageControl });

            string[,] cols = {
                { "SerialNo", "流水号" }, { "Client", "客户" }, { "CustNo", "客户号" }, { "CustAcctno", "资金账号" },
                { "Direction", "方向" }, { "Ccy", "币种" }, { "Amount", "金额" }, { "BankName", "银行" },
                { "OthrAcctno", "银行账号" }, { "VoucherNo", "凭证号" }, { "Status", "状态" }, { "ValueDate", "起息日" }, { "Operateby", "操作人" } };
            for (int i = 0; i < cols.GetLength(0); i++)
            {
                GridColumn col = new GridColumn();
                col.FieldName = cols[i, 0];
                col.Caption = cols[i, 1];
                col.Visible = true;
                col.VisibleIndex = i;
                gridView.Columns.Add(col);
            }
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridControl.Dock = DockStyle.Fill;

            Controls.Add(gridControl);
            Controls.Add(top);
            Text = "出入金流水";
            Size = new Size(900, 500);
        }
    }
}
