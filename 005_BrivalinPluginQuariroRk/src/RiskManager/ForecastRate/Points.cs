/*
 * Holds one quote record, a nullable bid and ask keyed by pair and maturity short name, as a
 * serializable bag of get/set properties with no validation.
 */
using System;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    /// <summary>
    /// Marking the class serializable lets the runtime serializer persist its private backing
    /// fields.
    /// </summary>
    [Serializable]
    public class Points
    {
        private string _pair = null;
        private string _maturityShortname = null;
        /// <summary>
        /// Starts as "B" rather than null, so a new instance already carries this value.
        /// </summary>
        private string _replicatedupdate = "B";
        /// <summary>
        /// Bid and Ask stay null until assigned, so either side can be absent independently.
        /// </summary>
        private decimal? _bid = null;
        private decimal? _ask = null;
        /// <summary>
        /// Defaults to an empty string, unlike Pair and MaturityShortname, which start null.
        /// </summary>
        private string _location = "";

        public string Pair
        {
            get { return _pair; }
            set { _pair = value; }
        }

        public string MaturityShortname
        {
            get { return _maturityShortname; }
            set { _maturityShortname = value; }
        }

        public string Replicatedupdate
        {
            get { return _replicatedupdate; }
            set { _replicatedupdate = value; }
        }
        public decimal? Bid
        {
            get { return _bid; }
            set { _bid = value; }
        }
        public decimal? Ask
        {
            get { return _ask; }
            set { _ask = value; }
        }
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }
    }
}
