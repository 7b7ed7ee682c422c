// Stand-in for the platform's FX option pricing engine (Brivalin.DX.Common.Option.IFxOptionPricing), on QLNet's Garman-Kohlhagen engines
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.DX.Common.Option.FloatingRates;
using Brivalin.DX.Common.Option.VolSurface;
using QLNet;

namespace Brivalin.DX.Common.Option
{
    public partial interface IFxOptionPricing
    {
        /// <summary>Premium and greeks of one option (per unit of the first currency of the pair).</summary>
        FxGreeks CalAll(FxArguments args);
        /// <summary>One result per argument, in the same order (LegNum copied).</summary>
        List<FxGreeks> CalAll(List<FxArguments> args);
        /// <summary>The volatility at which the option is worth args.P.</summary>
        double CalImpliedVolatility(FxArguments args);
        /// <summary>Solves the unknown for the premium args.P: the strike (into args.K) when K is not set, else the volatility (into args.V).</summary>
        void CalStrikePriceByPremium(FxArguments args);
        /// <summary>The strike at which the option is worth args.P at volatility args.V.</summary>
        double CalStrikePriceByPremiumAndVol(FxArguments args);
        /// <summary>Outright forward from simple money-market rates (Actual/365): S (1 + rd t) / (1 + rf t).</summary>
        double CalFwdRate(double S, double rd, double rf, string tradeDate, string expireDate);
        /// <summary>Strike of a spot delta (25 or 0.25 both mean 25%), from the forward.</summary>
        double CalStrikeByDelta(string callPutFlag, double fwdRate, double delta, double rf, double V, string tradeDate, string expiryDate);
        /// <summary>Strike for ATMF/ATM/ATMS, x%OTMS/ITMS/OTMF/ITMF, DNS, xD.</summary>
        double CalStrikeByType(string strikeType, string callPutFlag, double S, double rd, double rf, double V, string tradeDate, string expiryDate);
        /// <summary>Strike for ATMF/ATM/ATMS and x%OTMF/ITMF/OTMS/ITMS, all relative to the one price given (a futures price has no separate spot).</summary>
        double CalStrikeByType(string strikeType, string callPutFlag, double fwdRate);
        /// <summary>The strike described relative to the forward: "ATMF" or "x%OTMF"/"x%ITMF".</summary>
        string CalTypeByStrike(double strikePrice, string callPutFlag, double fwdRate);
        /// <summary>The strike described in the form of globalType (x%OTMS..., xD, ATMF ...).</summary>
        string CalTypebyStrike(string globalType, double strikePrice, string callPutFlag, double S, double rd, double rf, double V, string tradeDate, string expiryDate);
        /// <summary>Spot ("Spot") or forward ("Fwd") delta; displayType "percent" gives it x100.</summary>
        double CalDeltaByTenorType(string tenorType, string displayType, string callPutFlag, double S, double fwdRate, double rd, double rf, double K, double V, string tradeDate, string expireDate);
    }

    /// <summary>
    /// Vanilla (European: analytic; American: Barone-Adesi-Whaley), single barriers (analytic, rebate), double barriers, one-touch/no-touch
    /// (American digital), double no-touch, KIKO (binomial tree), European digitals, all from QLNet with flat curves;
    /// PricingModel BLACK_PDE prices vanillas and single barriers on QLNet's finite-difference engines instead. Rates are simple Actual/365 rates,
    /// volatilities fractions. Greeks: delta and gamma per unit spot, vega and rho per 1%, volga per 1% squared, theta per day.
    /// </summary>
    public partial class FxOptionPricing : IFxOptionPricing
    {
        static readonly object sync = new object();

        static DateTime Day(string s) { return DateTime.ParseExact((s ?? "").Replace("/", "").Replace("-", "").Trim(), "yyyyMMdd", CultureInfo.InvariantCulture); }
        static double Years(string trade, string expiry) { return (Day(expiry) - Day(trade)).TotalDays / 365.0; }
        static bool IsCall(string cp) { return !(cp ?? "").Trim().StartsWith("P", StringComparison.OrdinalIgnoreCase); }
        static double Cont(double r, double t) { return t > 0 ? Math.Log(1 + r * t) / t : r; }
        /// <summary>An option on a futures contract (commodity sheets): priced on the futures price F with rf = rd (Black 76).</summary>
        static bool OnFutures(FxArguments a) { return a.F > 0 && (!string.IsNullOrEmpty(a.FuturesCodeShortname) || a.DealType == DealType.COMMODITY); }

