/*
 * Fixed two-character codes for spot, forward and swap transaction types.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models
{
    public class ExrtTxnTpcd
    {
        public const string Spot = "01";//即期
        public const string Fwd = "02";//远期
        public const string Swap = "03";//掉期
    }
}
