// Stand-in additions for 003's commodity option sheets: the deal type an option argument carries (trading book or commodity)
namespace Ats.Foundation.Common.FxOptionPricing.Model
{
    /// <summary>What the priced option is for: a trading (FX) deal or a commodity (futures) option.</summary>
    public enum DealType { Trading, COMMODITY }

    public partial class FxArguments
    {
        public DealType DealType { get; set; }
    }

    public partial class Leg
    {
        public DealType DealType { get; set; }
    }
}
