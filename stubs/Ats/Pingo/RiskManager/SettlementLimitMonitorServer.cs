// Stand-in for the Ats settlement limit monitor server: limits, their use per settlement date and the deals behind it, from the store
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ats.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo.RiskManager.LimitMonitor.SettlementLimit
{
    /// <summary>
    /// Limits are rows of table SettlementLimit (Id, CustomerShortnameCoverage, Allocatedamount, Location ...);
    /// the deals settling against them rows of SettlementLimitDetail (LimitId, CustomerShortname,
    /// MaturityDate, ImpactAmount ...). A limit's use on a date is the sum of the ImpactAmount of its
    /// deals maturing that day. Changed limits are pushed on ATS.&lt;location&gt;.SETTLEMENTLIMIT.CHANGED
    /// (header Action "UPDATE", or "DELETE" for removed ones).
    /// </summary>
    public static partial class SettlementLimitMonitorServer
    {
        const string Limits = "SettlementLimit", Details = "SettlementLimitDetail", Record = "SETTLEMENTLIMIT";

        static SettlementLimitMonitorServer()
        {
            PingoFeed.Watch(Limits, new[] { "Id", "CustomerShortnameCoverage", "Location" }, (changed, removed) =>
            {
                foreach (var g in changed.GroupBy(r => PingoFeed.Text(r, "Location")))
                    PingoFeed.Publish("ATS." + g.Key + ".SETTLEMENTLIMIT.CHANGED", PingoFeed.Message(Record, g), "UPDATE");
                foreach (var g in removed.GroupBy(r => PingoFeed.Text(r, "Location")))
                    PingoFeed.Publish("ATS." + g.Key + ".SETTLEMENTLIMIT.CHANGED", PingoFeed.Message(Record, g), "DELETE");
            });
        }

        /// <summary>Every settlement limit.</summary>
        public static ATSFeedMessage GetAllSettlementLimit(string[] args)
        {
            return PingoFeed.Rows(Limits, null);
        }

        /// <summary>The use of limit args[0] of counterparty args[1], one record per settlement date (RiskDate).</summary>
        public static ATSFeedMessage GetSettlementLimitUesdByIdAndCpty(string[] args)
        {
            return PingoFeed.Run(() =>
            {
                string id = args[0], cpty = args[1];
                var limit = PingoFeed.Store.RowsOf(Limits, new Condition().AndCondition("Id", id).AndCondition("CustomerShortnameCoverage", cpty)).FirstOrDefault();
                if (limit == null) return PingoFeed.Fail("No settlement limit " + id + " for " + cpty);
                decimal allocated = PingoFeed.Number(limit, "Allocatedamount");
                var deals = PingoFeed.Store.RowsOf(Details, new Condition().AndCondition("LimitId", id).AndCondition("CustomerShortname", cpty));
                var days = deals.GroupBy(d => PingoFeed.Text(d, "MaturityDate")).OrderBy(g => g.Key).Select(g =>
                {
                    decimal used = g.Sum(d => PingoFeed.Number(d, "ImpactAmount"));
                    var r = new Dictionary<string, object>(limit);
                    r["riskdate"] = g.Key;
                    r["usedamount"] = used;
                    r["remainingmargin"] = allocated - used;
                    r["usedlimit"] = allocated == 0 ? "0" : (used * 100 / allocated).ToString("0.##", CultureInfo.InvariantCulture);
                    return r;
                });
                return PingoFeed.Message(Record, days);
            });
        }

        /// <summary>The deals of limit id of counterparty cpty settling on date.</summary>
        public static ATSFeedMessage GetSettlementLimitDetailByIdAndCpty(string id, string date, string cpty)
        {
            return PingoFeed.Rows(Details, new Condition().AndCondition("LimitId", id).AndCondition("MaturityDate", date).AndCondition("CustomerShortname", cpty));
        }
    }
}
