// Stand-in for the Ats server parts 006's deal import uses: option/structure batch inserts, the structured-contract service, the timed service call
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;
using Ats.Server;

namespace Ats.Pingo.DealManager.DealCapture
{
    public static partial class ImportHandlerService
    {
        /// <summary>Stores each option deal (table Fxoptionsdeals) with the next free FxoptionsdealsId; the stored deals come back.</summary>
        public static AtsMsg<List<T>> BatchInsert_Fxoption<T>(List<T> deals) where T : new() { return Numbered("Fxoptionsdeals", "FxoptionsdealsId", deals); }

        /// <summary>Stores each structure deal (table Structuredeals) with the next free StructuredealsId; the stored deals come back.</summary>
        public static AtsMsg<List<Ats.Model.DealCapture.StructuredealsSimple>> BatchInsert_Structure(List<Ats.Model.DealCapture.StructuredealsSimple> deals) { return Numbered("Structuredeals", "StructuredealsId", deals); }

        static AtsMsg<List<T>> Numbered<T>(string table, string key, List<T> deals) where T : new()
        {
            try
            {
                var s = Store.Instance;
                var p = Store.Prop(typeof(T), key);
                var done = new List<T>();
                foreach (var d in deals ?? new List<T>())
                {
                    decimal max = s.Select<T>(table, null).Select(x => Convert.ToDecimal(p.GetValue(x, null) ?? 0m)).DefaultIfEmpty(0m).Max();
                    p.SetValue(d, Store.ConvertTo(max + 1, p.PropertyType), null);
                    done.Add(s.Insert(table, d));
                }
                return new AtsMsg<List<T>>("0000", "OK", done);
            }
            catch (Exception ex) { return new AtsMsg<List<T>>("9999", ex.Message, null); }
        }
    }
}

namespace Ats.Foundation.Message
{
    public static partial class ServersHelper
    {
        /// <summary>The call with its wait flags and timeout (served at once in process).</summary>
        public static AtsMsg<T> GetResultMSG<T>(string url, string service, string method, bool flag, bool wait, int timeout, params string[] args)
        {
            return GetResultMSG<T>(url, service, method, flag, args);
        }
    }
}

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
