/*
 * Lists the four limit order actions; Submit is implicitly zero, so it is the default value.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder
{
    public enum LimitOrderAction
    {
        Submit,
        Complete,
        Amend,
        Cancelled
    }
}
