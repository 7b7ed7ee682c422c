namespace Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder
{
    /// <summary>
    /// 买卖方向: IInquiryOrder.Side codes, 1 = the client buys, 2 = the client sells.
    /// </summary>
    public enum SideFlag
    {
        Buy = 1,
        Sell = 2
    }
}
