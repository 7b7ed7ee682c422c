namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    /// <summary>
    /// The market state picked on the rate monitor (normal, volatile, highly volatile): its name (the check box's Tag) and its text.
    /// </summary>
    public class MarketVolatileInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
