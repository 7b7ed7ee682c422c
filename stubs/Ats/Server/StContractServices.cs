// Stand-in for the Ats structured-contract service: contracts stored with the next free ContractId
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;

namespace Ats.Server
{
    using Ats.Pingo;
    using Newtonsoft.Json.Linq;

    /// <summary>The structured-contract service the risk-reversal import calls: insertBatch stores each contract (table StContract) with the next free ContractId and returns them.</summary>
    public static partial class StContractServices
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            ServersHelper.Register("IStContractService", "insertBatch", a =>
            {
                var contracts = JArray.Parse(a[0]);
                decimal next = PingoFeed.Store.RowsOf("StContract", null).Select(r => PingoFeed.Number(r, "ContractId")).DefaultIfEmpty(0m).Max() + 1;
                foreach (JObject c in contracts)
                {
                    c["ContractId"] = next++;
                    var row = new Dictionary<string, object>();
                    foreach (var p in c.Properties()) row[Store.Key(p.Name)] = p.Value is JValue ? ((JValue)p.Value).Value : p.Value.ToString();
                    PingoFeed.Store.InsertRow("StContract", row);
                }
                return contracts;
            });
        }
    }
}
