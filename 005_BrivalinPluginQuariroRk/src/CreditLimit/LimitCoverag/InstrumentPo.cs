/*
 * A mutable data holder with ten string properties, each a plain get/set pair over its own backing
 * field, with no validation or conversion.
 */
namespace Brivalin.Plugin.Quariro.Rk.CreditLimit.LimitCoverag
{
    public class InstrumentPo
    {
        /// <summary>
        /// This backing field has no initializer, so ID reads as null until it is assigned; every
        /// other property reads as an empty string.
        /// </summary>
        private string id;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// The empty-string defaults apply only to properties that are never assigned, because the
        /// setters store whatever they are given, including null.
        /// </summary>
        private string _Instrument = "";
        public string Instrument
        {
            get { return _Instrument; }
            set { _Instrument = value; }
        }
        private string _TimeBand = "";
        public string TimeBand
        {
            get { return _TimeBand; }
            set { _TimeBand = value; }
        }
        private string _Currency = "";
        public string Currency
        {
            get { return _Currency; }
            set { _Currency = value; }
        }
        private string _UnTimeBand = "";
        public string UnTimeBand
        {
            get { return _UnTimeBand; }
            set { _UnTimeBand = value; }
        }
        private string _Pair = "";
        public string Pair
        {
            get { return _Pair; }
            set { _Pair = value; }
        }
        private string _RiskFactor = "";
        public string RiskFactor
        {
            get { return _RiskFactor; }
            set { _RiskFactor = value; }
        }
        /// <summary>
        /// Linear is stored as text like the other values, and nothing here parses it into another
        /// type.
        /// </summary>
        private string _Linear = "";
        public string Linear
        {
            get { return _Linear; }
            set { _Linear = value; }
        }
        private string _EndFactor = "";
        public string EndFactor
        {
            get { return _EndFactor; }
            set { _EndFactor = value; }
        }
        private string _IrfShortName = "";
        public string IrfShortName
        {
            get { return _IrfShortName; }
            set { _IrfShortName = value; }
        }
    }
}
