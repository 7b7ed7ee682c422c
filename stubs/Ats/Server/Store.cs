// Stand-in for the Ats server's database: one in-process, in-memory store of rows keyed by table
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils.Condition;

namespace Ats.Server
{
    /// <summary>
    /// Rows are kept per table (name matched ignoring case and underscores: YmClient = YM_CLIENT) as
    /// dictionaries from normalised field name to value; Select materialises copies of the asked type.
    /// The starting rows come from rows.xml beside Ats.dll, loaded on first use. All members are thread-safe.
    /// </summary>
    public partial class Store
    {
        static readonly object instanceLock = new object();
        static Store instance;
        readonly Dictionary<string, List<Dictionary<string, object>>> tables = new Dictionary<string, List<Dictionary<string, object>>>();

        /// <summary>The one store; loads rows.xml on first use.</summary>
        public static Store Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null) { instance = new Store(); instance.Reset(); }
                    return instance;
                }
            }
        }

        /// <summary>The lock every store operation takes; custom servers may hold it across several calls.</summary>
        public object SyncRoot { get { return tables; } }

        /// <summary>Raised after rows of a table change: (table name as given, "Insert"/"Update"/"Delete").</summary>
        public event Action<string, string> Changed;

        /// <summary>Path of the starting rows: rows.xml beside Ats.dll.</summary>
        public static string DataFile
        {
            get
            {
                var asm = typeof(Store).Assembly;
                string dir = null;
                try { dir = Path.GetDirectoryName(new Uri(asm.CodeBase).LocalPath); } catch { }
                if (dir == null || !File.Exists(Path.Combine(dir, "rows.xml"))) dir = Path.GetDirectoryName(asm.Location);
                return Path.Combine(dir, "rows.xml");
            }
        }

        /// <summary>Drops every row and loads the starting rows again.</summary>
        public void Reset()
        {
            lock (SyncRoot)
            {
                tables.Clear();
                if (File.Exists(DataFile)) Load(DataFile);
            }
        }

        /// <summary>Adds the rows of an XML file: each element under the root is a row, element name = table, attributes = values.</summary>
        public void Load(string path)
        {
            var doc = XDocument.Load(path);
            lock (SyncRoot)
            {
                foreach (var e in doc.Root.Elements())
                {
                    var row = new Dictionary<string, object>();
                    foreach (var a in e.Attributes()) row[Key(a.Name.LocalName)] = a.Value;
                    Table(e.Name.LocalName).Add(row);
                }
            }
        }

        /// <summary>Normalised name: lower case without underscores.</summary>
        public static string Key(string name)
        {
            return (name ?? "").Replace("_", "").ToLowerInvariant();
        }

        /// <summary>The table a condition names, else the type's name.</summary>
        public static string TableOf(Type type, Condition condition)
        {
            return condition != null && !string.IsNullOrEmpty(condition.TableName) ? condition.TableName : type.Name;
        }

        List<Dictionary<string, object>> Table(string name)
        {
            List<Dictionary<string, object>> t;
            if (!tables.TryGetValue(Key(name), out t)) tables[Key(name)] = t = new List<Dictionary<string, object>>();
            return t;
        }

        /// <summary>Whether the table has any row.</summary>
        public bool HasRows(string table)
        {
            lock (SyncRoot) { List<Dictionary<string, object>> t; return tables.TryGetValue(Key(table), out t) && t.Count > 0; }
        }

        // ---------- queries ----------

        /// <summary>Copies of the rows matching the condition (no condition: all), ordered by its OrderInfos.</summary>
        public List<T> Select<T>(string table, Condition condition) where T : new()
        {
            lock (SyncRoot) return Ordered(Matching(table, condition, typeof(T)), condition, typeof(T)).Select(r => Materialize<T>(r)).ToList();
        }

        /// <summary>Select on the condition's table (or T's name).</summary>
        public List<T> Select<T>(Condition condition) where T : new()
        {
            return Select<T>(TableOf(typeof(T), condition), condition);
        }

        /// <summary>One page (1-based PageIndex, PageSize rows; PageSize 0: all) of the matching rows.</summary>
        public List<T> SelectPage<T>(string table, Condition condition) where T : new()
        {
            var all = Select<T>(table, condition);
            if (condition == null || condition.PageSize <= 0) return all;
            int index = Math.Max(condition.PageIndex, 1);
            return all.Skip((index - 1) * condition.PageSize).Take(condition.PageSize).ToList();
        }

        /// <summary>Number of rows matching; type gives the field types (may be null).</summary>
        public int Count(string table, Condition condition, Type type)
        {
            lock (SyncRoot) return Matching(table, condition, type).Count;
        }

        // ---------- changes ----------

        /// <summary>Adds a copy of po; an integer Id that is 0/null gets the next free number. Returns a copy of the stored row.</summary>
        public T Insert<T>(string table, T po) where T : new()
        {
            Dictionary<string, object> row;
            lock (SyncRoot)
            {
                row = ToRow(po, false);
                var id = typeof(T).GetProperty("Id");
                if (id != null && IsInteger(id.PropertyType) && IsEmptyId(row.ContainsKey("id") ? row["id"] : null))
                {
                    long max = 0;
                    foreach (var r in Table(table))
                    {
                        object v;
                        if (r.TryGetValue("id", out v) && v != null) { try { max = Math.Max(max, Convert.ToInt64(v, CultureInfo.InvariantCulture)); } catch { } }
                    }
                    row["id"] = ConvertTo(max + 1, id.PropertyType);
                }
                Table(table).Add(row);
            }
            OnChanged(table, "Insert");
            return Materialize<T>(row);
        }

        /// <summary>
        /// Copies po's non-null values onto every row matching the condition (a condition without fields
        /// matches the row with po's key: Id, &lt;Type&gt;Id). A key property left at its default is not copied.
        /// Returns the number of rows changed.
        /// </summary>
        public int Update<T>(string table, T po, Condition condition)
        {
            int n;
            lock (SyncRoot)
            {
                var key = HasFields(condition) ? condition : KeyCondition(po);
                var rows = key == null ? new List<Dictionary<string, object>>() : Matching(table, key, typeof(T));
                var values = ToRow(po, true);
                foreach (var r in rows) foreach (var kv in values) r[kv.Key] = kv.Value;
                n = rows.Count;
            }
            if (n > 0) OnChanged(table, "Update");
            return n;
        }

        /// <summary>Removes the rows matching the condition (no fields: all rows of the table); returns how many.</summary>
        public int Delete(string table, Condition condition, Type type)
        {
            int n;
            lock (SyncRoot)
            {
                var rows = Matching(table, condition, type);
                var t = Table(table);
                t.RemoveAll(r => rows.Contains(r));
                n = rows.Count;
            }
            if (n > 0) OnChanged(table, "Delete");
            return n;
        }

        /// <summary>Replaces the rows matching the condition by copies of list; returns copies of the new rows.</summary>
        public List<T> UpdateBatch<T>(string table, List<T> list, Condition condition) where T : new()
        {
            lock (SyncRoot)
            {
                var rows = Matching(table, condition, typeof(T));
                Table(table).RemoveAll(r => rows.Contains(r));
                return (list ?? new List<T>()).Select(p => Insert(table, p)).ToList();
            }
        }

        /// <summary>Removes the rows equal to one of the given objects (all their non-null properties equal); returns how many.</summary>
        public int DeleteBatch<T>(string table, List<T> list)
        {
            int n = 0;
            lock (SyncRoot)
            {
                var t = Table(table);
                foreach (var po in list ?? new List<T>())
                {
                    var c = new Condition();
                    foreach (var kv in ToRow(po, true))
                        if (!IsDefaultValue(kv.Value)) c.AndCondition(kv.Key, kv.Value);
                    if (!HasFields(c)) continue;
                    var rows = Matching(table, c, typeof(T));
                    n += t.RemoveAll(r => rows.Contains(r));
                }
            }
            if (n > 0) OnChanged(table, "Delete");
            return n;
        }

        void OnChanged(string table, string what)
        {
            var h = Changed;
            if (h != null) h(table, what);
        }

        // ---------- rows and objects ----------

        static readonly Dictionary<Type, PropertyInfo[]> propCache = new Dictionary<Type, PropertyInfo[]>();

        /// <summary>The public instance properties (no indexers) of a type.</summary>
        public static PropertyInfo[] Props(Type type)
        {
            lock (propCache)
            {
                PropertyInfo[] p;
                if (!propCache.TryGetValue(type, out p))
                    propCache[type] = p = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(x => x.GetIndexParameters().Length == 0).ToArray();
                return p;
            }
        }

        /// <summary>The property of type matching a field name ignoring case and underscores, or null.</summary>
        public static PropertyInfo Prop(Type type, string field)
        {
            if (type == null) return null;
            string k = Key(field);
            return Props(type).FirstOrDefault(p => Key(p.Name) == k);
        }

        static Dictionary<string, object> ToRow(object po, bool skipNullAndEmptyKey)
        {
            var row = new Dictionary<string, object>();
            if (po == null) return row;
            foreach (var p in Props(po.GetType()))
            {
                if (!p.CanRead) continue;
                object v = p.GetValue(po, null);
                if (skipNullAndEmptyKey && (v == null || (IsKeyName(po.GetType(), p.Name) && IsEmptyId(v)))) continue;
                row[Key(p.Name)] = v;
            }
            return row;
        }

        static T Materialize<T>(Dictionary<string, object> row) where T : new()
        {
            var o = new T();
            foreach (var p in Props(typeof(T)))
            {
                object v;
                if (!p.CanWrite || !row.TryGetValue(Key(p.Name), out v)) continue;
                try
                {
                    object c = ConvertTo(v, p.PropertyType);
                    if (c != null || !p.PropertyType.IsValueType || Nullable.GetUnderlyingType(p.PropertyType) != null) p.SetValue(o, c, null);
                }
                catch { }
            }
            return o;
        }

        /// <summary>A copy of an object with the same public property values.</summary>
        public static T Copy<T>(T po) where T : new()
        {
            return po == null ? po : Materialize<T>(ToRow(po, false));
        }

        static bool IsKeyName(Type t, string name)
        {
            return name == "Id" || name == t.Name + "Id";
        }

        // a value-type default (0, false, MinValue) stands for a value the stored row may simply not have
        static bool IsDefaultValue(object v)
        {
            return v != null && v.GetType().IsValueType && v.Equals(Activator.CreateInstance(v.GetType()));
        }

        static bool IsInteger(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(short);
        }

        static bool IsEmptyId(object v)
        {
            if (v == null || (v is string && (string)v == "")) return true;
            try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture) == 0; } catch { return false; }
        }

        static Condition KeyCondition(object po)
        {
            var t = po.GetType();
            var key = Props(t).FirstOrDefault(p => IsKeyName(t, p.Name));
            return key == null ? null : new Condition().AndCondition(key.Name, key.GetValue(po, null));
        }

        static bool HasFields(Condition c)
        {
            return c != null && c.ConditionInfos.Any(i => i != null && !string.IsNullOrEmpty(i.FieldName));
        }

        // ---------- matching ----------

        List<Dictionary<string, object>> Matching(string table, Condition condition, Type type)
        {
            List<Dictionary<string, object>> t;
            if (!tables.TryGetValue(Key(table), out t)) return new List<Dictionary<string, object>>();
            return t.Where(r => Matches(r, condition, type)).ToList();
        }

        /// <summary>Whether a row (normalised field -> value) meets the condition; type gives the field types.</summary>
        public static bool Matches(IDictionary<string, object> row, Condition condition, Type type)
        {
            if (condition == null) return true;
            var infos = condition.ConditionInfos.Where(i => i != null && !string.IsNullOrEmpty(i.FieldName)).ToList();
            if (!infos.Where(i => string.IsNullOrEmpty(i.GroupName)).All(i => Test(row, i, type))) return false;
            var groups = infos.Where(i => !string.IsNullOrEmpty(i.GroupName)).GroupBy(i => i.GroupName).ToList();
            return groups.Count == 0 || groups.Any(g => g.All(i => Test(row, i, type)));
        }

        static bool Test(IDictionary<string, object> row, ConditionInfo info, Type type)
        {
            object raw;
            row.TryGetValue(Key(info.FieldName), out raw);
            var prop = Prop(type, info.FieldName);
            Type ft = prop != null ? prop.PropertyType : (raw != null ? raw.GetType() : typeof(string));
            bool isNull = raw == null || (raw is string && (string)raw == "");
            object value = info.FieldValue;
            switch (info.ConditionOperator)
            {
                case ConditionOperator.IsNull: return isNull;
                case ConditionOperator.IsNotNull: return !isNull;
                case ConditionOperator.In: return !isNull && Items(value).Any(x => Compare(raw, x, ft) == 0);
                case ConditionOperator.NotIn: return !isNull && !Items(value).Any(x => Compare(raw, x, ft) == 0);
                case ConditionOperator.Like:
                    if (isNull || value == null) return false;
                    string pattern = "^" + Regex.Escape(Text(value)).Replace("%", ".*").Replace("_", ".") + "$";
                    return Regex.IsMatch(Text(raw), pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            if (value == null || (value is string && (string)value == "" && ft != typeof(string)))
            {
                if (info.ConditionOperator == ConditionOperator.Equal) return isNull;
                if (info.ConditionOperator == ConditionOperator.NotEqual) return !isNull;
                return false;
            }
            if (isNull) return false;
            int c = Compare(raw, value, ft);
            switch (info.ConditionOperator)
            {
                case ConditionOperator.Equal: return c == 0;
                case ConditionOperator.NotEqual: return c != 0;
                case ConditionOperator.GreaterThan: return c > 0;
                case ConditionOperator.GreaterThanOrEqual: return c >= 0;
                case ConditionOperator.LessThan: return c < 0;
                case ConditionOperator.LessOrEqual: return c <= 0;
            }
            return false;
        }

        static IEnumerable<object> Items(object value)
        {
            if (value == null) return new object[0];
            var s = value as string;
            if (s != null) return s.Split(',').Select(x => (object)x.Trim().Trim('\''));
            var e = value as IEnumerable;
            if (e != null) return e.Cast<object>();
            return new[] { value };
        }

        static string Text(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>Compares a stored value with another after converting both to type (else as text); nulls first.</summary>
        public static int Compare(object a, object b, Type type)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            object x = null, y = null;
            try { x = ConvertTo(a, type); y = ConvertTo(b, type); } catch { x = y = null; }
            if (x is string && b is DateTime)
            {
                // a date compared with a text column: write it the way the column writes its dates
                string f = ((string)x).Length == 8 ? "yyyyMMdd" : ((string)x).Length == 10 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss";
                y = ((DateTime)b).ToString(f, CultureInfo.InvariantCulture);
            }
            if (x is string || x == null || y == null)
                return string.CompareOrdinal(x as string ?? Text(a), y as string ?? Text(b));
            var cx = x as IComparable;
            if (cx != null) return cx.CompareTo(y);
            return Equals(x, y) ? 0 : string.CompareOrdinal(Text(a), Text(b));
        }

        List<Dictionary<string, object>> Ordered(List<Dictionary<string, object>> rows, Condition condition, Type type)
        {
            if (condition == null || condition.OrderInfos == null || condition.OrderInfos.Count == 0) return rows;
            var orders = condition.OrderInfos.Where(o => o != null && !string.IsNullOrEmpty(o.FieldName)).ToList();
            var list = rows.ToList();
            // stable sort keeping insertion order among equal keys
            var indexed = list.Select((r, i) => new { r, i }).ToList();
            indexed.Sort((p, q) =>
            {
                foreach (var o in orders)
                {
                    var prop = Prop(type, o.FieldName);
                    object a, b;
                    p.r.TryGetValue(Key(o.FieldName), out a);
                    q.r.TryGetValue(Key(o.FieldName), out b);
                    Type ft = prop != null ? prop.PropertyType : typeof(string);
                    int c = Compare(Empty(a) ? null : a, Empty(b) ? null : b, ft);
                    if (c != 0) return o.OrderType == OrderType.Desc ? -c : c;
                }
                return p.i.CompareTo(q.i);
            });
            return indexed.Select(x => x.r).ToList();
        }

        static bool Empty(object v) { return v == null || (v is string && (string)v == ""); }

        // ---------- conversion ----------

        static readonly string[] dateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd-HH:mm:ss", "yyyyMMddHHmmss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "HH:mm:ss" };

        /// <summary>Converts a value (text from rows.xml, or another type) to type; null/empty text gives null.</summary>
        public static object ConvertTo(object v, Type type)
        {
            if (v == null || type == null) return v;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(object)) return v;
            if (t == typeof(string)) return Text(v);
            var s = v as string;
            if (s != null)
            {
                s = s.Trim();
                if (s == "") return null;
                if (t.IsEnum) { long n; return long.TryParse(s, out n) ? Enum.ToObject(t, n) : Enum.Parse(t, s, true); }
                if (t == typeof(DateTime))
                {
                    DateTime d;
                    if (DateTime.TryParseExact(s, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
                    return DateTime.Parse(s, CultureInfo.InvariantCulture);
                }
                if (t == typeof(bool)) return s == "1" || s.Equals("Y", StringComparison.OrdinalIgnoreCase) || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                if (t == typeof(char)) return s[0];
                if (t == typeof(Guid)) return new Guid(s);
                if (t == typeof(TimeSpan)) return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
                return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
            }
            if (t.IsEnum) return Enum.ToObject(t, v);
            if (v is Enum && t != typeof(string)) v = System.Convert.ToInt64(v);
            return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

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