        /// <summary>The option's value for the given market; the contract comes from args.</summary>
        static double Npv(FxArguments a, double S, double V, double rd, double rf, DateTime today, double K)
        {
            DateTime exp = Day(a.ExpiryDate);
            if (exp <= today) return Intrinsic(a, S, K);
            double t = (exp - today).TotalDays / 365.0;
            lock (sync)
            {
                var d = new Date(today);
                Settings.setEvaluationDate(d);
                var dc = new Actual365Fixed();
                var process = new GarmanKohlagenProcess(new Handle<Quote>(new SimpleQuote(S)),
                    new Handle<YieldTermStructure>(new FlatForward(d, Cont(rf, t), dc)), new Handle<YieldTermStructure>(new FlatForward(d, Cont(rd, t), dc)),
                    new Handle<BlackVolTermStructure>(new BlackConstantVol(d, new NullCalendar(), Math.Max(V, 1e-8), dc)));
                var type = IsCall(a.Type) ? QLNet.Option.Type.Call : QLNet.Option.Type.Put;
                var ed = new Date(exp);
                var ot = a.OptionType;
                bool american = a.ExType == ExType.American, pde = a.PricingModel == Ats.Foundation.Common.FxOptionPricing.Model.PricingModel.BLACK_PDE;
                double H = a.H, L = a.L;
                Instrument opt;
                // DTOUCH is the commodity sheet's Double No Touch
                if (ot == OptionType.DoubleNoTouch || ot == OptionType.DTOUCH)
                {
                    var dnt = new DoubleBarrierOption(DoubleBarrier.Type.KnockOut, Math.Min(L, H), Math.Max(L, H), 0, new CashOrNothingPayoff(type, K, 1), new EuropeanExercise(ed));
                    dnt.setPricingEngine(new AnalyticDoubleBarrierBinaryEngine(process));
                    return dnt.NPV();
                }
                else if (ot == OptionType.OneTouch || ot == OptionType.NoTouch)
                {
                    bool up = Up(a.HDirection, H, S);
                    var touch = new VanillaOption(new CashOrNothingPayoff(up ? QLNet.Option.Type.Call : QLNet.Option.Type.Put, H, 1), new AmericanExercise(d, ed, true));
                    touch.setPricingEngine(new AnalyticDigitalAmericanEngine(process));
                    return ot == OptionType.NoTouch ? Math.Exp(-Cont(rd, t) * t) - touch.NPV() : touch.NPV();
                }
                else if (ot == OptionType.KiKo)
                {
                    // H is the knock-out barrier, L the knock-in one: KIKO when the knock-in lies below, else KOKI; the analytic engine takes neither
                    var bt = L < H ? DoubleBarrier.Type.KIKO : DoubleBarrier.Type.KOKI;
                    opt = new DoubleBarrierOption(bt, Math.Min(L, H), Math.Max(L, H), a.Rebate, new PlainVanillaPayoff(type, K), new EuropeanExercise(ed));
                    opt.setPricingEngine(new BinomialDoubleBarrierEngine((p, end, steps, k) => new CoxRossRubinstein(p, end, steps, k),
                        (args, p, grid) => new DiscretizedDoubleBarrierOption(args, p, grid), process, 400));
                }
                else if (ot == OptionType.DoubleKnockOut || ot == OptionType.DoubleKnockIn)
                {
                    var bt = ot == OptionType.DoubleKnockIn ? DoubleBarrier.Type.KnockIn : DoubleBarrier.Type.KnockOut;
                    // a spot on or past a barrier has touched it: knocked out the option is its rebate, knocked in the plain option
                    bool touched = S <= Math.Min(L, H) || S >= Math.Max(L, H);
                    if (touched && bt == DoubleBarrier.Type.KnockOut) return a.Rebate;
                    opt = touched ? new VanillaOption(new PlainVanillaPayoff(type, K), new EuropeanExercise(ed))
                        : (Instrument)new DoubleBarrierOption(bt, Math.Min(L, H), Math.Max(L, H), a.Rebate, new PlainVanillaPayoff(type, K), new EuropeanExercise(ed));
                    opt.setPricingEngine(touched ? new AnalyticEuropeanEngine(process) : (IPricingEngine)new AnalyticDoubleBarrierEngine(process, 5));
                }
                else if (ot == OptionType.KnockOut || ot == OptionType.KnockIn || ot == OptionType.ReverseKnockOut || ot == OptionType.ReverseKnockIn)
                {
                    bool knockIn = ot == OptionType.KnockIn || ot == OptionType.ReverseKnockIn, up = Up(a.HDirection, H, S);
                    var bt = up ? (knockIn ? Barrier.Type.UpIn : Barrier.Type.UpOut) : (knockIn ? Barrier.Type.DownIn : Barrier.Type.DownOut);
                    // a spot on or past the barrier has touched it: knocked out the option is its rebate, knocked in the plain option
                    bool touched = up ? S >= H : S <= H;
                    if (touched && !knockIn) return a.Rebate;
                    opt = touched ? new VanillaOption(new PlainVanillaPayoff(type, K), new EuropeanExercise(ed))
                        : (Instrument)new BarrierOption(bt, H, a.Rebate, new PlainVanillaPayoff(type, K), new EuropeanExercise(ed));
                    opt.setPricingEngine(touched ? new AnalyticEuropeanEngine(process) : pde ? (IPricingEngine)new FdBlackScholesBarrierEngine(process) : new AnalyticBarrierEngine(process));
                }
                else if (ot == OptionType.Digital)
                {
                    opt = new VanillaOption(new CashOrNothingPayoff(type, K, 1), new EuropeanExercise(ed));
                    opt.setPricingEngine(new AnalyticEuropeanEngine(process));
                }
                // without a positive domestic rate an American put is never exercised early (Barone-Adesi-Whaley fails there): it prices as the European
                else if (american && (IsCall(a.Type) || rd > 0))
                {
                    opt = new VanillaOption(new PlainVanillaPayoff(type, K), new AmericanExercise(d, ed));
                    opt.setPricingEngine(pde ? (IPricingEngine)new FdBlackScholesVanillaEngine(process, 100, 100) : new BaroneAdesiWhaleyApproximationEngine(process));
                }
                else
                {
                    opt = new VanillaOption(new PlainVanillaPayoff(type, K), new EuropeanExercise(ed));
                    opt.setPricingEngine(pde ? (IPricingEngine)new FdBlackScholesVanillaEngine(process, 100, 100) : new AnalyticEuropeanEngine(process));
                }
                return opt.NPV();
            }
        }

