namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// One parameter of a trading group at a location (ATSGROUP_PARAMETERS): the key, its value and a
    /// description. TradingPricingSetupGUI edits them; OrganizationDataSource reads and stores them.
    /// </summary>
    public class AtsgroupParameters
    {
        public string AtsgroupShortname { get; set; }
        public string Location { get; set; }
        public string Parameterskey { get; set; }
        public string Parametersvalue { get; set; }
        public string Parameterscommon { get; set; }
    }

    /// <summary>
    /// The parameter keys of a trading group, in upper case (stored keys are compared after Trim().ToUpper()).
    /// </summary>
    public static class AtsgroupParametersKey
    {
        /// <summary>牌价浏览[交易专用]</summary>
        public const string RatePanel = "RATEPANEL";
        /// <summary>基准价监控[临时点差调整、以及手工报价]</summary>
        public const string StandardRateMonitor = "STANDARDRATEMONITOR";
        /// <summary>牌价监控[用于起停固定点差调整后的牌价,及牌价点差设置]</summary>
        public const string RateMonitor = "RATEMONITOR";
        /// <summary>自动交易[自动交易金额]</summary>
        public const string AutoTrade = "AUTOTRADE";
        /// <summary>交易权限[目前只支持 即期，远期]</summary>
        public const string InstrumentPermission = "INSTRUMENTPERMISSION";
    }
}
