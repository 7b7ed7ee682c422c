/*
 * Gives each deal event type a fixed integer code, with None as zero. The values are written out
 * explicitly, so reordering the members does not change any code.
 */
namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// 交易事件类型（与DealsSourceEventDB对应）
    /// </summary>
    public enum DealsObjectEnum
    {
        /// <summary>
        /// Zero, so default(DealsObjectEnum) and a newly created field both read as None.
        /// </summary>
        None = 0,
        SpotDealsObject = 1,                    // 既期
        ForwardDealsObject = 2,                 // 远期
        FxSwapDealsObject = 3,                  // Swap
        IAMDealsObject = 4,                      // 外汇拆借
        IRSCRSDealsObject = 5,                // 利率/货币互换
        FxOptionsDealsObject = 6,          // FXO
        YsOptionsDealsObject = 7,          // YSO
        BarrierDealsObject = 8,               // 障碍期权
        DigitalDealsObject = 9,                // 二元期权
        CombinedFxOptionsDealsObject = 10,     // 组合期权
        FutureForwardDealsObject = 11,          // 期货-远期
        CommodityOptionsDealsObject = 12,       // 商品期权
        FxoStrategyDealsObject = 13,             // 期权策略
        GoldSpotDealsObject = 14,             // 贵金属既期
        STDDealsObject = 15,                    // 结构性存款
        STDCloseDealsObject = 16,              // 结构性存款(展期到期)
        /// <summary>
        /// The codes run from 0 to 17 with no gaps or duplicates.
        /// </summary>
        StructurationDealsObject = 17         // Swaption
    }
}