        /// <summary>The barrier's side as the arguments give it; where they give none, the side of spot it lies on.</summary>
        static bool Up(BarrierDirection d, double H, double S)
        {
            if (d == BarrierDirection.Down || d == BarrierDirection.DOWN_IN || d == BarrierDirection.Down_Out) return false;
            return d == BarrierDirection.Up || d == BarrierDirection.UP_IN || d == BarrierDirection.Up_Out || H > S;
        }

        /// <summary>
        /// Value at or after expiry, with the barrier terms applied to that spot as before expiry: a spot on or past a barrier has touched it.
        /// A touch pays 1 touched, a no-touch untouched; knocked out or not knocked in the option is its rebate, else the plain payoff.
        /// </summary>
        static double Intrinsic(FxArguments a, double S, double K)
        {
            bool itm = IsCall(a.Type) ? S > K : S < K;
            double plain = Math.Max(0, IsCall(a.Type) ? S - K : K - S), H = a.H, L = a.L;
            var ot = a.OptionType;
            bool touched = Up(a.HDirection, H, S) ? S >= H : S <= H, outside = S <= Math.Min(L, H) || S >= Math.Max(L, H);
            if (ot == OptionType.OneTouch) return touched ? 1 : 0;
            if (ot == OptionType.NoTouch) return touched ? 0 : 1;
            if (ot == OptionType.DoubleNoTouch || ot == OptionType.DTOUCH) return outside ? 0 : 1;
            if (ot == OptionType.KnockOut || ot == OptionType.ReverseKnockOut) return touched ? a.Rebate : plain;
            if (ot == OptionType.KnockIn || ot == OptionType.ReverseKnockIn) return touched ? plain : a.Rebate;
            if (ot == OptionType.DoubleKnockOut) return outside ? a.Rebate : plain;
            if (ot == OptionType.DoubleKnockIn) return outside ? plain : a.Rebate;
            // H knocks out, L knocks in (KIKO when L lies below): one spot is knocked in past L, else knocked out or never in
            if (ot == OptionType.KiKo) return (L < H ? S <= L : S >= L) ? plain : a.Rebate;
            if (ot == OptionType.Digital) return itm ? 1 : 0;
            return plain;
        }

