/*
 * Base row for cash-flow tables, extended by CapFloorCashFlowPo and SwapCashFlowPo. It holds
 * currency, pricing date, pay date, discount and PV, all as strings, so nothing here checks
 * numbers or dates.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class BaseCashFlow
    {
        private string currency;

        private string priceDate;

        private string payDate;

        private string discount;

        private string pV;

        /// <summary>
        /// OptionType is an auto-property while the other members wrap private fields; callers see
        /// no difference, and both derived rows inherit every member.
        /// </summary>
        public string OptionType { get; set; }
        #region get & set

        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        public string PriceDate
        {
            get { return priceDate; }
            set { priceDate = value; }
        }

        public string PayDate
        {
            get { return payDate; }
            set { payDate = value; }
        }

        public string Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        public string PV
        {
            get { return pV; }
            set { pV = value; }
        }

        #endregion
    }
}
