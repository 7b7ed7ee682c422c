// Stand-in for the platform's IR pricing engine (Brivalin.DX.Common.IrOption.IIrOptionPricing): swaps, swaptions, caps and floors, QLNet day counts and normal (Bachelier) formula
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DX.Common.Option.FloatingRates;
using Brivalin.DX.Common.Option.VolCube;
using QLNet;

namespace Brivalin.DX.Common.IrOption
{
    public partial interface IIrOptionPricing
    {
        /// <summary>Values the deal (see IrArgument); with QuoteTarget 1 or 2 first solves that leg's coupon or spread for a zero NPV and writes it into args.</summary>
        IrResult Cal(IrArgument args);
    }

    /// <summary>
    /// Curves are the Floatingratesvalues points of the curve's short name (simple rates, Actual/365 from the trade date): discount
    /// factor 1/(1 + r t), forward rates from the factors of the forward curve. Options use normal volatilities (bp) from the cube
    /// rows nearest in expiry and tenor. Leg 2 of a cross-currency swap is turned into leg 1's currency with Spot (Pair) when given.
    /// </summary>
    public partial class IrOptionPricing : IIrOptionPricing
    {
        public IFloatingRates IFloatingRates { get; set; }
        public IIrVolCube IIrVolCube { get; set; }

        class Leg
        {
            public int No; public bool Fixed; public double Sign, Notional, Coupon, Spread, Leverage = 1, Conv = 1;
            public DateTime Start, End; public int Freq; public string DayCount, Df, Fwd; public bool Exchange;
        }

        DateTime today;
        double shift;

        public IrResult Cal(IrArgument a)
        {
            today = Day(a.TradeDate) ?? DateTime.Today;
            shift = 0;
            string type = (a.Type ?? "").Trim();
            if (type.Equals("Swaption", StringComparison.OrdinalIgnoreCase)) return Swaption(a);
            if (type.Equals("Cap", StringComparison.OrdinalIgnoreCase) || type.Equals("Floor", StringComparison.OrdinalIgnoreCase)) return CapFloor(a, type.Equals("Cap", StringComparison.OrdinalIgnoreCase));

            Leg l1 = MakeLeg(a, 1), l2 = MakeLeg(a, 2);
            if (a.QuoteTarget == 1 || a.QuoteTarget == 2)
            {
                Leg t = a.QuoteTarget == 1 ? l1 : l2;
                double x = Par(t, l1, l2);
                if (t.Fixed) t.Coupon = x; else t.Spread = x;
                if (a.QuoteTarget == 1) { if (t.Fixed) a.Leg1Coupon = x; else a.Leg1Spread = x; }
                else { if (t.Fixed) a.Leg2Coupon = x; else a.Leg2Spread = x; }
            }
            var r = new IrResult { CashFlows = new List<IrCashFlow>() };
            r.Leg1NPV = Pv(l1, r.CashFlows);
            r.Leg2NPV = Pv(l2, r.CashFlows);
            r.NPVwithoutFee = r.Leg1NPV + r.Leg2NPV;
            Leg q = l1.Fixed || !l2.Fixed ? l1 : l2;
            r.P = Par(q, l1, l2) * 100;
            r.BPValue = Bp(() => Pv(l1, null) + Pv(l2, null)) - r.NPVwithoutFee;
            r.NPV = r.NPVwithoutFee - FeePv(a, l1.Df);
            return r;
        }

        /// <summary>The coupon (fixed leg) or spread (floating leg) of leg t at which the swap is worth zero (the NPV is linear in it).</summary>
        double Par(Leg t, Leg l1, Leg l2)
        {
            double x0 = t.Fixed ? t.Coupon : t.Spread;
            double v0 = Pv(l1, null) + Pv(l2, null);
            if (t.Fixed) t.Coupon = x0 + 1e-4; else t.Spread = x0 + 1e-4;
            double v1 = Pv(l1, null) + Pv(l2, null);
            if (t.Fixed) t.Coupon = x0; else t.Spread = x0;
            double slope = (v1 - v0) / 1e-4;
            return slope == 0 ? x0 : x0 - v0 / slope;
        }

