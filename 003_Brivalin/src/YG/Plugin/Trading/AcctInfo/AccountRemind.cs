/*
 * Carries one settlement entry's deal id, paid and received amounts and currencies, and derives a
 * slash-separated display form of its settle date.
 */
namespace Brivalin.YG.Plugin.Trading.AcctInfo
{
    public class AccountRemind
    {
        private string settleDate2;

        public string SettleDate { get; set; }
        public string DealId { get; set; }
        public decimal PaymentAmount { get; set; }
        public string PaymentCurrency { get; set; }
        public decimal ReceiveAmount { get; set; }
        public string ReceiveCurrency { get; set; }
        /// <summary>
        /// When SettleDate is null, the getter returns whatever was last set or computed. Otherwise
        /// each read recomputes the value from SettleDate, overwriting anything assigned through
        /// the setter.
        /// </summary>
        public string SettleDate2 { 
            get{ 
                if (SettleDate!=null)
                {
                    if (SettleDate.Length==8)
                    {
                        // The second insert uses index 7 because the first slash shifts later
                        // characters right by one, so "abcdefgh" becomes "abcd/ef/gh". Strings of
                        // any other length pass through unchanged.
                        settleDate2 = SettleDate.Insert(4,"/").Insert(7,"/");
                    }
                    else
                    {
                        settleDate2 = SettleDate;
                    }
                }
                return settleDate2 ; 
            } 
            set => settleDate2 = value; 
        }
    }
}
