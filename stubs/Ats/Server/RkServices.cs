// Stand-in for the Ats server's risk services: the event blotter web service, the batch jobs and the position pushes
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;
using Ats.Pingo;
using Condition = Ats.Foundation.Condition.Condition;
using ConditionOperator = Ats.Foundation.Condition.ConditionOperator;

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method the runtime calls when the assembly loads (C# 9 module initializer).</summary>
    internal sealed partial class ModuleInitializerAttribute : Attribute { }
}

namespace Ats.Server
{
    public static partial class RkServices
    {
        /// <summary>Runs when Ats loads: the batch services get their jobs, the web services are served, positions are pushed.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            RkBatchJobs.Register();
            Ats.Pingo.RiskManager.Position.PositionMonitorServer.Start();
            ServersHelper.Register("IEventService", "selectCashFlowEventBlotter", a => CashFlowEvents(MsgHelper.Deserialize<Dictionary<string, string>>(a[0])));
        }

        /// <summary>
        /// The cash-flow events (table CashFlowEvent: DEAL_ID, DEAL_DATE, FOLDER, EVENT_DATE, FIXING_DATE,
        /// FLOATINGRATE_NAME, CCY, LOCATION) filtered as the blotter asks: FOLDER (comma list),
        /// DEALDATESTART/DEALDATEEND, DEALIDSTART/DEALIDEND, FIXDATE (the fixing date).
        /// </summary>
        internal static List<Dictionary<string, object>> CashFlowEvents(Dictionary<string, string> q)
        {
            q = q ?? new Dictionary<string, string>();
            Func<string, string> arg = k => q.ContainsKey(k) && !string.IsNullOrEmpty(q[k]) ? q[k] : null;
            var c = new Condition();
            if (arg("FOLDER") != null) c.AndCondition("FOLDER", string.Join(",", arg("FOLDER").Split(',').Select(s => s.Trim())), ConditionOperator.In);
            if (arg("DEALDATESTART") != null) c.AndCondition("DEAL_DATE", arg("DEALDATESTART"), ConditionOperator.GreaterThanOrEqual);
            if (arg("DEALDATEEND") != null) c.AndCondition("DEAL_DATE", arg("DEALDATEEND"), ConditionOperator.LessOrEqual);
            if (arg("FIXDATE") != null) c.AndCondition("FIXING_DATE", arg("FIXDATE"));
            decimal from = arg("DEALIDSTART") != null ? decimal.Parse(arg("DEALIDSTART")) : decimal.MinValue;
            decimal to = arg("DEALIDEND") != null ? decimal.Parse(arg("DEALIDEND")) : decimal.MaxValue;
            return Store.Instance.RowsOf("CashFlowEvent", c).Where(r => PingoFeed.Number(r, "DEAL_ID") >= from && PingoFeed.Number(r, "DEAL_ID") <= to).ToList();
        }
    }
}
