// Stand-in for Ats server parts the risk plug-in (005) uses: raw store rows for the XML servers, data-class members, shared XML servers
//
// Requests to the owners (p005), for the lead to fold in:
// - ats: ServersHelper.GetResultMSG<T>: a registered handler's body that is not a T goes through ServersHelper.ConvertBody<T> (below)
//   instead of the cast, so handlers on the store can answer the callers' own classes (IEventService.selectCashFlowEventBlotter).
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Message;
using Ats.Pingo;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class Store
    {
        /// <summary>Copies of the raw rows (normalised field name -> value) of a table that match the condition.</summary>
        public List<Dictionary<string, object>> RowsOf(string table, Condition condition)
        {
            lock (SyncRoot) return Matching(table, condition, null).Select(r => new Dictionary<string, object>(r)).ToList();
        }

        /// <summary>Adds a raw row (field names are normalised).</summary>
        public void InsertRow(string table, IDictionary<string, object> values)
        {
            lock (SyncRoot) Table(table).Add(values.ToDictionary(kv => Key(kv.Key), kv => kv.Value));
            OnChanged(table, "Insert");
        }

        /// <summary>Sets the given fields on every row matching the condition; returns how many rows changed.</summary>
        public int UpdateRows(string table, IDictionary<string, object> values, Condition condition)
        {
            int n;
            lock (SyncRoot)
            {
                var rows = Matching(table, condition, null);
                foreach (var r in rows) foreach (var kv in values) r[Key(kv.Key)] = kv.Value;
                n = rows.Count;
            }
            if (n > 0) OnChanged(table, "Update");
            return n;
        }
    }
}

namespace Ats.Foundation.Message
{
    public static partial class ServersHelper
    {
        /// <summary>
        /// A handler's body as T: itself when it is one; store rows (or a feed message) as T's items with their
        /// fields matched to properties ignoring case and underscores; anything else through JSON.
        /// </summary>
        public static T ConvertBody<T>(object body)
        {
            if (body == null || body is T) return (T)body;
            var rows = body as IEnumerable<Dictionary<string, object>>;
            var feed = body as ATSFeedMessage ?? (rows != null ? PingoFeed.Message("Row", rows) : null);
            if (feed == null) return MsgHelper.Deserialize<T>(MsgHelper.Serializer(body));
            Type t = typeof(T);
            bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
            var item = list ? t.GetGenericArguments()[0] : t;
            var m = typeof(ATSFeedMessage).GetMethod(list ? "ToObjects" : "ToObject", Type.EmptyTypes).MakeGenericMethod(item);
            object r = m.Invoke(feed, null);
            if (!list) return (T)r;
            var l = (System.Collections.IList)Activator.CreateInstance(t);
            foreach (var o in (System.Collections.IEnumerable)r) l.Add(o);
            return (T)l;
        }
    }
}

// ---------- data-class members 005's code and servers use ----------

namespace Ats.Model.DataManager.StaticData
{
    public partial class Servicebatch
    {
        public decimal Id { get; set; }
        public string Startmethod { get; set; }
        public string Info { get; set; }
        public string Parameter { get; set; }
    }

    public partial class Parameters
    {
        public decimal Id { get; set; }
        public string ParameterName { get; set; }
        public string Location { get; set; }
    }
}

namespace Ats.Model.RiskManager
{
    /// <summary>The VaR of a portfolio on a revaluation date.</summary>
    public partial class Varpos
    {
        public string Location { get; set; }
        public string Portfolio { get; set; }
        public string RevalDate { get; set; }
        public string VarSamplesize { get; set; }
        public string VarConfidencelevel { get; set; }
        public decimal? Var { get; set; }
        public decimal? Cvar { get; set; }
        public decimal? Plportccy { get; set; }
    }

    /// <summary>One historical observation's simulated P&amp;L behind a VaR report.</summary>
    public partial class VarposSource
    {
        public string VarposreportId { get; set; }
        public string Location { get; set; }
        public string Portfolio { get; set; }
        public decimal? ObsSequenceid { get; set; }
        public string ObsDate { get; set; }
        public decimal? Plportccy { get; set; }
    }

    /// <summary>The VaR of a date against the P&amp;L of the next business day (Bdate).</summary>
    public partial class VarposBacktestingView
    {
        public string Location { get; set; }
        public string Portfolio1 { get; set; }
        public string Portfolio2 { get; set; }
        public string VarSamplesize { get; set; }
        public string VarConfidencelevel { get; set; }
        public string RevalDate { get; set; }
        public string Bdate { get; set; }
        public decimal? Var { get; set; }
        public decimal? Plportccy { get; set; }
    }
}

namespace Ats.Model.DataManager.StaticData
{
    /// <summary>A folder (book) as the client caches it (table Folder).</summary>
    public partial class Folder
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string PortfoliosShortname { get; set; }
        public string Location { get; set; }
    }

    /// <summary>A folder of the dynamic folder cache (table DYAFFOLDER).</summary>
    public partial class Dyaffolder
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }

    /// <summary>A pair of the system pair configuration (table TBL_SYS_PRTCONFIG).</summary>
    public partial class TblSysPrtconfig
    {
        public string Shortname { get; set; }
        public string Leftcurrency { get; set; }
        public string Rightcurrency { get; set; }
        public string Location { get; set; }
    }
}

namespace Ats.Server
{
    /// <summary>The point keys' data access (the forecast screen only holds it).</summary>
    public partial class PointkeysDALServer : Ats.DAL.Interface.DX.IPointkeysDALServer { }
}

// ---------- XML servers 005 calls that other parts call too ----------

namespace Ats.Pingo.DataManager.StaticData.Customer
{
    public static partial class CustomerServer
    {
        /// <summary>Every counterparty (table Customer).</summary>
        public static ATSFeedMessage SelectCustomer() { return Select(); }

        /// <summary>The counterparties as the client caches them (the same rows).</summary>
        public static ATSFeedMessage Select_Cache() { return Select(); }
    }
}

namespace Ats.Pingo.Common
{
    public static partial class CommonServer
    {
        /// <summary>The local (reporting) currency: the value of the Parameters row LOCAL_CURRENCY (null without one).</summary>
        public static string GetLocalCurrency()
        {
            var p = PingoFeed.Store.RowsOf("Parameters", new Condition().AndCondition("ParameterName", "LOCAL_CURRENCY")).FirstOrDefault();
            return p != null ? PingoFeed.Text(p, "ParameterValue") : null;
        }
    }
}

namespace Ats.Pingo.Utilites.UserManagement
{
    public static partial class LocationServer
    {
        /// <summary>The locations whose short name is the first argument.</summary>
        public static ATSFeedMessage SelectByShortName(string[] args)
        {
            return PingoFeed.Rows("Location", new Condition().AndCondition("Shortname", args != null && args.Length > 0 ? args[0] : null));
        }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Folder
{
    public static partial class FolderServer
    {
        /// <summary>Every folder (table Folder).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Folder", null); }
    }
}
