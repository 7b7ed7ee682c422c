/*
 * A small dialog, built in code, that raises the margin of one collateral-limit detail. The OK
 * handler adds the typed amount to Initial_Amount on the detail object itself and then raises
 * UpdateRow with it. Cancel closes without touching the detail.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    /// <summary>
    /// 追加保证金：adds an amount to the margin (Initial_Amount) of one deal and raises UpdateRow
    /// with the changed detail, so the list showing it can refresh.
    /// </summary>
    public class AddMarginForm : XtraForm
    {
        public delegate void UpdateRowCallback(CollateralLimitDetail detail);
        public event UpdateRowCallback UpdateRow;

        /// <summary>
        /// The detail passed in is changed in place, so the caller's object changes even when no
        /// UpdateRow handler is attached.
        /// </summary>
        private readonly CollateralLimitDetail detail;
        private readonly TextEdit txtAmount = new TextEdit();
        private readonly LabelControl lblInfo = new LabelControl();

        public AddMarginForm(CollateralLimitDetail detail)
        {
            this.detail = detail;
            this.Text = "追加保证金";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(320, 130);

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // A null detail leaves the heading blank, and OK then always refuses.
            lblInfo.Text = detail == null ? "" : (detail.CounterParty + "  " + detail.Deal_Id + "  " + detail.Currency_Pair);
            table.Controls.Add(lblInfo, 0, 0);
            table.SetColumnSpan(lblInfo, 2);
            table.Controls.Add(new LabelControl { Text = "追加金额:" }, 0, 1);
            txtAmount.Dock = DockStyle.Fill;
            table.Controls.Add(txtAmount, 1, 1);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "取消" };
            var btnOk = new SimpleButton { Text = "确定" };
            btnCancel.Click += (s, e) => Close();
            btnOk.Click += btnOk_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            table.Controls.Add(buttons, 0, 2);
            table.SetColumnSpan(buttons, 2);
            this.Controls.Add(table);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            decimal add;
            // The typed amount is read in the user's culture with NumberStyles.Number, so group
            // separators are accepted. Zero, a negative amount, unparsable input or a null detail
            // keeps the dialog open.
            if (detail == null || !decimal.TryParse(txtAmount.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out add) || add <= 0)
            {
                XtraMessageBox.Show("请输入大于0的金额");
                return;
            }
            decimal margin;
            // The stored amount is read and written in invariant culture, and empty or unparsable
            // text counts as 0. For example, "1000000" plus 250000 stores "1250000".
            decimal.TryParse(detail.Initial_Amount, NumberStyles.Number, CultureInfo.InvariantCulture, out margin);
            detail.Initial_Amount = (margin + add).ToString(CultureInfo.InvariantCulture);
            if (UpdateRow != null)
            {
                UpdateRow(detail);
            }
            Close();
        }
    }
}
