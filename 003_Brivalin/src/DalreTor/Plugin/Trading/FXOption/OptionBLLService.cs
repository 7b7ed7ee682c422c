/*
 * Backs an FX option screen with fixed lookup data, simulated quotes and pricing. Periods, pairs,
 * code-to-name mappings and pair marks are built from literals on every call. Dates and rates go
 * to the injected ICalender and IPrice. Premiums and greeks come from the injected FxOptionPricing
 * engine, whose CalAll can write market inputs back into the FxArguments it receives. Each
 * injected property must be set before the methods that use it are called.
 */
using System;
using System.Collections.Generic;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Model.Pricing;
using Brivalin.Common.Core;
using Brivalin.Common.Calender;
using Brivalin.Common.Price;
using Brivalin.Common.Data;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DX.Common.Option;
using FxGreeks = Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks;
using Ats.Foundation.Common.FxOptionPricing;


namespace Brivalin.DalreTor.Plugin.Trading.FXOption
{
    public class OptionBLLService : BaseBLLService, IOptionBLLService
    {
        public ICalender ICalender { get; set; }
        public IPrice IPrice { get; set; }
        public IAdbChoices IAdbChoices { get; set; }

        public Brivalin.DX.Common.Option.IFxoPair IFxoPair { get; set; }

        public Brivalin.DX.Common.Option.IFxOptionPricing FxOptionPricing { get; set; }

        public decimal SimulatePrice()
        {
            // A new Random is created on every call.
            System.Random ran = new System.Random();
            // Next(1, 10000) yields 1 to 9999, so the result lies between 6.0001 and 6.9999; for
            // example, 2500 gives 6.25.
            int factor = ran.Next(1, 10000);
            decimal ofr = factor * 0.0001M + 6;
            return ofr;
        }
        public decimal SimulatePoint()
        {
            System.Random ran = new System.Random();
            // Next(1, 100) yields 1 to 99, so the result lies between 13.01 and 13.99; for
            // example, 50 gives 13.5.
            int factor = ran.Next(1, 100);
            decimal ofr = factor * 0.01M + 13;
            return ofr;
        }
        public string[] GetPeriods()
        {
            string ps = "1D;1W;2W;1M;2M;3M;1Y";
            // Splitting on ';' gives seven tenor codes, shortest first.
            return ps.Split(';');
        }
        public DateTime AdvanceDate(string ccy, int startdate, string period)
        {
            return ICalender.AdvanceDate(ccy, startdate, period);
        }
        public string[] GetPairs()
        {
            // A fixed list, independent of the pairs that FxoPair loads.
            string[] array = { "USD/CNY", "AMT/JPY" };
            return array;
        }

        public BidirectionalMapping<string, string> getYKFXOQuantoCCY()
        {
            BidirectionalMapping<string, string> ccys = new BidirectionalMapping<string, string>();
            // Keys are single-letter codes and values are display names.
            ccys.Add("C", "CNY");
            return ccys;
        }

        public BidirectionalMapping<string, string> getYKFXOExcercieseType()
        {
            BidirectionalMapping<string, string> bms = new BidirectionalMapping<string, string>();
            bms.Clear();
            bms.Add("E", "European");
            bms.Add("A", "American");
            return bms;
        }

        public BidirectionalMapping<string, string> getYKFXOWindowsType()
        {
            BidirectionalMapping<string, string> bms = new BidirectionalMapping<string, string>();
            bms.Clear();
            bms.Add("F", "Fwd Start");
            bms.Add("E", "Early End");
            return bms;
        }

