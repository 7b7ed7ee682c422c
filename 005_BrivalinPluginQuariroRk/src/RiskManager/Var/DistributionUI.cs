/*
 * Distribution tab of the VaR screen. Each simulated P&L of the report falls into one of ten
 * equal-width bands between the lowest and highest value, and the bands are the grid rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    /// <summary>分布：the simulated P&amp;L of the chosen VaR report counted in ten equal bands.</summary>
    public class DistributionUI : VarTabUI
    {
        /// <summary>One band of the distribution.</summary>
        public class Band
        {
            public decimal From { get; set; }
            public decimal To { get; set; }
            public int Count { get; set; }
        }

        public DistributionUI()
        {
            this.Name = "DistributionUI";
            AddColumn("From", "损益下限");
            AddColumn("To", "损益上限");
            AddColumn("Count", "次数");
        }

        protected override IList Rows()
        {
            // Samples without a P&L are ignored, and no values at all gives no bands.
            List<decimal> pl = IVarBLLService.SelectVarposSource(ReportId).Where(s => s.Plportccy.HasValue).Select(s => s.Plportccy.Value).ToList();
            List<Band> bands = new List<Band>();
            if (pl.Count == 0) return bands;
            decimal min = pl.Min(), width = (pl.Max() - min) / 10;
            for (int i = 0; i < 10; i++)
            {
                // Bands are half-open except the last, which ends exactly at the maximum so that
                // value is counted. Values from −50 to 50 give width 10; equal values give width 0
                // and all land in the tenth band.
                decimal from = min + width * i, to = i == 9 ? pl.Max() : from + width;
                bands.Add(new Band { From = from, To = to, Count = pl.Count(v => v >= from && (i == 9 ? v <= to : v < to)) });
            }
            return bands;
        }
    }
}
