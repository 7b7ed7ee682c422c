// Stand-in for Easychart.Finance.DataProvider: bar data and the data managers that serve it
using System;
using System.Collections.Generic;
using System.IO;

namespace Easychart.Finance.DataProvider
{
    public partial interface IDataManager
    {
        IDataProvider GetData(string Code, int Count);
    }

    public partial interface IDataProvider
    {
        double[] this[string Name] { get; }
        int Count { get; }
        DataCycle DataCycle { get; set; }
        string GetStringData(string Name);
        IDataManager DataManager { get; }
    }

    /// <summary>Bar data held as columns OPEN, HIGH, LOW, CLOSE, VOLUME, DATE, AMOUNT.</summary>
    public partial class CommonDataProvider : IDataProvider
    {
        public static readonly string[] Keys = { "OPEN", "HIGH", "LOW", "CLOSE", "VOLUME", "DATE", "AMOUNT" };
        private readonly Dictionary<string, double[]> columns = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CommonDataProvider(IDataManager manager) { DataManager = manager; DataCycle = new DataCycle(); }
        public IDataManager DataManager { get; private set; }
        public DataCycle DataCycle { get; set; }

        public void LoadBinary(double[][] data)
        {
            columns.Clear();
            for (int i = 0; i < Keys.Length && i < data.Length; i++) columns[Keys[i]] = data[i] ?? new double[0];
        }

        public double[] this[string Name] { get { double[] d; return columns.TryGetValue(Name, out d) ? d : new double[0]; } }
        public int Count { get { return this["DATE"].Length; } }
        public void SetStringData(string Name, string Value) { strings[Name] = Value; }
        public string GetStringData(string Name) { string s; return strings.TryGetValue(Name, out s) ? s : null; }
    }

    /// <summary>Base of the data managers that serve bar data for a code.</summary>
    public abstract partial class CacheDataManagerBase : IDataManager
    {
        public abstract IDataProvider GetData(string Code, int Count);
        /// <summary>Writes the bars between Start and End as CSV lines (date, open, high, low, close, volume).</summary>
        public virtual void SaveData(string Symbol, IDataProvider idp, Stream OutStream, DateTime Start, DateTime End, bool Intraday)
        {
            var w = new StreamWriter(OutStream);
            double[] d = idp["DATE"];
            for (int i = 0; i < d.Length; i++)
            {
                DateTime t = DateTime.FromOADate(d[i]);
                if (t < Start || t > End) continue;
                w.WriteLine(string.Join(",", t.ToString(Intraday ? "yyyyMMddHHmmss" : "yyyyMMdd"), idp["OPEN"][i], idp["HIGH"][i], idp["LOW"][i], idp["CLOSE"][i], idp["VOLUME"][i]));
            }
            w.Flush();
        }
    }
}