        /// <summary>
        /// Every pair other than "USD/CNY" gets the second entry. ReferenceMkt holds the literal
        /// text "Null" or "IsNull", not a null reference. Time is the cut-off as HHmm, as the
        /// option terms read it.
        /// </summary>
        public List<PairMark> getPairMark(string pair)
        {
            List<PairMark> l = new List<PairMark>();
            PairMark m = new PairMark();
            // Only the exact string "USD/CNY" matches; the comparison is ordinal and
            // case-sensitive. Either branch puts exactly one entry in the list.
            if (pair == "USD/CNY")
            {
                m.Address = "Beijing";
                m.Time = "1500";
                m.ReferenceMkt = "Null";
                l.Add(m);
            }
            else
            {
                m.Address = "Shanghai";
                m.Time = "1600";
                m.ReferenceMkt = "IsNull";
                l.Add(m);
            }
            return l;
        }

        /// <summary>
        /// The market quote of the option po describes, per unit: Bid the engine's premium at the bid side (Buy), Ask at
        /// the ask side (Sell); Spot and Volatility the engine used for po's side (market inputs po leaves NaN are taken
        /// for its pair and written back into po).
        /// </summary>
        public List<CCYMkrt> getCCYMark(FxArguments po, FxGreeks greek)
        {
            List<CCYMkrt> l = new List<CCYMkrt>();
            CCYMkrt m = new CCYMkrt();

            // The caller's direction and volatility are saved because each CalAll call changes po.
            DealDirection direction = po.DealDirection;
            double v = po.V;
            po.DealDirection = DealDirection.Buy;
            FxGreeks bid = FxOptionPricing.CalAll(po);
            // Keeps the volatility the bid-side call used before it is reset.
            double bidV = po.V;
            // Restoring V before the Sell call lets the ask side fill its own volatility, instead
            // of reusing what the bid call wrote.
            po.V = v;
            po.DealDirection = DealDirection.Sell;
            FxGreeks ask = FxOptionPricing.CalAll(po);
            po.DealDirection = direction;
            // After a Sell, po already holds the ask-side V from the last call, so only a Buy
            // needs the bid-side V put back.
            if (direction == DealDirection.Buy) po.V = bidV;

            // a figure the engine could not compute (NaN) is shown as 0, as getGreeks does
            m.Ask = double.IsNaN(ask.P) ? 0 : (decimal)ask.P;
            m.Bid = double.IsNaN(bid.P) ? 0 : (decimal)bid.P;
            m.Spot = double.IsNaN(po.S) ? 0 : (decimal)po.S;
            m.Volatility = double.IsNaN(po.V) ? 0 : (decimal)po.V;
            l.Add(m);

            return l;
        }
        /// <summary>
        /// Prices po once, at its own deal direction, and returns a single entry holding only the
        /// greeks; each greek the engine returns as NaN is stored as 0. CalAll may also fill NaN
        /// inputs in po.
        /// </summary>
        public List<CCYMkrt> getGreeks(FxArguments po)
        {
            List<CCYMkrt> l = new List<CCYMkrt>();
            CCYMkrt m = new CCYMkrt();
            FxGreeks greek = FxOptionPricing.CalAll(po);

            if(double.IsNaN(greek.Delta))
            {
                m.Delta = 0;
            }
            else
            {
                m.Delta = greek.Delta;
            }
            if (double.IsNaN(greek.Gamma))
            {
                m.Gamma = 0;
            }
            else
            {
                m.Gamma = greek.Gamma;
            }
            if (double.IsNaN(greek.Rho_d))
            {
                m.Rho_d = 0;
            }
            else
            {
                m.Rho_d = greek.Rho_d;
            }
            if (double.IsNaN(greek.Rho_f))
            {
                m.Rho_f = 0;
            }
            else
            {
                m.Rho_f = greek.Rho_f;
            }
            if (double.IsNaN(greek.Theta))
            {
                m.Theta = 0;
            }
            else
            {
                m.Theta = greek.Theta;
            }
            if (double.IsNaN(greek.Vega))
            {
                m.Vega = 0;
            }
            else
            {
                m.Vega = greek.Vega;
            }
            l.Add(m);

            return l;
        }

        public OfrRate GetNewPrice(PriceParas paras)
        {
            // Delegates to the injected IPrice with no change to the parameters.
            return this.IPrice.GetNewPrice(paras);
        }


    }
}
