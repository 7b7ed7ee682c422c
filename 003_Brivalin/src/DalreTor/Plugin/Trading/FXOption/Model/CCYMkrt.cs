/*
 * Holds one currency pair's market snapshot for serialization: prices, rates and volatility as
 * decimals, and greeks as doubles.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Model
{
    /// <summary>
    /// 货币对市场数据: spot, bid/ask, rates, volatility and greeks of a pair.
    /// </summary>
    [Serializable]
    public class CCYMkrt
    {
        /// <summary>
        /// Plain properties with no checks, so the bid is never compared with the ask and the spot
        /// is not derived from them.
        /// </summary>
        public decimal Ask { get; set; }
        public decimal Bid { get; set; }
        public double Delta { get; set; }
        public double Gamma { get; set; }
        public decimal InterestRd { get; set; }
        public decimal InterestRf { get; set; }
        public double Rho_d { get; set; }
        public double Rho_f { get; set; }
        public decimal Spot { get; set; }
        public double Theta { get; set; }
        public double Vega { get; set; }
        public decimal Volatility { get; set; }
    }
}
