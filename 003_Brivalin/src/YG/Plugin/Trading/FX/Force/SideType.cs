namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    /// <summary>
    /// 报价方向：order.Side 为 1 时客户按卖价（Offer/Ask）成交，为 2 时按买价（Bid）成交。
    /// </summary>
    public enum SideType
    {
        MarketOffer = 1,
        MarketBid = 2
    }
}
