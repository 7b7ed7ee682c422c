/*
 * Holds one settlement reminder: the deal id, the payment and receive amounts with their
 * currencies, and the settle date, which it also exposes in a slash-separated form for display.
 */
namespace Brivalin.YG.Plugin.Trading.AccountSystem.AcctInfo
{
    public class AccountRemind
    {
        string settleDate2;
        public string SettleDate { get; set; }
        public string DealId { get; set; }
        public decimal PaymentAmount { get; set; }
        public string PaymentCurrency { get; set; }
        public decimal ReceiveAmount { get; set; }
        public string ReceiveCurrency { get; set; }

        public string SettleDate2
        {
            get
            {
                if (SettleDate != null)
                    if (SettleDate.Length == 8)
                    {
                        // An eight-character date gets slashes after its fourth and sixth
                        // characters, for example "12345678" becomes "1234/5678" and then
                        // "1234/56/78", since the second Insert index counts the slash already
                        // added.
                        settleDate2 = SettleDate.Insert(4, "/").Insert(7, "/");
                    }
                    else
                    {
                        settleDate2 = SettleDate;
                    }
                // When SettleDate is null, the value last assigned through the setter or computed
                // before is returned unchanged.
                return settleDate2;
            }
            set { settleDate2 = value; }
        }
    }
}
