/*
 * Maintains the bank cards bound to one account through iBankBLLService: it queries cards into a
 * grid and sends add, alter and delete requests. Bank and ID-type codes become display names
 * through two bidirectional maps, and fill turns the names back into codes before a request is
 * sent. cardList holds the service's records in the same order as the grid rows, so a row's data
 * source index picks the matching record. Every successful change reruns search, so the grid shows
 * the service's state after an update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Ats.Model.Common;
using Ats.Model.PPSvr;
using Ats.Model.YG;
using Ats.Model.YM;
using Brivalin.Common.Data;
using Brivalin.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.YG.Plugin.DataManager.BankCard
{
    /// <summary>
    /// 银行卡维护：按账户查询已绑定的银行卡，新增、修改、删除（经 PPSvr 请求）
    /// 传入客户时账户固定为该客户；传入 null 时可输入任意账户
    /// </summary>
    public class BankPendingform : XtraForm
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load, search and every button call it
        /// without a null check.
        /// </summary>
        public IBankBLLService iBankBLLService { get; set; }
        /// <summary>
        /// Optional. When it is null the ID-type choices stay empty and ID-type codes are shown and
        /// sent as raw codes.
        /// </summary>
        public IAdbChoices iAdbChoices { get; set; }

        /// <summary>
        /// When this is null the user may enter any account. Otherwise the account is fixed to this
        /// client's account.
        /// </summary>
        private YmClient client;
        /// <summary>
        /// Holds the records from the last successful query, in the order they were bound to the
        /// grid.
        /// </summary>
        private List<YmPpBankinfo> cardList = new List<YmPpBankinfo>();
        private BidirectionalMapping<string, string> bankMap = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> idTypeMap = new BidirectionalMapping<string, string>();

        public BankPendingform(YmClient client)
        {
            this.client = client;
            InitializeComponent();
        }

        private void BankPendingform_Load(object sender, EventArgs e)
        {
            foreach (YmBankinscode bank in iBankBLLService.SelectYmBankinscode())
            {
                // A duplicate bank code keeps the first name, so each code appears once in the
                // combo box.
                if (!bankMap.ContainsT1(bank.BankCode))
                {
                    bankMap.Add(bank.BankCode, bank.BankName);
                    cbBank.Properties.Items.Add(bank.BankName);
                }
            }
            foreach (YgCurrency ccy in iBankBLLService.SelectYgCurrency())
            {
                cbCcy.Properties.Items.Add(ccy.Shortname);
            }
            foreach (YgCountryCode country in iBankBLLService.SelectYgCountryCode())
            {
                cbCountry.Properties.Items.Add(country.ShortName);
            }
            if (iAdbChoices != null)
            {
                foreach (Adbchoicesvalues value in iAdbChoices.GetAdbchoicesvalues("YM_ID_TYPE"))
                {
                    if (!idTypeMap.ContainsT1(value.Internalvalue))
                    {
                        idTypeMap.Add(value.Internalvalue, value.Itemdisplayname);
                        cbIdType.Properties.Items.Add(value.Itemdisplayname);
                    }
                }
            }
            // This runs after the maps are filled, so the client's ID-type code can be shown by
            // name.
            if (client != null)
            {
                txAccount.Text = client.Account;
                txAccount.Properties.ReadOnly = true;
                txAccountName.Text = client.AccountName;
                cbIdType.Text = idTypeMap.ContainsT1(client.IdType ?? "") ? idTypeMap.GetT2(client.IdType) : client.IdType;
                txIdNo.Text = client.IdNumber;
                Text = "银行卡维护 - " + client.Account;
                // The first query runs automatically only when a client was given.
                search();
            }
        }

        /// <summary>
        /// 查询账户的银行卡
        /// </summary>
        private void search()
        {
            string account = txAccount.Text.Trim();
            // A blank account stops here, and the grid and cardList keep their previous contents.
            if (string.IsNullOrEmpty(account))
            {
                MsgBox.InfoMsgBox("请输入账户。");
                return;
            }
            ResqSelect req = new ResqSelect();
            req.Account = account;
            RespSelect resp = iBankBLLService.reqSelectCard(req);
            // A null card list from the service is treated as no cards.
            cardList = resp.BankList ?? new List<YmPpBankinfo>();
            // Grid rows carry display text only, while cardList keeps the full records. The rows
            // are built in the same order, so index i of one matches index i of the other.
            List<BankCardRow> rows = new List<BankCardRow>();
            foreach (YmPpBankinfo info in cardList)
            {
                BankCardRow row = new BankCardRow();
                row.Bank = bankMap.ContainsT1(info.BankCode ?? "") ? bankMap.GetT2(info.BankCode) : info.BankCode;
                row.CardNo = info.CardNo;
                row.AccountName = info.AccountName;
                row.Ccy = info.Ccy;
                row.Country = info.Country;
                // Only status "1" shows as valid. Any other value, null included, shows as
                // invalid.
                row.Status = info.Status == "1" ? "有效" : "无效";
                rows.Add(row);
            }
            gridControl1.DataSource = rows;
            gridControl1.RefreshDataSource();
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The row handle is converted to a data source index so that it still maps into
            // cardList when the grid is sorted. Out-of-range indexes are ignored.
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (index >= 0 && index < cardList.Count)
            {
                // Copies the selected card into the editors, so Alter starts from its current
                // values.
                YmPpBankinfo info = cardList[index];
                cbBank.Text = bankMap.ContainsT1(info.BankCode ?? "") ? bankMap.GetT2(info.BankCode) : info.BankCode;
                txCardNo.Text = info.CardNo;
                txAccountName.Text = info.AccountName;
                cbCcy.Text = info.Ccy;
                cbCountry.Text = info.Country;
                cbIdType.Text = idTypeMap.ContainsT1(info.IdType ?? "") ? idTypeMap.GetT2(info.IdType) : info.IdType;
                txIdNo.Text = info.IdNo;
            }
        }

        /// <summary>
        /// 检查必填项
        /// </summary>
        private bool checkInput()
        {
            // Country, ID type and ID number are optional. The other five fields must be non-blank
            // after trimming.
            if (string.IsNullOrEmpty(txAccount.Text.Trim()) || string.IsNullOrEmpty(cbBank.Text.Trim())
                || string.IsNullOrEmpty(txCardNo.Text.Trim()) || string.IsNullOrEmpty(txAccountName.Text.Trim())
                || string.IsNullOrEmpty(cbCcy.Text.Trim()))
            {
                MsgBox.InfoMsgBox("请再确认信息填写完整！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Used for both add and alter. ResqAlter is passed here, so it is a ResqBank and gets
        /// these fields the same way.
        /// </summary>
        private void fill(ResqBank req)
        {
            req.Account = txAccount.Text.Trim();
            // The selected bank name is turned back into its code. Text that is not a known name
            // is sent trimmed as it stands, and the ID type below is converted the same way.
            req.BankCode = bankMap.ContainsT2(cbBank.Text) ? bankMap.GetT1(cbBank.Text) : cbBank.Text.Trim();
            req.CardNo = txCardNo.Text.Trim();
            req.AccountName = txAccountName.Text.Trim();
            req.Ccy = cbCcy.Text.Trim();
            req.Country = cbCountry.Text.Trim();
            req.IdType = idTypeMap.ContainsT2(cbIdType.Text) ? idTypeMap.GetT1(cbIdType.Text) : cbIdType.Text.Trim();
            req.IdNo = txIdNo.Text.Trim();
            // Every add, alter and delete request carries the logged-in user's name.
            req.ClosedBy = LocalEnv.UserInfo.UserName;
        }

        /// <summary>
        /// 应答结果提示，成功后刷新列表
        /// </summary>
        private void showResult(RespBank resp, string okText)
        {
            // Only return code "0000" counts as success. Success reloads the grid for the account
            // currently in the editor.
            if (resp.RetCode == "0000")
            {
                MsgBox.InfoMsgBox(okText);
                search();
            }
            else
            {
                // A failure shows the service's message, or a generic one when that message is
                // empty.
                MsgBox.InfoMsgBox(string.IsNullOrEmpty(resp.RetMsg) ? "操作失败。" : resp.RetMsg);
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            search();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (!checkInput())
            {
                return;
            }
            ResqBank req = new ResqBank();
            fill(req);
            showResult(iBankBLLService.reqAddCard(req), "新增成功。");
        }

        private void btAlter_Click(object sender, EventArgs e)
        {
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (index < 0 || index >= cardList.Count)
            {
                MsgBox.InfoMsgBox("请选择要修改的银行卡。");
                return;
            }
            if (!checkInput())
            {
                return;
            }
            ResqAlter req = new ResqAlter();
            fill(req);
            // OldCardNo comes from the selected record as last queried, while CardNo carries the
            // edited value.
            req.OldCardNo = cardList[index].CardNo;
            showResult(iBankBLLService.reqAlterCard(req), "修改成功。");
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (index < 0 || index >= cardList.Count)
            {
                MsgBox.InfoMsgBox("请选择要删除的银行卡。");
                return;
            }
            // Nothing is sent unless the user confirms with OK.
            if (MsgBox.InfoMsgBox("Info", new string[] { "Delete the bank card?", "确定删除该银行卡？" }, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            ResqDelete req = new ResqDelete();
            // The account and card number come from the selected record, not from the editors.
            // Unsaved edits therefore do not change which card is deleted.
            req.Account = cardList[index].Account;
            req.CardNo = cardList[index].CardNo;
            req.ClosedBy = LocalEnv.UserInfo.UserName;
            showResult(iBankBLLService.reqDeleteCard(req), "删除成功。");
        }

        /// <summary>
        /// 列表行
        /// </summary>
        public class BankCardRow
        {
            public string Bank { get; set; }
            public string CardNo { get; set; }
            public string AccountName { get; set; }
            public string Ccy { get; set; }
            public string Country { get; set; }
            public string Status { get; set; }
        }

        /// <summary>
        /// Builds a read-only grid column bound to a BankCardRow property name.
        /// </summary>
        private GridColumn column(string field, string caption, int index)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Name = "col" + field;
            col.Visible = true;
            col.VisibleIndex = index;
            col.OptionsColumn.AllowEdit = false;
            return col;
        }

        /// <summary>
        /// Creates a right-anchored label so it sits against its editor in the next column.
        /// </summary>
        private LabelControl label(string text)
        {
            LabelControl lb = new LabelControl();
            lb.Anchor = AnchorStyles.Right;
            lb.Text = text;
            return lb;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.txAccount = new TextEdit();
            this.cbBank = new ComboBoxEdit();
            this.txCardNo = new TextEdit();
            this.txAccountName = new TextEdit();
            this.cbCcy = new ComboBoxEdit();
            this.cbCountry = new ComboBoxEdit();
            this.cbIdType = new ComboBoxEdit();
            this.txIdNo = new TextEdit();
            this.panelButtons = new FlowLayoutPanel();
            this.btSearch = new SimpleButton();
            this.btAdd = new SimpleButton();
            this.btAlter = new SimpleButton();
            this.btDelete = new SimpleButton();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            }
            this.tableLayoutPanel2.Controls.Add(label("账户："), 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txAccount, 1, 0);
            this.tableLayoutPanel2.Controls.Add(label("开户银行："), 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbBank, 3, 0);
            this.tableLayoutPanel2.Controls.Add(label("银行卡号："), 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txCardNo, 1, 1);
            this.tableLayoutPanel2.Controls.Add(label("户名："), 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.txAccountName, 3, 1);
            this.tableLayoutPanel2.Controls.Add(label("币种："), 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbCcy, 1, 2);
            this.tableLayoutPanel2.Controls.Add(label("国家/地区："), 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbCountry, 3, 2);
            this.tableLayoutPanel2.Controls.Add(label("证件类型："), 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cbIdType, 1, 3);
            this.tableLayoutPanel2.Controls.Add(label("证件号码："), 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.txIdNo, 3, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.txAccount.Dock = DockStyle.Fill;
            this.txAccount.Name = "txAccount";
            this.cbBank.Dock = DockStyle.Fill;
            this.cbBank.Name = "cbBank";
            this.cbBank.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txCardNo.Dock = DockStyle.Fill;
            this.txCardNo.Name = "txCardNo";
            this.txAccountName.Dock = DockStyle.Fill;
            this.txAccountName.Name = "txAccountName";
            this.cbCcy.Dock = DockStyle.Fill;
            this.cbCcy.Name = "cbCcy";
            this.cbCcy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbCountry.Dock = DockStyle.Fill;
            this.cbCountry.Name = "cbCountry";
            this.cbIdType.Dock = DockStyle.Fill;
            this.cbIdType.Name = "cbIdType";
            this.cbIdType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txIdNo.Dock = DockStyle.Fill;
            this.txIdNo.Name = "txIdNo";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btSearch);
            this.panelButtons.Controls.Add(this.btAdd);
            this.panelButtons.Controls.Add(this.btAlter);
            this.panelButtons.Controls.Add(this.btDelete);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(80, 26);
            this.btSearch.Text = "查询";
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(80, 26);
            this.btAdd.Text = "新增";
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.btAlter.Name = "btAlter";
            this.btAlter.Size = new System.Drawing.Size(80, 26);
            this.btAlter.Text = "修改";
            this.btAlter.Click += new EventHandler(this.btAlter_Click);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(80, 26);
            this.btDelete.Text = "删除";
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
                column("Bank", "开户银行", 0),
                column("CardNo", "银行卡号", 1),
                column("AccountName", "户名", 2),
                column("Ccy", "币种", 3),
                column("Country", "国家/地区", 4),
                column("Status", "状态", 5)});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // BankPendingform
            // 
            this.ClientSize = new System.Drawing.Size(720, 460);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BankPendingform";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "银行卡维护";
            this.Load += new EventHandler(this.BankPendingform_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TextEdit txAccount;
        private ComboBoxEdit cbBank;
        private TextEdit txCardNo;
        private TextEdit txAccountName;
        private ComboBoxEdit cbCcy;
        private ComboBoxEdit cbCountry;
        private ComboBoxEdit cbIdType;
        private TextEdit txIdNo;
        private FlowLayoutPanel panelButtons;
        private SimpleButton btSearch;
        private SimpleButton btAdd;
        private SimpleButton btAlter;
        private SimpleButton btDelete;
        private GridControl gridControl1;
        private GridView gridView1;
    }
}
