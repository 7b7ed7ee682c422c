// Stand-in for the platform's deal summary panel: the original deal (id, dates, side, amounts, rate) and the amounts still remaining
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Quariro.Utils.UI.UserControls
{
    public partial class DealSummaryUI : XtraUserControl
    {
        static readonly string[] captions = { "Deal ID", "Trade Date", "Value Date", "Symbol", "Side", "Amount 1", "Amount 2", "Rate", "Deal CCY", "Remain 1", "Remain 2" };
        readonly Label[] values = new Label[captions.Length];

        public DealSummaryUI()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = captions.Length, AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < captions.Length; i++)
            {
                table.Controls.Add(new Label { Text = captions[i], AutoSize = true }, 0, i);
                table.Controls.Add(values[i] = new Label { AutoSize = true }, 1, i);
            }
            Controls.Add(table);
        }

        static string Text(object v) { return v is IFormattable f ? f.ToString(null, CultureInfo.CurrentCulture) : Convert.ToString(v); }

        /// <summary>The deal being worked on; side "1" is shown as Buy, "2" as Sell.</summary>
        public void SetDeal(object dealId, object tradeDate, object valueDate, object amount1, object amount2, object rate, string symbol, string side, string dealCcy)
        {
            object[] v = { dealId, tradeDate, valueDate, symbol, side == "1" ? "Buy" : side == "2" ? "Sell" : side, amount1, amount2, rate, dealCcy };
            for (int i = 0; i < v.Length; i++) values[i].Text = Text(v[i]);
        }

        /// <summary>The last deal done on the order (same layout as SetDeal).</summary>
        public void SetDeal1(object dealId, object tradeDate, object valueDate, object amount1, object amount2, object rate, string symbol, string side, string dealCcy)
        {
            SetDeal(dealId, tradeDate, valueDate, amount1, amount2, rate, symbol, side, dealCcy);
        }

        /// <summary>The amounts still remaining in the two currencies.</summary>
        public void SetDeal(object remain1, object remain2) { values[9].Text = Text(remain1); values[10].Text = Text(remain2); }

        public string Remain_1 { get { return values[9].Text; } set { values[9].Text = value; } }
    }
}

namespace Brivalin.Quariro.Utils.UI.UserControls
{
    /// <summary>The deal summary of an option deal: the deal lines plus strike, premium, strike value/currency, put/call and underlying currency.</summary>
    public partial class DealOPTSummaryUI : DealSummaryUI
    {
        readonly System.Windows.Forms.Label option = new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Bottom, AutoSize = true };

        public DealOPTSummaryUI() { Controls.Add(option); }

        public void SetDeal(object dealId, object tradeDate, object maturity, object amount1, object amount2, object strike, string symbol, string side,
            object premium, object strikeValue, object strikeCurrency, object putOrCall, object underlyingCurrency)
        {
            SetDeal(dealId, tradeDate, maturity, amount1, amount2, strike, symbol, side, Convert.ToString(underlyingCurrency));
            option.Text = string.Format("Strike {0}  Premium {1}  Strike value {2} {3}  {4}", strike, premium, strikeValue, strikeCurrency, putOrCall);
        }
    }
}
