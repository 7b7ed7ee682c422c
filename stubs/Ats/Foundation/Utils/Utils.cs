// Stand-in for small Ats foundation utilities: the UI-invoke delegates, BidirectionalMapping, ThreadPoolHelper, DateExHelper, DateTimeParseHelper, MathExHelper, the formula calculator
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Ats.Foundation.Utils
{
    public delegate void Simple();
    public delegate void SimpleBool(bool b);
    public delegate void SimpleB(bool b);
    public delegate void SimpleStr(string s);
    public delegate void SimpleStrs(string[] s);
    public delegate void SimpleObj(object o);
    public delegate void SimpleObjs(object[] o);
    public delegate void SimpleInt(int i);
    public delegate void SimpleDec(decimal d);

    /// <summary>A map readable both ways: each T1 keeps its T2; a T2 held by several reads back as the last added.</summary>
    public partial class BidirectionalMapping<T1, T2>
    {
        readonly Dictionary<T1, T2> forward = new Dictionary<T1, T2>();
        readonly Dictionary<T2, T1> backward = new Dictionary<T2, T1>();

        /// <summary>Adds a pair; a pair already holding t1 is replaced.</summary>
        public void Add(T1 t1, T2 t2)
        {
            RemoveByT1(t1);
            forward[t1] = t2;
            backward[t2] = t1;
        }
        public T2 GetT2(T1 t1) { T2 v; return t1 != null && forward.TryGetValue(t1, out v) ? v : default(T2); }
        public T1 GetT1(T2 t2) { T1 v; return t2 != null && backward.TryGetValue(t2, out v) ? v : default(T1); }
        public bool ContainsT1(T1 t1) { return t1 != null && forward.ContainsKey(t1); }
        public bool ContainsT2(T2 t2) { return t2 != null && backward.ContainsKey(t2); }
        public List<T1> GetAllT1() { return forward.Keys.ToList(); }
        public List<T2> GetAllT2() { return forward.Values.ToList(); }
        public void RemoveByT1(T1 t1) { T2 v; if (t1 != null && forward.TryGetValue(t1, out v)) { forward.Remove(t1); T1 b; if (backward.TryGetValue(v, out b) && Equals(b, t1)) backward.Remove(v); } }
        public void RemoveByT2(T2 t2) { T1 v; if (t2 != null && backward.TryGetValue(t2, out v)) { backward.Remove(t2); forward.Remove(v); } }
        public void Clear() { forward.Clear(); backward.Clear(); }
        public int Count { get { return forward.Count; } }
    }

    public static partial class ThreadPoolHelper
    {
        public static bool QueueUserWorkItem(WaitCallback callback) { return System.Threading.ThreadPool.QueueUserWorkItem(callback); }
        public static bool QueueUserWorkItem(WaitCallback callback, object state) { return System.Threading.ThreadPool.QueueUserWorkItem(callback, state); }
    }

    public static partial class DateExHelper
    {
        static readonly string[] formats = { "yyyyMMdd", "yyyy-MM-dd", "yyyy/MM/dd", "yyyyMMdd HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyyMMddHHmmss" };

        /// <summary>Parses the usual date texts (yyyyMMdd, yyyy-MM-dd, with or without time).</summary>
        public static bool TryParseExact(string s, out DateTime date)
        {
            return DateTime.TryParseExact((s ?? "").Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>Years between two dates, actual days / 365.</summary>
        public static double Days2Year(string startDate, string endDate)
        {
            DateTime s, e;
            if (!TryParseExact(startDate, out s) || !TryParseExact(endDate, out e)) return 0;
            return Days2Year(s, e);
        }

        public static double Days2Year(DateTime startDate, DateTime endDate)
        {
            return (endDate.Date - startDate.Date).TotalDays / 365.0;
        }
    }

    public static partial class DateTimeParseHelper
    {
        /// <summary>Parses the usual date texts (yyyyMMdd, yyyy-MM-dd, yyyy/MM/dd, with or without time).</summary>
        public static bool TryParseExact(string s, out DateTime date) { return DateExHelper.TryParseExact(s, out date); }
    }

    public static partial class MathExHelper
    {
        /// <summary>An amount as traders type it: "1,000,000", "1.5m", "300k", "2b" (case ignored); 0 when it is not a number.</summary>
        public static double FxAmountConvert(string fxAmount)
        {
            string s = (fxAmount ?? "").Replace(",", "").Trim().ToLowerInvariant();
            double factor = 1;
            if (s.EndsWith("k")) factor = 1e3;
            else if (s.EndsWith("m")) factor = 1e6;
            else if (s.EndsWith("b")) factor = 1e9;
            if (factor != 1) s = s.Substring(0, s.Length - 1);
            double d;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d * factor : 0;
        }
    }
}

namespace Ats.Foundation.Utils.ThreadPool
{
    public static partial class ThreadPoolHelper
    {
        public static bool QueueUserWorkItem(System.Threading.WaitCallback callback) { return Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem(callback); }
    }
}

namespace Ats.Foundation.Utils
{
    public static partial class UtilToDataTable
    {
        /// <summary>A table with one column per public property (named as it) and one row per item.</summary>
        public static System.Data.DataTable ToDataTable<T>(IEnumerable<T> list)
        {
            var table = new System.Data.DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            foreach (var p in props) table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in list ?? new T[0])
                table.Rows.Add(props.Select(p => p.GetValue(item, null) ?? (object)DBNull.Value).ToArray());
            return table;
        }
    }
}

namespace Ats.Foundation.Utils.Calculator
{
    /// <summary>Evaluates an arithmetic formula over named values (names may hold dots, e.g. "Leg1.Strike*2").</summary>
    public partial interface IFormulaCalculator
    {
        string Formula { get; set; }
        System.Collections.Generic.Dictionary<string, decimal> Vars { get; }
        decimal Calculate();
    }

    /// <summary>Puts each variable's value in place of its name (longest names first) and computes the result with DataTable.Compute.</summary>
    public partial class DataTableFormulaCalculator : IFormulaCalculator
    {
        public string Formula { get; set; }
        public System.Collections.Generic.Dictionary<string, decimal> Vars { get; } = new System.Collections.Generic.Dictionary<string, decimal>();

        public decimal Calculate()
        {
            string expr = Formula ?? "";
            foreach (var v in System.Linq.Enumerable.OrderByDescending(Vars, kv => kv.Key.Length))
                expr = expr.Replace(v.Key, "(" + v.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
            return System.Convert.ToDecimal(new System.Data.DataTable().Compute(expr, ""), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
