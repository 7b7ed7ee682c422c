// Stand-in additions for 003's option pricing tool: historical volatility of futures prices, the price data a sheet publishes
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.DX;
using Ats.Model.DX;
using Brivalin.Common.Core;

namespace Brivalin.DX.Common.Option.HisVolCurve
{
    /// <summary>Historical volatility from the stored closing prices (Historicalvol rows) of a futures contract.</summary>
    public partial class HisVolImpl
    {
        public IHistoricalvolDALServer IHistoricalvolDALServer { get; set; }

        /// <summary>
        /// Annualised (252 days) standard deviation of the daily log returns of the last VolDays[0] returns of the contract,
        /// with FuturesNewPrice as the latest price when set; in percent (20 = 20%, as the sheets show it in the Vol % cell beside the 5% implied default), 0 with fewer than two returns.
        /// </summary>
        public double GetHisVol(HisVolArgument args)
        {
            var dal = IHistoricalvolDALServer ?? SpringHelper.GetObject<IHistoricalvolDALServer>("IHistoricalvolDALServer");
            var prices = Brivalin.Common.Data.StoreRows.Select(dal, "Historicalvol", "FuturesCodeShortname", args.FuturesCodeShortname)
                .OrderBy(r => r.Tradedate).Select(r => (double)r.Closeprice).Where(p => p > 0).ToList();
            if (args.FuturesNewPrice > 0) prices.Add(args.FuturesNewPrice);
            int days = args.VolDays != null && args.VolDays.Length > 0 && args.VolDays[0] > 0 ? args.VolDays[0] : prices.Count - 1;
            var returns = new List<double>();
            for (int i = Math.Max(1, prices.Count - days); i < prices.Count; i++) returns.Add(Math.Log(prices[i] / prices[i - 1]));
            if (returns.Count < 2) return 0;
            double mean = returns.Average();
            return Math.Sqrt(returns.Sum(r => (r - mean) * (r - mean)) / (returns.Count - 1) * 252) * 100;
        }
    }
}

namespace Brivalin.DX.Common.Option
{
    /// <summary>A price a pricing sheet publishes to the trading side.</summary>
    public partial class FxOptionPriceData { }
}
