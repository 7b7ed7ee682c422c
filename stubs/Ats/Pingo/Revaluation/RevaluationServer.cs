// Stand-in for the Ats revaluation XML server: revaluation run times, spot quotes of the pairs
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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

        /// <summary>Records a fixing-rate revaluation run now (the last run becomes the previous one); answers the run times.</summary>
        public static ATSFeedMessage ExecuteFixRateRevaluation(string[] args)
        {
            return PingoFeed.Run(() =>
            {
                var key = new Condition().AndCondition("Shortname", FixRate);
                var row = PingoFeed.Store.RowsOf("RevaluationParams", key).FirstOrDefault();
                var v = new Dictionary<string, object> { { "Shortname", FixRate }, { "Lastdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) },
                    { "Previousdate", row == null ? "" : PingoFeed.Text(row, "Lastdate") } };
                if (row == null) PingoFeed.Store.InsertRow("RevaluationParams", v); else PingoFeed.Store.UpdateRows("RevaluationParams", v, key);
                return PingoFeed.Rows("RevaluationParams", key);
            });
        }

        /// <summary>The quotes of every pair (PAIR, QUOTE_TYPE "S" spot / "F" fixing, SPOT_BID, SPOT_ASK ...).</summary>
        public static ATSFeedMessage LoadPairsQuotes2(string[] args)
        {
            return PingoFeed.Rows("PairsQuotes", null);
        }
    }
}