        public FxGreeks CalAll(FxArguments a)
        {
            FillMarket(a);
            DateTime today = Day(a.TradeDate);
            double S = OnFutures(a) ? a.F : a.S, V = a.V, rd = a.rd, rf = OnFutures(a) ? a.rd : a.rf, K = a.K;
            // a tree's price steps between its nodes: its spot greeks take a wider bump
            double h = S * (a.OptionType == OptionType.KiKo ? 1e-2 : 1e-4);
            Func<double, double, double, double, DateTime, double> f = (s, v, d, r, day) => Npv(a, s, v, d, r, day, K);
            // the premium also written back into the arguments, where the lifecycle tickets read it
            double p = a.P = f(S, V, rd, rf, today);
            double up = f(S + h, V, rd, rf, today), dn = f(S - h, V, rd, rf, today);
            double vu = f(S, V + 0.01, rd, rf, today), vd = f(S, Math.Max(V - 0.01, 1e-6), rd, rf, today);
            double delta = (up - dn) / (2 * h);
            double t = Years(a.TradeDate, a.ExpiryDate);
            return new FxGreeks
            {
                P = p, Delta = delta, DeltaFwd = delta * (1 + rf * t), Gamma = (up - 2 * p + dn) / (h * h),
                Vega = (vu - vd) / 2, Volga = vu - 2 * p + vd, Theta = f(S, V, rd, rf, today.AddDays(1)) - p,
                Rho_d = (f(S, V, rd + 1e-4, rf, today) - f(S, V, rd - 1e-4, rf, today)) / 2 * 100,
                Rho_f = (f(S, V, rd, rf + 1e-4, today) - f(S, V, rd, rf - 1e-4, today)) / 2 * 100,
                Rho = (f(S, V, rd + 1e-4, rf, today) - f(S, V, rd - 1e-4, rf, today)) / 2 * 100,
                LegNum = a.LegNum, Code = a.Code, Pair = a.Pair, Type = a.Type, OptionType = a.OptionType, DealDirection = a.DealDirection,
                TradeDate = a.TradeDate, ExpiryDate = a.ExpiryDate, K = K, V = V, S = S
            };
        }

        public List<FxGreeks> CalAll(List<FxArguments> args) { return args.Select(CalAll).ToList(); }

        /// <summary>x in [lo, hi] with g(x) = 0 by bisection (NaN when g does not change sign).</summary>
        static double Solve(Func<double, double> g, double lo, double hi)
        {
            double glo = g(lo), ghi = g(hi);
            if (double.IsNaN(glo) || double.IsNaN(ghi) || glo * ghi > 0) return double.NaN;
            for (int i = 0; i < 100 && hi - lo > 1e-10 * Math.Max(1, Math.Abs(hi)); i++)
            {
                double m = (lo + hi) / 2, gm = g(m);
                if (gm * glo > 0) { lo = m; glo = gm; } else hi = m;
            }
            return (lo + hi) / 2;
        }

        public double CalImpliedVolatility(FxArguments a)
        {
            DateTime today = Day(a.TradeDate);
            return Solve(v => Npv(a, OnFutures(a) ? a.F : a.S, v, a.rd, OnFutures(a) ? a.rd : a.rf, today, a.K) - a.P, 1e-4, 5);
        }

