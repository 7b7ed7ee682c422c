/*
 * Holds one leg of an FX option strategy: its terms, barrier settings, market inputs and greeks,
 * as a serializable record. Clone gives a member-by-member copy.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Model
{
    /// <summary>
    /// 期权腿: one leg of an option strategy (terms, market data and greeks).
    /// </summary>
    [Serializable]
    public class Legs : ICloneable
    {
        public decimal CalQty { get; set; }
        /// <summary>
        /// Strike, expiry and several greeks are strings; StrikeValue, Notionals and the rho and
        /// vol fields carry numeric values.
        /// </summary>
        public string CallPut { get; set; }
        public string CallPutCcy { get; set; }
        public string DeliveryDate { get; set; }
        public string Direction { get; set; }
        public string ExpireDate { get; set; }
        public string ExpireTenor { get; set; }
        public double Forward { get; set; }
        public decimal InterestRd { get; set; }
        public decimal InterestRf { get; set; }
        public string KiBarrierDir { get; set; }
        public string KiBarrierType { get; set; }
        public string KoBarrierDir { get; set; }
        public string KoBarrierType { get; set; }
        public string LegNum { get; set; }
        /// <summary>
        /// The change-date panel shows this as the deal amount through decimal ToString.
        /// </summary>
        public decimal Notionals { get; set; }
        public string OptionType { get; set; }
        public string Payment { get; set; }
        public decimal PremiumSpread { get; set; }
        public decimal RemainCalLastQty { get; set; }
        public decimal RemainLastQty { get; set; }
        public double Rhod { get; set; }
        public double Rhof { get; set; }
        public string Strike { get; set; }
        public string StrikeType { get; set; }
        public decimal StrikeValue { get; set; }
        public string TradeDate { get; set; }
        public double Vol { get; set; }
        public string WindowEnd { get; set; }
        public string WindowStart { get; set; }
        public string delta { get; set; }
        public string gamma { get; set; }
        public double premium { get; set; }
        public string price { get; set; }
        public string rho { get; set; }
        public double spot { get; set; }
        public string theta { get; set; }
        public string vega { get; set; }
        public string volga { get; set; }

        /// <summary>
        /// MemberwiseClone copies every field; since all fields are strings (immutable) or numbers,
        /// changing the copy's properties never affects the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
