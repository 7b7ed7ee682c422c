/*
 * One row of a cap or floor cash-flow table. It extends the base row's currency, dates, discount
 * and PV with expiry, days, notional, strike, vols, reset rate, hedge, ratio, payments, intrinsic
 * PV and time PV. Every value is a string, so a row holds text rather than numbers. The property
 * names, together with the inherited PayDate, Discount and PV, match each entry of
 * CashFlowColumns.capFloorFields, and capColumns and FloorColumns both pair with that one field
 * list.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class CapFloorCashFlowPo : BaseCashFlow
    {
        private string expiry;

        private string days;

        private string notional;

        private string strike;

        private string vols;

        private string resetRate;

        private string hedge;

        private string ratio;

        private string payments;

        /// <summary>
        /// IntrinsicPV and TimePV are two separate strings shown beside the inherited total PV;
        /// nothing here relates them to it.
        /// </summary>
        private string intrinsicPV;

        private string timePV;



        #region set & get

        public string Expiry
        {
            get { return expiry; }
            set { expiry = value; }
        }




        public string Days
        {
            get { return days; }
            set { days = value; }
        }


        public string Notional
        {
            get { return notional; }
            set { notional = value; }
        }

        public string Strike
        {
            get { return strike; }
            set { strike = value; }
        }

        public string Vols
        {
            get { return vols; }
            set { vols = value; }
        }

        public string ResetRate
        {
            get { return resetRate; }
            set { resetRate = value; }
        }

        public string Hedge
        {
            get { return hedge; }
            set { hedge = value; }
        }

        public string Ratio
        {
            get { return ratio; }
            set { ratio = value; }
        }

        public string Payments
        {
            get { return payments; }
            set { payments = value; }
        }

        public string IntrinsicPV
        {
            get { return intrinsicPV; }
            set { intrinsicPV = value; }
        }


        public string TimePV
        {
            get { return timePV; }
            set { timePV = value; }
        }
        #endregion
    }
}