        public double CalStrikePriceByPremiumAndVol(FxArguments a)
        {
            DateTime today = Day(a.TradeDate);
            return Solve(k => Npv(a, a.S, a.V, a.rd, a.rf, today, k) - a.P, a.S * 0.01, a.S * 5);
        }

        public void CalStrikePriceByPremium(FxArguments a)
        {
            if (a.K > 0 && !double.IsNaN(a.K)) a.V = CalImpliedVolatility(a);
            else a.K = CalStrikePriceByPremiumAndVol(a);
        }

        public double CalFwdRate(double S, double rd, double rf, string tradeDate, string expireDate)
        {
            double t = Years(tradeDate, expireDate);
            return S * (1 + rd * t) / (1 + rf * t);
        }

        static double Delta(double d) { return Math.Abs(d) > 1 ? Math.Abs(d) / 100 : Math.Abs(d); }

        public double CalStrikeByDelta(string callPutFlag, double fwdRate, double delta, double rf, double V, string tradeDate, string expiryDate)
        {
            double t = Years(tradeDate, expiryDate), sd = V * Math.Sqrt(t);
            double nd1 = Delta(delta) * Math.Exp(Cont(rf, t) * t);
            double d1 = IsCall(callPutFlag) ? InvNorm(nd1) : -InvNorm(nd1);
            return fwdRate * Math.Exp(-d1 * sd + sd * sd / 2);
        }

        static double InvNorm(double p) { return new InverseCumulativeNormal().value(Math.Min(Math.Max(p, 1e-12), 1 - 1e-12)); }

        public double CalStrikeByType(string strikeType, string callPutFlag, double S, double rd, double rf, double V, string tradeDate, string expiryDate)
        {
            double F = CalFwdRate(S, rd, rf, tradeDate, expiryDate), t = Years(tradeDate, expiryDate);
            string s = (strikeType ?? "").Trim().ToUpperInvariant();
            if (s == "ATMS" || s == "SPOT") return S;
            if (s == "DNS") return F * Math.Exp(V * V * t / 2);
            var d = Regex.Match(s, @"^([\d.]+)\s*D$");
            if (d.Success) return CalStrikeByDelta(callPutFlag, F, double.Parse(d.Groups[1].Value, CultureInfo.InvariantCulture), rf, V, tradeDate, expiryDate);
            var pc = Regex.Match(s, @"^([\d.]+)\s*%\s*(OTM|ITM)(S|F)$");
            if (pc.Success) return Percent(pc, callPutFlag, pc.Groups[3].Value == "S" ? S : F);
            return CalStrikeByType(strikeType, callPutFlag, F);
        }

        static double Percent(Match m, string cp, double reference)
        {
            double x = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) / 100;
            bool above = (m.Groups[2].Value == "OTM") == IsCall(cp);
            return reference * (above ? 1 + x : 1 - x);
        }

        public double CalStrikeByType(string strikeType, string callPutFlag, double fwdRate)
        {
            string s = (strikeType ?? "").Trim().ToUpperInvariant();
            if (s == "ATMF" || s == "ATM" || s == "ATMS") return fwdRate;
            var pc = Regex.Match(s, @"^([\d.]+)\s*%\s*(OTM|ITM)(F|S)$");
            if (pc.Success) return Percent(pc, callPutFlag, fwdRate);
            throw new ArgumentException("strike type " + strikeType + " needs spot, rates and volatility");
        }

        static string Relative(double K, string cp, double reference, string suffix)
        {
            double x = Math.Round((K / reference - 1) * 100, 2);
            if (x == 0) return "ATM" + suffix;
            bool otm = (x > 0) == IsCall(cp);
            return Math.Abs(x).ToString("0.##", CultureInfo.InvariantCulture) + "%" + (otm ? "OTM" : "ITM") + suffix;
        }

        public string CalTypeByStrike(double strikePrice, string callPutFlag, double fwdRate) { return Relative(strikePrice, callPutFlag, fwdRate, "F"); }

