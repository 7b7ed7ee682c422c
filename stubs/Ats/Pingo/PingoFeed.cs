// Stand-in for the common part of the Ats legacy XML servers: store rows answered as feed messages, changes pushed on the bus
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ats.Message;
using Ats.Server;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo
{
    /// <summary>
    /// A feed component per store row: field names are the row's field names in upper case, values
    /// invariant text (dates yyyy-MM-dd HH:mm:ss). Header Code "0000" on success, "9999" and the
    /// error text in Message and Exception on failure.
    /// </summary>
    public static partial class PingoFeed
    {
        public static Store Store { get { return Store.Instance; } }

        /// <summary>The rows of a table matching the condition (null: all).</summary>
        public static ATSFeedMessage Rows(string table, Condition condition)
        {
            return Run(() => Message(table, Store.RowsOf(table, condition)));
        }

        /// <summary>A success message with one component per row.</summary>
        public static ATSFeedMessage Message(string component, IEnumerable<IDictionary<string, object>> rows)
        {
            var m = new ATSFeedMessage("0000", "OK");
            foreach (var r in rows) m.AddComponent(Component(component, r));
            return m;
        }

        public static MessageComponent Component(string name, IDictionary<string, object> row)
        {
            var c = new MessageComponent(name);
            foreach (var kv in row) c.Fields.Add(new Field(kv.Key.ToUpperInvariant(), Text(kv.Value)));
            return c;
        }

        /// <summary>Runs a request; an exception becomes a failure message.</summary>
        public static ATSFeedMessage Run(Func<ATSFeedMessage> work)
        {
            try { return work(); }
            catch (Exception ex) { return Fail(ex.Message); }
        }

        public static ATSFeedMessage Fail(string message)
        {
            var m = new ATSFeedMessage("9999", message);
            m.SetHeaderField("Exception", message);
            return m;
        }

        /// <summary>The field values of every component of a request's XML (a Body of records, or a bare record).</summary>
        public static List<Dictionary<string, object>> Records(string xml)
        {
            var m = new ATSFeedMessage();
            m.FromXml(xml == null ? null : System.Text.RegularExpressions.Regex.Replace(xml, @"^\s*<\?xml[^>]*\?>", ""));
            // a field a record names twice keeps its last value
            return m.Components.Select(c => c.Fields.GroupBy(f => Store.Key(f.GetFieldName())).ToDictionary(g => g.Key, g => (object)g.Last().GetFieldValue())).ToList();
        }

        public static string Text(object v)
        {
            if (v == null) return "";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static string Text(IDictionary<string, object> row, string field)
        {
            object v;
            return row.TryGetValue(Store.Key(field), out v) ? Text(v) : "";
        }

        public static decimal Number(IDictionary<string, object> row, string field)
        {
            decimal d;
            return decimal.TryParse(Text(row, field), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        // ---------- pushes ----------

        static readonly Dictionary<string, Dictionary<string, string>> snapshots = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Calls push(changedOrAdded, removed) after rows of the table change, comparing with the rows
        /// as they were (rows keyed by the given fields).
        /// </summary>
        public static void Watch(string table, string[] keys, Action<List<Dictionary<string, object>>, List<Dictionary<string, object>>> push)
        {
            Func<Dictionary<string, object>, string> key = r => string.Join("|", keys.Select(k => Text(r, k)));
            Func<Dictionary<string, object>, string> sig = r => string.Join("|", r.OrderBy(kv => kv.Key).Select(kv => kv.Key + "=" + Text(kv.Value)));
            lock (snapshots)
            {
                if (snapshots.ContainsKey(Store.Key(table))) return;
                snapshots[Store.Key(table)] = Store.RowsOf(table, null).GroupBy(key).ToDictionary(g => g.Key, g => sig(g.First()));
            }
            Store.Changed += (t, what) =>
            {
                if (Store.Key(t) != Store.Key(table)) return;
                var now = Store.RowsOf(table, null);
                var changed = new List<Dictionary<string, object>>();
                var removed = new List<Dictionary<string, object>>();
                lock (snapshots)
                {
                    var old = snapshots[Store.Key(table)];
                    var cur = now.GroupBy(key).ToDictionary(g => g.Key, g => g.First());
                    foreach (var kv in cur)
                    {
                        string s;
                        if (!old.TryGetValue(kv.Key, out s) || s != sig(kv.Value)) changed.Add(kv.Value);
                    }
                    foreach (var k in old.Keys.Where(k => !cur.ContainsKey(k)))
                    {
                        var parts = k.Split('|');
                        removed.Add(keys.Select((f, i) => new { f, v = (object)parts[i] }).ToDictionary(x => Store.Key(x.f), x => x.v));
                    }
                    snapshots[Store.Key(table)] = cur.ToDictionary(kv => kv.Key, kv => sig(kv.Value));
                }
                if (changed.Count > 0 || removed.Count > 0) push(changed, removed);
            };
        }

        /// <summary>Publishes a feed message as a server push (header Source "MQ", Action when given; its XML as field 3).</summary>
        public static void Publish(string topic, ATSFeedMessage msg, string action = null)
        {
            msg.SetHeaderField("Source", "MQ");
            if (action != null) msg.SetHeaderField("Action", action);
            com.adaptiveMQ2.LocalBus.Publish(topic, msg.ToXML());
        }

        /// <summary>A condition on field = value for each pair given whose value is not empty.</summary>
        public static Condition Where(params string[] fieldValues)
        {
            var c = new Condition();
            for (int i = 0; i + 1 < fieldValues.Length; i += 2)
                if (!string.IsNullOrEmpty(fieldValues[i + 1])) c.AndCondition(fieldValues[i], fieldValues[i + 1]);
            return c;
        }

        /// <summary>The rows of the table with field = value for each pair whose value is not empty.</summary>
        public static ATSFeedMessage RowsWhere(string table, params string[] fieldValues)
        {
            return Rows(table, Where(fieldValues));
        }

        /// <summary>Argument i of a request, or null.</summary>
        public static string Arg(string[] args, int i) { return args != null && args.Length > i ? args[i] : null; }

        /// <summary>Adds each record of the XML to the table (with the extra field values given); fails when a row with the same key fields exists.</summary>
        public static ATSFeedMessage InsertRecords(string table, string xml, string[] keys, params string[] extra)
        {
            return Run(() =>
            {
                var records = Records(xml);
                foreach (var r in records)
                {
                    for (int i = 0; i + 1 < extra.Length; i += 2) if (!string.IsNullOrEmpty(extra[i + 1])) r[Store.Key(extra[i])] = extra[i + 1];
                    if (keys != null && keys.Length > 0 && Store.RowsOf(table, KeyOf(r, keys)).Count > 0)
                        return Fail(table + " " + string.Join("/", keys.Select(k => Text(r, k))) + " exists");
                    Store.InsertRow(table, r);
                }
                return Message(table, records);
            });
        }

        /// <summary>Sets the fields of each record on the row with the same key fields; fails when there is none.</summary>
        public static ATSFeedMessage UpdateRecords(string table, string xml, string[] keys, params string[] extra)
        {
            return Run(() =>
            {
                var records = Records(xml);
                foreach (var r in records)
                {
                    for (int i = 0; i + 1 < extra.Length; i += 2) if (!string.IsNullOrEmpty(extra[i + 1])) r[Store.Key(extra[i])] = extra[i + 1];
                    if (Store.UpdateRows(table, r, KeyOf(r, keys)) == 0)
                        return Fail("No " + table + " " + string.Join("/", keys.Select(k => Text(r, k))));
                }
                return Message(table, records);
            });
        }

        /// <summary>Removes the rows with the key fields of each record of the XML.</summary>
        public static ATSFeedMessage DeleteRecords(string table, string xml, string[] keys, params string[] extra)
        {
            return Run(() =>
            {
                var records = Records(xml);
                foreach (var r in records)
                {
                    for (int i = 0; i + 1 < extra.Length; i += 2) if (!string.IsNullOrEmpty(extra[i + 1])) r[Store.Key(extra[i])] = extra[i + 1];
                    Store.Delete(table, KeyOf(r, keys), null);
                }
                return Message(table, records);
            });
        }

        /// <summary>Removes the rows with field = value for each pair whose value is not empty (at least one).</summary>
        public static ATSFeedMessage DeleteWhere(string table, params string[] fieldValues)
        {
            return Run(() =>
            {
                var c = Where(fieldValues);
                if (c.ConditionInfos.Count == 0) return Fail("No key given");
                Store.Delete(table, c, null);
                return new ATSFeedMessage("0000", "OK");
            });
        }

        static Condition KeyOf(Dictionary<string, object> r, string[] keys)
        {
            var c = new Condition();
            foreach (var k in keys) c.AndCondition(k, Text(r, k));
            return c;
        }
    }
}
