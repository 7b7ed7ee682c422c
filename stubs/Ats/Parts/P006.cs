// Stand-in for the store work the utilities plug-in's (006) XML servers share: rows by key, request records stored, changed and removed
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Message;
using Ats.Server;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo
{
    public static partial class PingoFeed
    {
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

namespace Ats.Pingo.BaseServer
{
    /// <summary>A reply of the older XML servers: header Code and the Body node.</summary>
    public partial class XmlMessage
    {
        public string Code { get; set; }
        public string Comment { get; set; }
        public System.Xml.XmlNode Body { get; set; }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Folder
{
    public static partial class FolderServer
    {
        public static ATSFeedMessage SelectByShortName(string[] args) { return PingoFeed.RowsWhere("Folder", "Shortname", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>The folders of a location (all when empty).</summary>
        public static ATSFeedMessage SelectNoFilter(string location) { return PingoFeed.RowsWhere("Folder", "Location", location); }
    }
}