        Leg MakeLeg(IrArgument a, int no)
        {
            bool one = no == 1;
            var l = new Leg { No = no };
            int? type = one ? a.Leg1Type : a.Leg2Type;
            l.Fixed = type.HasValue ? type.Value == 1 : one;
            string rp = one ? a.Leg1RP : a.Leg2RP;
            l.Sign = "pay".Equals((rp ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ? -1 : "receive".Equals((rp ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ? 1 : one ? 1 : -1;
            l.Notional = one ? a.Leg1Notional : (a.Leg2Notional != 0 ? a.Leg2Notional : a.Leg1Notional);
            l.Coupon = one ? a.Leg1Coupon : a.Leg2Coupon;
            l.Spread = one ? a.Leg1Spread : a.Leg2Spread;
            double lev = one ? a.Leg1Leverage : a.Leg2Leverage;
            if (lev != 0) l.Leverage = lev;
            l.Freq = one ? a.Leg1PayFreq : a.Leg2PayFreq;
            l.DayCount = one ? a.Leg1DayCount : a.Leg2DayCount;
            l.Df = First(one ? a.Leg1DfCurve : a.Leg2DfCurve, a.Leg1DfCurve);
            l.Fwd = First(one ? a.Leg1FwdCurve : a.Leg2FwdCurve, l.Df);
            l.Start = Day(one ? a.Leg1Effective : a.Leg2Effective) ?? Day(a.SwapStart) ?? AddTenor(today, one ? a.Leg1Tenor1 : a.Leg2Tenor1) ?? today;
            l.End = Day(one ? a.Leg1Maturity : a.Leg2Maturity) ?? Day(a.SwapEnd) ?? AddTenor(l.Start, First(one ? a.Leg1Tenor2 : a.Leg2Tenor2, a.Leg1Tenor2))
                ?? throw new ArgumentException("leg " + no + " has no maturity date or tenor");
            string c1 = (a.Leg1Ccy ?? "").Trim(), c2 = (a.Leg2Ccy ?? "").Trim();
            l.Exchange = c1 != "" && c2 != "" && !c1.Equals(c2, StringComparison.OrdinalIgnoreCase);
            if (!one && l.Exchange && a.Spot > 0)
            {
                var p = (a.Pair ?? "").Split('/', '.');
                if (p.Length == 2 && p[0].Trim().Equals(c2, StringComparison.OrdinalIgnoreCase)) l.Conv = a.Spot;
                else if (p.Length == 2 && p[0].Trim().Equals(c1, StringComparison.OrdinalIgnoreCase)) l.Conv = 1 / a.Spot;
            }
            return l;
        }

        /// <summary>The leg's value in leg 1's currency from the periods still to pay (and the principal exchanges of a cross-currency leg); adds its flows to list.</summary>
        double Pv(Leg l, List<IrCashFlow> list)
        {
            double pv = 0;
            foreach (var p in Periods(l.Start, l.End, l.Freq))
            {
                if (p.Item2 <= today) continue;
                double yf = Yf(l.DayCount, p.Item1, p.Item2), df = Df(l.Df, p.Item2);
                double rate = l.Fixed ? l.Coupon : Fwd(l.Fwd, p.Item1, p.Item2, l.DayCount) * l.Leverage + l.Spread;
                double pay = l.Sign * l.Notional * rate * yf;
                pv += pay * df * l.Conv;
                if (list != null) list.Add(Flow(l, p.Item1, p.Item2, rate * 100, pay, df));
            }
            if (l.Exchange)
            {
                if (l.Start >= today) pv += Exchange(l, l.Start, -1, list);
                if (l.End >= today) pv += Exchange(l, l.End, 1, list);
            }
            return pv;
        }

        double Exchange(Leg l, DateTime d, int dir, List<IrCashFlow> list)
        {
            double df = Df(l.Df, d), pay = dir * l.Sign * l.Notional;
            if (list != null) list.Add(Flow(l, d, d, 0, pay, df));
            return pay * df * l.Conv;
        }

        IrCashFlow Flow(Leg l, DateTime s, DateTime e, double rate, double pay, double df)
        {
            return new IrCashFlow { Leg = l.No, Expiry = s.ToString("yyyyMMdd"), PayDate = e.ToString("yyyyMMdd"), Days = (e - s).Days, Notional = l.Notional, Rate = rate, Payment = pay, Discount = df, PV = pay * df };
        }

        IrResult Swaption(IrArgument a)
        {
            Leg fix = MakeLeg(a, 1), flt = MakeLeg(a, 2);
            fix.Fixed = true; flt.Fixed = false;
            fix.Coupon = a.Strike; fix.Sign = 1; flt.Sign = -1; flt.Exchange = fix.Exchange = false;
            if (flt.Freq <= 0) flt.Freq = fix.Freq;
            DateTime expiry = Day(a.Expiration) ?? fix.Start;
            var r = new IrResult { CashFlows = new List<IrCashFlow>() };
            Func<double> annuity = () => Periods(fix.Start, fix.End, fix.Freq).Where(p => p.Item2 > today).Sum(p => Yf(fix.DayCount, p.Item1, p.Item2) * Df(fix.Df, p.Item2));
            Func<double> value = () =>
            {
                double A = annuity(), F = A == 0 ? 0 : -Pv(flt, null) / (flt.Notional * A);
                double t = Math.Max((expiry - today).TotalDays / 365.0, 0), vol = r.ImpliedVol / 10000;
                var cp = "pay".Equals((a.Leg1RP ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ? QLNet.Option.Type.Call : QLNet.Option.Type.Put;
                return fix.Notional * QLNet.Utils.bachelierBlackFormula(cp, a.Strike, F, vol * Math.Sqrt(t), A);
            };
            double a0 = annuity();
            double fwd = a0 == 0 ? 0 : -Pv(flt, null) / (flt.Notional * a0);
            r.ATMStrike = fwd * 100;
            r.ImpliedVol = Vol(a, (expiry - today).TotalDays / 365.0, (fix.End - fix.Start).TotalDays / 365.0);
            r.NPVwithoutFee = value();
            r.BPValue = Bp(value) - r.NPVwithoutFee;
            r.P = fix.Notional == 0 ? 0 : r.NPVwithoutFee / fix.Notional * 100;
            r.Leg1NPV = Pv(fix, r.CashFlows);
            r.Leg2NPV = Pv(flt, r.CashFlows);
            r.NPV = r.NPVwithoutFee - FeePv(a, fix.Df);
            return r;
        }

        IrResult CapFloor(IrArgument a, bool cap)
        {
            Leg l = MakeLeg(a, 1);
            l.Fixed = false; l.Exchange = false; l.Sign = 1;
            if (l.Freq <= 0) l.Freq = a.Leg2ResetFreq;
            double lev = a.Leg1Leverage != 0 ? a.Leg1Leverage : a.Leg2Leverage;
            if (lev != 0) l.Leverage = lev;
            var r = new IrResult { CashFlows = new List<IrCashFlow>() };
            var cp = cap ? QLNet.Option.Type.Call : QLNet.Option.Type.Put;
            Func<List<IrCashFlow>, double> value = list =>
            {
                double pv = 0;
                foreach (var p in Periods(l.Start, l.End, l.Freq).Where(p => p.Item2 > today))
                {
                    double yf = Yf(l.DayCount, p.Item1, p.Item2), df = Df(l.Df, p.Item2);
                    double F = Fwd(l.Fwd, p.Item1, p.Item2, l.DayCount) * l.Leverage, t = Math.Max((p.Item1 - today).TotalDays / 365.0, 0);
                    double vbp = Vol(a, t, (p.Item2 - p.Item1).TotalDays / 365.0);
                    double caplet = l.Notional * yf * QLNet.Utils.bachelierBlackFormula(cp, a.Strike, F, vbp / 10000 * Math.Sqrt(t), df);
                    double payoff = l.Notional * yf * Math.Max(cap ? F - a.Strike : a.Strike - F, 0);
                    pv += caplet;
                    if (list != null)
                        list.Add(new IrCashFlow { Leg = 1, Expiry = p.Item1.ToString("yyyyMMdd"), PayDate = p.Item2.ToString("yyyyMMdd"), Days = (p.Item2 - p.Item1).Days, Notional = l.Notional,
                            Rate = F * 100, Strike = a.Strike * 100, Vol = vbp, Payment = payoff, Discount = df, PV = caplet, IntrinsicPV = payoff * df, TimePV = caplet - payoff * df });
                }
                return pv;
            };
            r.NPVwithoutFee = value(r.CashFlows);
            r.BPValue = Bp(() => value(null)) - r.NPVwithoutFee;
            var ps = Periods(l.Start, l.End, l.Freq).Where(p => p.Item2 > today).ToList();
            double A = ps.Sum(p => Yf(l.DayCount, p.Item1, p.Item2) * Df(l.Df, p.Item2));
            r.ATMStrike = A == 0 ? 0 : ps.Sum(p => Fwd(l.Fwd, p.Item1, p.Item2, l.DayCount) * Yf(l.DayCount, p.Item1, p.Item2) * Df(l.Df, p.Item2)) / A * 100;
            r.ImpliedVol = r.CashFlows.Count == 0 ? 0 : r.CashFlows.Average(c => c.Vol);
            r.P = l.Notional == 0 ? 0 : r.NPVwithoutFee / l.Notional * 100;
            r.Leg1NPV = r.NPVwithoutFee;
            r.NPV = r.NPVwithoutFee - FeePv(a, l.Df);
            return r;
        }

        /// <summary>The value with every curve 1bp higher.</summary>
        double Bp(Func<double> value)
        {
            shift = 1e-4;
            try { return value(); } finally { shift = 0; }
        }

        double FeePv(IrArgument a, string curve)
        {
            if (a.Fee == 0) return 0;
            DateTime? d = Day(a.FeeDate);
            return a.Fee * (d.HasValue && d.Value > today ? Df(curve, d.Value) : 1);
        }

        /// <summary>Normal volatility (bp) of the cube (or, without one, of leg 1's currency) at the row nearest in expiry and tenor years.</summary>
        double Vol(IrArgument a, double expiryYears, double tenorYears)
        {
            var rows = IIrVolCube.GetAllVolCube().Where(v => string.IsNullOrWhiteSpace(a.VolCube) ? Same(v.Currency, a.Leg1Ccy) : Same(v.VolcubeShortname, a.VolCube))
                .Where(v => !string.IsNullOrWhiteSpace(v.Vol)).ToList();
            if (rows.Count == 0) throw new ArgumentException("no volatility cube rows for " + (string.IsNullOrWhiteSpace(a.VolCube) ? a.Leg1Ccy : a.VolCube));
            var best = rows.OrderBy(v => Math.Abs(Years(v.Expiry) - expiryYears) + Math.Abs(Years(v.Tenor) - tenorYears)).First();
            return double.Parse(best.Vol, CultureInfo.InvariantCulture);
        }

        double Df(string curve, DateTime d)
        {
            double t = (d - today).TotalDays / 365.0;
            if (t <= 0) return 1;
            int b = int.Parse(today.ToString("yyyyMMdd")), v = int.Parse(d.ToString("yyyyMMdd"));
            double rate = (double)IFloatingRates.GetFloatingRate(curve, b, v) + shift;
            return 1 / (1 + rate * t);
        }

        double Fwd(string curve, DateTime s, DateTime e, string dayCount)
        {
            double yf = Yf(dayCount, s, e);
            return yf <= 0 ? 0 : (Df(curve, s < today ? today : s) / Df(curve, e) - 1) / yf;
        }

        static double Yf(string dayCount, DateTime s, DateTime e)
        {
            string dc = (dayCount ?? "").Trim().ToUpperInvariant();
            DayCounter c = dc.EndsWith("/360") && dc.StartsWith("30") ? new Thirty360(Thirty360.Thirty360Convention.USA, null) : dc.EndsWith("/360") ? new Actual360()
                : dc == "ACT/ACT" ? new ActualActual() : (DayCounter)new Actual365Fixed();
            return c.yearFraction(new Date(s), new Date(e));
        }

        /// <summary>Periods (start, end) rolled back from end by 12/freq months (at least yearly), the first one short.</summary>
        static List<Tuple<DateTime, DateTime>> Periods(DateTime start, DateTime end, int freq)
        {
            int months = 12 / Math.Max(1, Math.Min(12, freq));
            var dates = new List<DateTime> { end };
            for (int k = 1; end.AddMonths(-months * k) > start; k++) dates.Insert(0, end.AddMonths(-months * k));
            dates.Insert(0, start);
            var list = new List<Tuple<DateTime, DateTime>>();
            for (int i = 0; i + 1 < dates.Count; i++) list.Add(Tuple.Create(dates[i], dates[i + 1]));
            return list;
        }

        static DateTime? Day(string s)
        {
            DateTime d;
            return DateTime.TryParseExact((s ?? "").Replace("/", "").Replace("-", "").Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        static DateTime? AddTenor(DateTime d, string tenor)
        {
            var m = Regex.Match((tenor ?? "").Trim().ToUpperInvariant(), @"^(\d+)\s*([DWMY])$");
            if (!m.Success) return null;
            int n = int.Parse(m.Groups[1].Value);
            switch (m.Groups[2].Value) { case "D": return d.AddDays(n); case "W": return d.AddDays(7 * n); case "M": return d.AddMonths(n); default: return d.AddYears(n); }
        }

        static double Years(string tenor)
        {
            DateTime b = new DateTime(2000, 1, 1);
            DateTime? d = AddTenor(b, tenor);
            return d.HasValue ? (d.Value - b).TotalDays / 365.0 : 0;
        }

        static string First(string a, string b) { return string.IsNullOrWhiteSpace(a) ? b : a; }
        static bool Same(string a, string b) { return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase); }
    }
}
