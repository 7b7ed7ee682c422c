// Stand-in for the Ats manual batch service: runs a named service's job on the store, tracking it in its Servicebatch row and pushing its flow log
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Ats.DAL.Interface.Admin;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Model.Admin;
using Ats.Pingo;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>ReqServiceBatch starts the request's service with its PARAMETER (Code "0000" when it was started).</summary>
    public partial class ManualServiceBatchDALServer : IManualServiceBatchDALServer
    {
        public AtsMsg<ManualServiceBatchRequest> ReqServiceBatch(ManualServiceBatchRequest request)
        {
            string error = request == null || string.IsNullOrEmpty(request.SERVICENAME) ? "No service name" : ServiceBatchRunner.Start(request.SERVICENAME, request.PARAMETER, null);
            return error == null
                ? new AtsMsg<ManualServiceBatchRequest>("0000", "Started", request)
                : new AtsMsg<ManualServiceBatchRequest>("9999", error, request);
        }
    }

    /// <summary>
    /// A manual batch is a row of table Servicebatch (Servicename, Processname "MANUAL_BATCH", Location,
    /// Controlstatus, Parameter, Info, Updatedate). While the service's job runs its rows are "R", then "E"
    /// with the job's result in Info. Each step is pushed on MANUALBATCH.&lt;service&gt; as a ServiceFlowLog
    /// record (SERVICENAME, LOGTYPE "S" started / "F" finished / "E" failed, LOGTIME, MESSAGE).
    /// </summary>
    public static partial class ServiceBatchRunner
    {
        public const string Table = "Servicebatch", Process = "MANUAL_BATCH";

        /// <summary>Jobs by service name: (parameter, location) -> result text.</summary>
        public static readonly Dictionary<string, Func<string, string, string>> Jobs = new Dictionary<string, Func<string, string, string>>(StringComparer.OrdinalIgnoreCase);

        static readonly object sync = new object();

        /// <summary>Starts a service's job on a background thread; returns null, or why it cannot start.</summary>
        public static string Start(string service, string parameter, string location)
        {
            Func<string, string, string> job;
            if (!Jobs.TryGetValue(service, out job)) return "No batch service " + service;
            var key = new Condition().AndCondition("Servicename", service).AndCondition("Processname", Process);
            if (!string.IsNullOrEmpty(location)) key.AndCondition("Location", location);
            lock (sync)
            {
                var rows = Store.Instance.RowsOf(Table, key);
                if (rows.Any(r => PingoFeed.Text(r, "Controlstatus") == "R")) return "Batch " + service + " is running";
                if (rows.Count == 0)
                    Store.Instance.InsertRow(Table, new Dictionary<string, object> { { "Servicename", service }, { "Processname", Process }, { "Location", location ?? "" }, { "Startmethod", "M" } });
                Set(key, "R", parameter, "");
            }
            Log(service, "S", "Started " + parameter);
            new Thread(() =>
            {
                string info, type = "F";
                try { info = job(parameter, location) ?? "Done"; }
                catch (Exception ex) { info = ex.Message; type = "E"; }
                Set(key, "E", null, info);
                Log(service, type, info);
            }) { IsBackground = true, Name = "Batch " + service }.Start();
            return null;
        }

        static void Set(Condition key, string status, string parameter, string info)
        {
            var v = new Dictionary<string, object> { { "Controlstatus", status }, { "Info", info }, { "Updatedate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) } };
            if (parameter != null) v["Parameter"] = parameter;
            Store.Instance.UpdateRows(Table, v, key);
        }

        static void Log(string service, string type, string message)
        {
            var m = PingoFeed.Message("ServiceFlowLog", new[] { new Dictionary<string, object> {
                { "servicename", service }, { "logtype", type }, { "logtime", DateTime.Now }, { "message", message } } });
            PingoFeed.Publish("MANUALBATCH." + service, m);
        }
    }
}
