// Stand-in for the Ats collateral (credit) limit monitor server: limits and their deals from the store, changes pushed on ATS.<location>.RM.COLLATERALLIMIT
using System.Linq;
using Ats.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit
{
    /// <summary>
    /// Limits are rows of table CollateralLimit (one per ID and CounterParty, with their Location);
    /// the deals using them rows of CollateralLimitDetail (LimitId = the limit's ID, CounterParty, User).
    /// Every record carries ACTION: "I" on a full load, "U" for a changed limit pushed, "D" for a removed one.
    /// Credit-control limits are a user's (field USER1, with USERMODE; no counterparty): their pushes go
    /// apart from the counterparty limits' (the credit-limit monitor skips messages carrying USER1, the
    /// credit-control monitor reads only those).
    /// </summary>
    public static partial class CollateralLimitMonitorServer
    {
        const string Limits = "CollateralLimit", Details = "CollateralLimitDetail";

        static CollateralLimitMonitorServer()
        {
            PingoFeed.Watch(Limits, new[] { "ID", "CounterParty", "Location", "User1" }, (changed, removed) =>
            {
                foreach (var g in changed.Select(r => Mark(r, "U")).Concat(removed.Select(r => Mark(r, "D"))).GroupBy(r => new { Location = PingoFeed.Text(r, "Location"), User = PingoFeed.Text(r, "User1") != "" }))
                    PingoFeed.Publish("ATS." + g.Key.Location + ".RM.COLLATERALLIMIT", PingoFeed.Message(Limits, g));
            });
        }

        static System.Collections.Generic.Dictionary<string, object> Mark(System.Collections.Generic.Dictionary<string, object> row, string action)
        {
            row["action"] = action;
            if (PingoFeed.Text(row, "User1") == "") row.Remove("user1");
            return row;
        }

        /// <summary>Every limit, marked ACTION "I".</summary>
        public static ATSFeedMessage GetCollateralLimit()
        {
            return PingoFeed.Run(() => PingoFeed.Message(Limits, PingoFeed.Store.RowsOf(Limits, null).Select(r => Mark(r, "I"))));
        }

        /// <summary>The deals of limit args[0].</summary>
        public static ATSFeedMessage GetCollateralLimitDetail(string[] args)
        {
            return PingoFeed.Rows(Details, new Condition().AndCondition("LimitId", Arg(args, 0)));
        }

        /// <summary>The deals of limit args[0] with counterparty args[1].</summary>
        public static ATSFeedMessage GetCollateralLimitDetailByIdAndCpty(string[] args)
        {
            return PingoFeed.Rows(Details, new Condition().AndCondition("LimitId", Arg(args, 0)).AndCondition("CounterParty", Arg(args, 1)));
        }

        /// <summary>The deals of limit args[0] entered by user args[1].</summary>
        public static ATSFeedMessage GetCollateralLimitDetailByIdAndCpty1(string[] args)
        {
            return PingoFeed.Rows(Details, new Condition().AndCondition("LimitId", Arg(args, 0)).AndCondition("User", Arg(args, 1)));
        }

        static string Arg(string[] args, int i) { return args != null && args.Length > i ? args[i] : null; }
    }
}
