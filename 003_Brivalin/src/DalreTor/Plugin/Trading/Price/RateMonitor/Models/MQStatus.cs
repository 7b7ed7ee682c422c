/*
 * Single-letter codes standing for the started and stopped states.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    public class MQStatus
    {
        public static readonly string Started = "V";
        public static readonly string Stoped = "I";
    }

}
