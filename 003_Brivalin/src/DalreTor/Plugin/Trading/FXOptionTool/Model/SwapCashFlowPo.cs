/*
 * One row of a swap cash-flow table. It adds received, paid and net payments to the base row, all
 * as strings, and with the inherited members its names match CashFlowColumns.swapFields.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class SwapCashFlowPo:BaseCashFlow
    {
        private string paymentsReceive;

        private string paymentsPay;

        private string netPayments;

        #region get & set

        public string PaymentsReceive
        {
            get { return paymentsReceive; }
            set { paymentsReceive = value; }
        }

        public string PaymentsPay
        {
            get { return paymentsPay; }
            set { paymentsPay = value; }
        }

        /// <summary>
        /// NetPayments is stored on its own and is not derived from the other two payments here.
        /// </summary>
        public string NetPayments
        {
            get { return netPayments; }
            set { netPayments = value; }
        }
        #endregion
    }
}
