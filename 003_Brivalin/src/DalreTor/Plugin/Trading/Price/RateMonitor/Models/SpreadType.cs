/*
 * String names for the spread kinds; the spread models take SPOT or FWD as their starting
 * SymbolType.
 */
using System.Xml.Serialization;
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    public class SpreadType
    {
        public static readonly string SPOT = "SPOT";
        public static readonly string FWD = "FWD";
        public static readonly string SWAP = "SWAP";
    }
}