        public string CalTypebyStrike(string globalType, double strikePrice, string callPutFlag, double S, double rd, double rf, double V, string tradeDate, string expiryDate)
        {
            string g = (globalType ?? "").Trim().ToUpperInvariant();
            double F = CalFwdRate(S, rd, rf, tradeDate, expiryDate);
            if (Regex.IsMatch(g, @"^[\d.]+\s*D$"))
                return Math.Abs(CalDeltaByTenorType("Spot", "percent", callPutFlag, S, F, rd, rf, strikePrice, V, tradeDate, expiryDate)).ToString("0.##", CultureInfo.InvariantCulture) + "D";
            if (g.EndsWith("S") && !g.StartsWith("DNS")) return Relative(strikePrice, callPutFlag, S, "S");
            return Relative(strikePrice, callPutFlag, F, "F");
        }

        public double CalDeltaByTenorType(string tenorType, string displayType, string callPutFlag, double S, double fwdRate, double rd, double rf, double K, double V, string tradeDate, string expireDate)
        {
            double t = Years(tradeDate, expireDate), sd = V * Math.Sqrt(t);
            double d1 = (Math.Log(fwdRate / K) + sd * sd / 2) / sd;
            var n = new CumulativeNormalDistribution();
            double fwdDelta = IsCall(callPutFlag) ? n.value(d1) : n.value(d1) - 1;
            double delta = (tenorType ?? "").Trim().StartsWith("F", StringComparison.OrdinalIgnoreCase) ? fwdDelta : fwdDelta * Math.Exp(-Cont(rf, t) * t);
            return (displayType ?? "").Trim().Equals("percent", StringComparison.OrdinalIgnoreCase) ? delta * 100 : delta;
        }

        /// <summary>
        /// The market inputs a caller leaves NaN (all of them when it gives no spot above 0) are taken for a.Pair and written back into a: S the mid of the
        /// stored spot quote, rd and rf (fractions) from the quote and base currency deposit curves of the pair's
        /// volatility surface to the expiry, V (also when not above 0) from the surface (bid vol for Buy/Bid, ask vol for Sell/Offer, else mid).
        /// </summary>
        static void FillMarket(FxArguments a)
        {
            bool noSpot = !(a.S > 0);
            if (string.IsNullOrEmpty(a.Pair) || !(noSpot || double.IsNaN(a.V) || a.V <= 0 || double.IsNaN(a.rd) || double.IsNaN(a.rf))) return;
            if (noSpot)
            {
                var rate = SpringHelper.GetObject<IPrice>("PricingHandler").GetNewPrice(new PriceParas { Symbol = a.Pair, Type = "01" });
                var prices = rate == null ? null : rate.NOMDEntries.Where(e => e.Ofr_Prc.HasValue).Select(e => (double)e.Ofr_Prc.Value).ToList();
                if (prices != null && prices.Count > 0) a.S = prices.Average();
            }
            var surface = SpringHelper.GetObject<IVolSurface>("IVolSurface");
            var vs = surface.GetVolsurfaceByPair(a.Pair);
            string trade = (a.TradeDate ?? "").Replace("/", "").Replace("-", ""), expiry = (a.ExpiryDate ?? "").Replace("/", "").Replace("-", "");
            int t, e;
            if (vs != null && int.TryParse(trade, NumberStyles.None, CultureInfo.InvariantCulture, out t) && int.TryParse(expiry, NumberStyles.None, CultureInfo.InvariantCulture, out e))
            {
                var rates = SpringHelper.GetObject<IFloatingRates>("IFloatingRates");
                if ((double.IsNaN(a.rd) || noSpot) && !string.IsNullOrEmpty(vs.Ccy2depocurve)) a.rd = (double)rates.GetFloatingRate(vs.Ccy2depocurve, t, e);
                if ((double.IsNaN(a.rf) || noSpot) && !string.IsNullOrEmpty(vs.Ccy1depocurve)) a.rf = (double)rates.GetFloatingRate(vs.Ccy1depocurve, t, e);
            }
            if (double.IsNaN(a.V) || a.V <= 0)
                a.V = surface.GetImpliedVolByPair(a.Pair, a.DealDirection, a.Type, a.S, a.rd, a.rf, a.K, trade, expiry, "S");
        }
    }
}
