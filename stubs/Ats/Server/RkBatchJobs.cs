// Stand-in for the Ats risk batch services: scenario and sensitivity revaluation, historical VaR, forecast history, rate fixing — work on the store's rows
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ats.Pingo;
using Condition = Ats.Foundation.Condition.Condition;
using Row = System.Collections.Generic.Dictionary<string, object>;

namespace Ats.Server
{
    /// <summary>
    /// The jobs of the manual batch services the risk screens start. Each works from the latest position
    /// revaluation of the location (Varposreport type "P" and its Revalfxdetails rows, one per deal,
    /// with Deltaportccy/Dv01/Vegaportccy sensitivities) and writes a new report with its rows.
    /// </summary>
    public static partial class RkBatchJobs
    {
        internal static void Register()
        {
            ServiceBatchRunner.Jobs["ScenarioAnalysisTask"] = Scenarios;
            ServiceBatchRunner.Jobs["MARSensitivityTask"] = Sensitivity;
            ServiceBatchRunner.Jobs["VaRServiceTask"] = Var;
            ServiceBatchRunner.Jobs["ForecastRateBatch"] = Forecast;
            ServiceBatchRunner.Jobs["FixRateRevaluation"] = FixRates;
            ServiceBatchRunner.Jobs["NdfFixingRevaluation"] = FixRates;
        }

