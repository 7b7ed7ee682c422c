/*
 * Holds one deal's settlement figures: the settle date, the deal id, and the amount and currency
 * paid and received. SettleDate2 derives a display date from SettleDate on every read, so a value
 * set on SettleDate2 shows only while SettleDate is null.
 */
using System;

namespace Brivalin.YG.Plugin.Trading.ClientAcctInfo
{
    /// <summary>
    /// 预计算相关
    /// </summary>
    public class AccountRemind
    {
        /// <summary>
        /// 交割日期 yyyymmdd
        /// </summary>
        public string SettleDate { get; set; }

        /// <summary>
        /// 交易号
        /// </summary>
        public string DealId { get; set; }
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal? PaymentAmount { get; set; }
        /// <summary>
        /// 付款币种
        /// </summary>
        public string PaymentCurrency { get; set; }
        /// <summary>
        /// 收款金额
        /// </summary>
        public decimal? ReceiveAmount { get; set; }

        /// <summary>
        /// 收款币种
        /// </summary>
        public string ReceiveCurrency { get; set; }

        private string settleDate2 = null;
        /// <summary>
        /// 自定义格式 yyyy/MM/dd 
        /// </summary>
        public string SettleDate2
        {
            get
            {
                if (null != SettleDate)
                    if (SettleDate.Length == 8)
                    {
                        // Eight characters that are not a valid yyyyMMdd date make ParseExact
                        // throw a FormatException out of the getter. Any other length is passed
                        // through unchanged.
                        DateTime dt = DateTime.ParseExact(SettleDate, "yyyyMMdd", null);
                        // In a custom format the '/' becomes the current culture's date separator,
                        // so the output follows the machine's culture.
                        settleDate2 = dt.ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        settleDate2 = SettleDate;
                    }
                return settleDate2;
            }
            set
            {
                settleDate2 = value;
            }
        }
    }
}
