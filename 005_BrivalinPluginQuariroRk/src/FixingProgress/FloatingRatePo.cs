/*
 * Holds one floating-rate record as string fields that callers fill and read through plain
 * properties, with no checks, parsing or derived values.
 */
namespace Brivalin.Plugin.Quariro.Rk.FixingProgress
{
    /// <summary>
    /// Every field starts null and no setter touches another field, so an object holds only what
    /// the caller set.
    /// </summary>
    public class FloatingRatePo
    {
        private string location;
        private string rateId;
        private string currency;
        /// <summary>
        /// Kept apart from currency; setting one leaves the other unchanged.
        /// </summary>
        private string ccy;
        private string floatingRate;
        /// <summary>
        /// Dates stay in whatever text format the caller supplies, so comparing them needs parsing
        /// first.
        /// </summary>
        private string rateDate;
        /// <summary>
        /// Also text: a value such as "3.25" must be converted before arithmetic.
        /// </summary>
        private string rateValue;
        private string captureDate;
        private string user;

        #region 增加验证状态Status
        /// <summary>
        /// Setting status does not set the validation date; callers write both.
        /// </summary>
        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion

        #region 增加验证时间ValidationDate
        private string validationDate;

        public string ValidationDate
        {
            get { return validationDate; }
            set { validationDate = value; }
        }
        #endregion

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string RateId
        {
            get { return rateId; }
            set { rateId = value; }
        }

        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        public string Ccy
        {
            get { return ccy; }
            set { ccy = value; }
        }

        public string FloatingRate
        {
            get { return floatingRate; }
            set { floatingRate = value; }
        }

        public string RateDate
        {
            get { return rateDate; }
            set { rateDate = value; }
        }

        public string RateValue
        {
            get { return rateValue; }
            set { rateValue = value; }
        }

        public string CaptureDate
        {
            get { return captureDate; }
            set { captureDate = value; }
        }

        public string User
        {
            get { return user; }
            set { user = value; }
        }
    }
}