        static Store Store { get { return Store.Instance; } }
        static decimal N(Row r, string f) { return PingoFeed.Number(r, f); }
        static string T(Row r, string f) { return PingoFeed.Text(r, f); }
        static string Now { get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); } }

        /// <summary>The latest position report of the location (or of any location) and its deal rows.</summary>
        static Row BaseReport(string location, out List<Row> deals)
        {
            var reports = Store.RowsOf("Varposreport", new Condition().AndCondition("ReportType", "P"));
            var report = reports.Where(r => string.IsNullOrEmpty(location) || T(r, "Location") == location).OrderByDescending(r => T(r, "Reporttime")).FirstOrDefault();
            if (report == null) throw new InvalidOperationException("No position revaluation to start from");
            deals = Store.RowsOf("Revalfxdetails", new Condition().AndCondition("RevalType", "P").AndCondition("ReportId", T(report, "ReportId")));
            return report;
        }

        /// <summary>Adds a report of the type (new id) on the base report's revaluation date, with the configuration it ran with (if any); returns its id.</summary>
        static string NewReport(string type, string name, string user, Row basis, string configId = null)
        {
            decimal id = Store.RowsOf("Varposreport", null).Select(r => N(r, "ReportId")).DefaultIfEmpty(0).Max() + 1;
            Store.InsertRow("Varposreport", new Row { { "ReportId", id.ToString(CultureInfo.InvariantCulture) }, { "ReportType", type }, { "Reportname", name },
                { "Reporttime", Now }, { "Generatedby", user }, { "RevalDate", T(basis, "RevalDate") }, { "Location", T(basis, "Location") }, { "MultiposconfigId", configId } });
            return id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A deal row moved by delta in market value and NPV, for a report of an analysis.</summary>
        static Row Moved(Row deal, string reportId, string type, decimal delta)
        {
            var r = new Row(deal);
            r["reportid"] = reportId;
            r["revaltype"] = type;
            r["martketvalueloc"] = N(deal, "Martketvalueloc") + delta;
            r["npv"] = N(deal, "Npv") + delta;
            return r;
        }

        /// <summary>The value change of a deal for a shift: spot by Delta, rates by DV01 (per bp), volatility by Vega (per point).</summary>
        static decimal Delta(Row deal, string kind, string mode, decimal shift)
        {
            switch (kind)
            {
                case "SPOT": case "RATE": return N(deal, "Deltaportccy") * (mode == "D" ? shift / 10000m : shift / 100m);
                case "IR": return N(deal, "Dv01") * (mode == "P" ? shift * 100m : shift);
                case "VOL": return N(deal, "Vegaportccy") * shift;
            }
            return 0;
        }

        /// <summary>Parameter "A&amp;B;user": every scenario's shifts applied to every deal (rows of SCEN_ANAL).</summary>
        static string Scenarios(string parameter, string location)
        {
            var p = (parameter ?? "").Split(';');
            var names = p[0].Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            List<Row> deals;
            var basis = BaseReport(location, out deals);
            string id = NewReport("S", "情景分析", p.Length > 1 ? p[1] : "", basis);
            var curves = Store.RowsOf("DxYieldcurveProperty", null);
            var surfaces = Store.RowsOf("DxVolsurface", null);
            int n = 0;
            foreach (var name in names)
            {
                var shifts = Store.RowsOf("MultiposscenarioDetails", new Condition().AndCondition("ScenarioShortname", name));
                foreach (var deal in deals)
                {
                    string pair = T(deal, "Underlying");
                    decimal delta = 0;
                    foreach (var s in shifts)
                    {
                        string sub = T(s, "MarketdateclassSub"), u = T(s, "UnderlyingSub");
                        bool hit = sub == "RATE" ? u == pair
                            : sub == "IR" ? curves.Any(c => T(c, "CurvesShortname") == u && pair.Contains(T(c, "Currencies")))
                            : sub == "VOL" && surfaces.Any(v => T(v, "VolsurfaceShortname") == u && T(v, "Pair") == pair);
                        if (hit) delta += Delta(deal, sub, T(s, "ScenarioMode"), N(s, "ScenarioShift"));
                    }
                    var r = Moved(deal, id, "S", delta);
                    r["scenarioshortname"] = name;
                    Store.InsertRow("SCEN_ANAL", r);
                    n++;
                }
            }
            return "Report " + id + ": " + n + " scenario row(s)";
        }

        /// <summary>Parameter "set;user": the set's variable moved from its minimum to its maximum by its step, every deal per step (rows of SENS_ANAL).</summary>
        static string Sensitivity(string parameter, string location)
        {
            var p = (parameter ?? "").Split(';');
            var set = Store.RowsOf("Multipossensitivity", new Condition().AndCondition("Shortname", p[0])).FirstOrDefault();
            if (set == null) throw new InvalidOperationException("No sensitivity set " + p[0]);
            decimal min = N(set, "Variable1Min"), max = N(set, "Variable1Max"), step = N(set, "Variable1Value");
            if (step <= 0 || max < min || (max - min) / step > 100) throw new InvalidOperationException("The set's range or step does not give 1 to 100 steps");
            List<Row> deals;
            var basis = BaseReport(location, out deals);
            string id = NewReport("E", p[0], p.Length > 1 ? p[1] : "", basis);
            int n = 0;
            for (decimal v = min; v <= max; v += step)
                foreach (var deal in deals)
                {
                    var r = Moved(deal, id, "E", Delta(deal, T(set, "Variable1"), T(set, "Variable1Type"), v));
                    r["variable1value"] = v;
                    r["deliverydate"] = T(basis, "RevalDate"); // the screen reads a report's rows as the balance on its revaluation date
                    Store.InsertRow("SENS_ANAL", r);
                    n++;
                }
            return "Report " + id + ": " + n + " sensitivity row(s)";
        }

        /// <summary>
        /// Parameter: the user. Historical simulation with the current configuration: each day's pair
        /// returns (table PairRateHistory: Pair, RateDate, Rate) applied to the deals' spot deltas give one
        /// P&amp;L per observation; VaR and CVaR at each configured confidence are read from their
        /// distribution, for the location and its branches and portfolios, and by pair and instrument type.
        /// </summary>
        static string Var(string parameter, string location)
        {
            var config = Store.RowsOf("Varposconfig", new Condition().AndCondition("Iscurrent", "Y")).FirstOrDefault();
            if (config == null) throw new InvalidOperationException("No current VaR configuration");
            List<Row> deals;
            var basis = BaseReport(location, out deals);
            location = T(basis, "Location");
            var returns = Store.RowsOf("PairRateHistory", null).GroupBy(r => T(r, "Pair")).ToDictionary(g => g.Key, g =>
            {
                var h = g.OrderBy(r => T(r, "RateDate")).ToList();
                return h.Skip(1).Select((r, i) => new { Date = T(r, "RateDate"), Return = N(h[i], "Rate") == 0 ? 0 : N(r, "Rate") / N(h[i], "Rate") - 1 }).ToList();
            });
            int days = returns.Count == 0 ? 0 : returns.Values.Min(l => l.Count);
            if (days < 2) throw new InvalidOperationException("Too few rate history days for a VaR");
            var dates = returns.Values.First().Skip(returns.Values.First().Count - days).Select(x => x.Date).ToList();
            // the P&L of a set of deals on each of the last n days
            Func<IEnumerable<Row>, int, List<decimal>> simulate = (set, n) => Enumerable.Range(0, n).Select(k => set.Sum(d =>
            {
                var pr = returns.ContainsKey(T(d, "Underlying")) ? returns[T(d, "Underlying")] : null;
                return pr == null ? 0 : N(d, "Deltaportccy") * pr[pr.Count - n + k].Return;
            })).ToList();
            string id = NewReport("V", "VaR", parameter ?? "", basis, T(config, "Id"));
            var total = simulate(deals, days);
            for (int k = 0; k < days; k++)
                Store.InsertRow("VarposSource", new Row { { "VarposreportId", id }, { "Location", location }, { "Portfolio", location }, { "ObsSequenceid", k + 1 }, { "ObsDate", dates[k] }, { "Plportccy", Math.Round(total[k], 2) } });
            var levels = T(config, "VarConfidencelevel").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            var books = new[] { location }.Concat(Store.RowsOf("Branches", null).Select(b => T(b, "Shortname"))).Concat(Store.RowsOf("Portfolios", null).Select(b => T(b, "Shortname"))).Distinct();
            // each configured window (its code as VarConfig stores it: "5D", "20", "250") over its days, at most the history's
            foreach (var window in T(config, "VarSamplesize").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            foreach (var level in levels)
            {
                int w;
                int n = int.TryParse(new string(window.TakeWhile(char.IsDigit).ToArray()), out w) && w > 0 ? Math.Min(days, w) : days;
                decimal c = decimal.Parse(level, CultureInfo.InvariantCulture) / 100m;
                Func<List<decimal>, decimal[]> measure = pl =>
                {
                    var s = pl.OrderBy(x => x).ToList();
                    int i = Math.Max(0, (int)Math.Floor((1 - c) * s.Count) - 1);
                    return new[] { Math.Round(-s[i], 2), Math.Round(-s.Take(i + 1).Average(), 2) };
                };
                var m = measure(simulate(deals, n));
                var common = new Row { { "VarposreportId", id }, { "Location", location }, { "RevalDate", T(basis, "RevalDate") }, { "VarSamplesize", window }, { "VarConfidencelevel", level } };
                foreach (var book in books)
                    Store.InsertRow("VarposOverviewView", new Row(common) { { "Portfolio", book }, { "Var", m[0] }, { "Var2", m[0] }, { "Cvar", m[1] }, { "Cvar2", m[1] },
                        { "Notionalccy1", deals.Sum(d => Math.Abs(N(d, "Deltaportccy"))) }, { "Plportccy", deals.Sum(d => N(d, "Npv")) } });
                foreach (var g in deals.GroupBy(d => T(d, "Underlying")))
                {
                    var pm = measure(simulate(g, n));
                    Store.InsertRow("VarposPairandtypeofView", new Row(common) { { "Underlying", g.Key }, { "Var2", pm[0] }, { "Cvar2", pm[1] }, { "Notionalccy1", g.Sum(d => Math.Abs(N(d, "Deltaportccy"))) }, { "Plportccy", g.Sum(d => N(d, "Npv")) } });
                }
                foreach (var g in deals.GroupBy(d => T(d, "Typeofinstrument")))
                {
                    var tm = measure(simulate(g, n));
                    Store.InsertRow("VarposPairandtypeofView", new Row(common) { { "Typeofinstrument", g.Key }, { "Var2", tm[0] }, { "Cvar2", tm[1] }, { "Notionalccy1", g.Sum(d => Math.Abs(N(d, "Deltaportccy"))) }, { "Plportccy", g.Sum(d => N(d, "Npv")) } });
                }
                Store.InsertRow("Varpos", new Row { { "Location", location }, { "Portfolio", location }, { "RevalDate", T(basis, "RevalDate") }, { "VarSamplesize", window },
                    { "VarConfidencelevel", level }, { "Var", m[0] }, { "Cvar", m[1] }, { "Plportccy", deals.Sum(d => N(d, "Npv")) } });
            }
            return "Report " + id + ": VaR over " + days + " day(s) at most";
        }

        /// <summary>Keeps today's forecast rates as history (table HrForecastrate, Forecastdate yyyyMMdd).</summary>
        static string Forecast(string parameter, string location)
        {
            string today = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            var rates = Store.RowsOf("Forecastrate", null);
            lock (Store.SyncRoot)
            {
                Store.Delete("HrForecastrate", new Condition().AndCondition("Forecastdate", today), null);
                foreach (var r in rates) Store.InsertRow("HrForecastrate", new Row(r) { { "Forecastdate", today } });
            }
            return rates.Count + " forecast rate(s) kept for " + today;
        }

        /// <summary>
        /// Parameter "FIXDATE=yyyyMMdd|FOLDER=..|...|PAIR=rate": the events fixing that day take their floating
        /// rate's checked value (or the pair's given rate); the run times of the fixing revaluation are updated.
        /// </summary>
        static string FixRates(string parameter, string location)
        {
            var args = (parameter ?? "").Split('|').Select(a => a.Split(new[] { '=' }, 2)).Where(a => a.Length == 2).ToDictionary(a => a[0].Trim(), a => a[1].Trim());
            string fixDate;
            if (!args.TryGetValue("FIXDATE", out fixDate)) throw new InvalidOperationException("No FIXDATE");
            int n = 0;
            foreach (var e in RkServices.CashFlowEvents(args)) // the events the screen's deal search lists for the same limits
            {
                string name = T(e, "FLOATINGRATE_NAME");
                var rate = Store.RowsOf("YieldcurveFrsvaluesAdj", new Condition().AndCondition("FloatingratesShortname", name).AndCondition("Frdate", fixDate).AndCondition("Status", "Validated")).FirstOrDefault();
                string value = rate != null ? T(rate, "Rate") : (args.ContainsKey(name) ? args[name] : null);
                if (value == null) continue;
                n += Store.UpdateRows("CashFlowEvent", new Row { { "FIXED_RATE", value }, { "FIXED", "Y" } }, new Condition().AndCondition("DEAL_ID", T(e, "DEAL_ID")).AndCondition("FIXING_DATE", fixDate).AndCondition("FLOATINGRATE_NAME", name));
            }
            var key = new Condition().AndCondition("Shortname", Ats.Pingo.Revaluation.RevaluationServer.FixRate);
            var run = Store.RowsOf("RevaluationParams", key).FirstOrDefault();
            var times = new Row { { "Shortname", Ats.Pingo.Revaluation.RevaluationServer.FixRate }, { "Lastdate", Now }, { "Previousdate", run == null ? "" : T(run, "Lastdate") } };
            if (run == null) Store.InsertRow("RevaluationParams", times); else Store.UpdateRows("RevaluationParams", times, key);
            return n + " event(s) fixed for " + fixDate;
        }
    }
}
