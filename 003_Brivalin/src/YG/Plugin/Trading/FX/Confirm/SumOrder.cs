/*
 * Holds the figures of a currency exchange summary: two currency and amount pairs, a netted
 * payment and a received amount, each with its currency. It only stores values and computes or
 * checks none of them.
 */
namespace Brivalin.YG.Plugin.Trading.FX.Confirm
{
    public class SumOrder
    {
        // 币种1
        public string Currency
        {
            get;
            set;
        }
        // 币种2
        public string Currency2
        {
            get;
            set;
        }
        // 金额1
        public decimal Amount
        {
            get;
            set;
        }
        // 金额2
        public decimal Amount2
        {
            get;
            set;
        }
        // 轧差金额
        public decimal PaymentAmount
        {
            // Nothing in the class derives this from Amount or Amount2.
            get;
            set;
        }
        // 轧差币种
        public string PaymentCurrency
        {
            get;
            set;
        }
        // 收取金额
        public decimal ReceiveAmount
        {
            // Nothing keeps this set together with ReceiveCurrency.
            get;
            set;
        }
        // 收取币种
        public string ReceiveCurrency
        {
            get;
            set;
        }
    }
}
