// Stand-in for the Ats server rows the rate monitor (003 DalreTor prices) reads: price categories and the pairs each shows
namespace Ats.Model.DalreTor
{
    /// <summary>A price category (table PriceCategroy, read through the table cache).</summary>
    public partial class PriceCategroy
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public int DefaultShow { get; set; }
        public string InstrumentGroup { get; set; }
    }

    /// <summary>A pair a price category offers (IsShow "1": shown on the monitor, in Order).</summary>
    public partial class PriceCategroyPair
    {
        public string PairName { get; set; }
        public string PriceCategroyName { get; set; }
        public string IsShow { get; set; }
        public int Order { get; set; }
    }
}
