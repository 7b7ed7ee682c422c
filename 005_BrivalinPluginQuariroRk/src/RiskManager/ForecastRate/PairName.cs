namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    /// <summary>货币对名称：a pair short name as listed in the forecast grid.</summary>
    public class PairName
    {
        public string Pairshrtname { get; set; }
    }
}
