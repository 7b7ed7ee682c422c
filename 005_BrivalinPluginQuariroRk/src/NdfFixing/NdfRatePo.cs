namespace Brivalin.Plugin.Quariro.Rk.NdfFixing
{
    /// <summary>
    /// 即期定盘汇率：the fixing quote of one NDF pair as sent with the fixing batch
    /// ("PAIR=rate" in its parameter).
    /// </summary>
    public class NdfRatePo
    {
        public string Pair { get; set; }
        public string FixingSource { get; set; }
        public decimal? Rate { get; set; }
    }
}
