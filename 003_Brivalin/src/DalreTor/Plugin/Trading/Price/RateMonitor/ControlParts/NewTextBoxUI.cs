using System;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    /// <summary>
    /// new TextBox 用于Spot 买价 卖价 等自定义价格文本框
    /// 特别说明:
    /// UseAmount=true 用于需要输入价格是数字并且希望带有千分符的文本框 例如 Size 文本框 
    /// UseAmount=true 时允许输入 10K 或者 10k 会自动转换成 10000 (能快捷输入10000) ,10m 或 10M -> 10000000 
    /// </summary>
    public class NewTextBoxUI : TextBox
    {
        /// <summary>
        /// 是否允许快速输入万或者百万符号, 和应用场景相关: 
        /// 例如 现货下单时的Size有时候需要输入10000 或者100000, 允许输入 10k ->10000和 10m->10000000
        /// UseAmount=True时允许输入 10K 或10k -> 10000 和输入 10m 或者 10M ->10000000
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool UseAmount { set; get; }

        public NewTextBoxUI()
        {
            //去掉控件自动绘制背景 避免这个方面的闪烁 并且开启双重缓冲  自带绘制
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            //去边框
            this.BorderStyle = BorderStyle.None;
            //自动换行
            this.Multiline = true;
        }

        /// <summary>
        /// 监听按键事件处理函数：允许快速输入百万符号
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // With UseAmount on, K and M expand, digits pass through, and any other character at
            // code 13 or above is swallowed and turned into a Tab.
            if (this.UseAmount)
            {
                if (e.KeyChar == 'K' || e.KeyChar == 'k')
                {
                    // SendKeys queues the zeros as new keystrokes, so "10k" becomes "10000". The
                    // letter itself is marked handled and never appears in the text.
                    SendKeys.Send("000");
                    e.Handled = true;
                }
                else if (e.KeyChar == 'M' || e.KeyChar == 'm')
                {
                    SendKeys.Send("000000");
                    e.Handled = true;
                }
                else if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    base.OnKeyPress(e);
                }
                else if (e.KeyChar >= 13)
                {
                    // Enter, and every other code from 13 upward that is not a digit or K/M, moves
                    // focus to the next control instead of entering text.
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                }
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// Formatting runs before base.OnLeave, so Leave handlers already see the formatted text.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (this.UseAmount)
            {
                FormatValueToAmount();
            }
            base.OnLeave(e);
        }

        /// <summary>
        /// 格式化数值到金额，带千分符
        /// </summary>
        private void FormatValueToAmount()
        {
            double val = Double.NaN;
            // Text that does not parse, including an empty box, is cleared rather than left as
            // typed.
            if (Double.TryParse(this.Text.Trim(), out val))
            {
                // N0 rounds to a whole number and adds group separators from the current culture,
                // e.g. 10000.6 shows as "10,001".
                this.Text = String.Format("{0:N0}", val);
            }
            else
            {
                this.Text = "";
            }
        }
    }
}
