// Stand-in for the Ats revaluation XML server: revaluation run times, spot quotes of the pairs
using Ats.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo.Revaluation
{
    /// <summary>
    /// Run times are rows of table RevaluationParams (SHORTNAME, LASTDATE, PREVIOUSDATE); the fixing-rate
    /// revaluation is the row FIXRATE. Quotes are rows of table PairsQuotes.
    /// </summary>
    public static partial class RevaluationServer
    {
        public const string FixRate = "FIXRATE";

        /// <summary>The run times of revaluation args[0].</summary>
        public static ATSFeedMessage SelectRevaluationParams(string[] args)
        {
            string name = args != null && args.Length > 0 && !string.IsNullOrEmpty(args[0]) ? args[0] : FixRate;
            return PingoFeed.Rows("RevaluationParams", new Condition().AndCondition("Shortname", name));
        }

        /// <summary>The run times of the fixing-rate revaluation (the batch service FixRateRevaluation does the run and records them).</summary>
        public static ATSFeedMessage ExecuteFixRateRevaluation(string[] args)
        {
            return SelectRevaluationParams(new[] { FixRate });
        }

        /// <summary>The quotes of every pair (PAIR, QUOTE_TYPE "S" spot / "F" fixing, SPOT_BID, SPOT_ASK ...).</summary>
        public static ATSFeedMessage LoadPairsQuotes2(string[] args)
        {
            return PingoFeed.Rows("PairsQuotes", null);
        }
    }
}
