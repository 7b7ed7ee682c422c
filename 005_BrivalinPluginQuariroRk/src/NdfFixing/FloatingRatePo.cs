/*
 * Holds one floating-rate record as eleven string properties, each a plain get/set over its own
 * private field, with no validation, conversion or defaults.
 */
namespace Brivalin.Plugin.Quariro.Rk.NdfFixing
{
    /// <summary>
    /// Every field starts as null until it is set, and the class only stores values, so dates and
    /// rate values stay exactly as the text they were given.
    /// </summary>
    public class FloatingRatePo
    {
        private string location;
        private string rateId;
        private string currency;
        /// <summary>
        /// Ccy is stored apart from Currency, so assigning one leaves the other unchanged.
        /// </summary>
        private string ccy;
        private string floatingRate;
        private string rateDate;
        /// <summary>
        /// The rate is kept as text, so an empty or malformed value is stored as is.
        /// </summary>
        private string rateValue;
        private string captureDate;
        private string user;
        /// <summary>
        /// Status is free text and no set of allowed values is enforced.
        /// </summary>
        private string status;
        private string validationDate;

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

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public string ValidationDate
        {
            get { return validationDate; }
            set { validationDate = value; }
        }
    }
}
