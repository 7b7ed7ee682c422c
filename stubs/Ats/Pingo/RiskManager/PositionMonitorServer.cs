// Stand-in for the Ats position monitor server: each change of the positions in the store pushed on ATS.<location>.RM.POSITION
using System.Collections.Generic;
using System.Linq;

namespace Ats.Pingo.RiskManager.Position
{
    /// <summary>
    /// Positions are rows of table PositionMonitorEntity (one per id, with their Location). A changed or
    /// added position is pushed with ACTION "U", a removed one with "D" (its id only).
    /// </summary>
    public static partial class PositionMonitorServer
    {
        const string Positions = "PositionMonitorEntity";

        /// <summary>Starts watching the positions (once).</summary>
        public static void Start()
        {
            PingoFeed.Watch(Positions, new[] { "id", "Location" }, (changed, removed) =>
            {
                foreach (var g in changed.Select(r => Mark(r, "U")).Concat(removed.Select(r => Mark(r, "D"))).GroupBy(r => PingoFeed.Text(r, "Location")))
                    PingoFeed.Publish("ATS." + g.Key + ".RM.POSITION", PingoFeed.Message(Positions, g));
            });
        }

        static Dictionary<string, object> Mark(Dictionary<string, object> row, string action)
        {
            row["action"] = action;
            return row;
        }
    }
}
