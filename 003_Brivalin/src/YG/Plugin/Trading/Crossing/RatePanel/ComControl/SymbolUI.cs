/*
 * Shows a currency pair as two clickable labels around a slash, and reports the dealing currency,
 * "1" or "2", through SendDealCCY while marking it bold and underlined.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.Crossing.RatePanel.ComControl
{
    /// <summary>
    /// 货币对显示：点击其中一个货币即选为交易货币，"1" 为第一个货币，"2" 为第二个货币
    /// </summary>
    public class SymbolUI : UserControl
    {
        private readonly Label lbCcy1 = new Label();
        private readonly Label lbSlash = new Label();
        private readonly Label lbCcy2 = new Label();
        private string symbol;

        public event Action<string> SendDealCCY;

        public SymbolUI()
        {
            Size = new Size(120, 24);
            foreach (Label lb in new[] { lbCcy1, lbSlash, lbCcy2 })
            {
                lb.AutoSize = true;
                lb.Dock = DockStyle.Left;
                lb.TextAlign = ContentAlignment.MiddleCenter;
            }
            lbSlash.Text = "/";
            lbCcy1.Click += delegate { select("1"); };
            lbCcy2.Click += delegate { select("2"); };
            // Added in reverse because docked controls lay out from the last one added, which puts
            // lbCcy1 at the far left.
            Controls.Add(lbCcy2);
            Controls.Add(lbSlash);
            Controls.Add(lbCcy1);
        }

        /// <summary>货币对，如 USD/CNY；设置时第一个货币为交易货币</summary>
        public string Symbol
        {
            get { return symbol; }
            set
            {
                symbol = value;
                // Without a slash the second label is empty; null clears both labels.
                string[] ccys = (value ?? "").Split('/');
                lbCcy1.Text = ccys[0];
                lbCcy2.Text = ccys.Length > 1 ? ccys[1] : "";
                // Every assignment resets the choice to the first currency and raises the event,
                // even if the pair has not changed.
                select("1");
            }
        }

        private void select(string dealCcy)
        {
            lbCcy1.Font = new Font(Font, dealCcy == "1" ? FontStyle.Bold | FontStyle.Underline : FontStyle.Regular);
            lbCcy2.Font = new Font(Font, dealCcy == "2" ? FontStyle.Bold | FontStyle.Underline : FontStyle.Regular);
            // Raised on every click as well, including a click on the currency already chosen.
            SendDealCCY?.Invoke(dealCcy);
        }
    }
}
