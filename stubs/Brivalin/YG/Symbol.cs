// Stand-in for the platform's YG symbol as a rate panel or rate table shows it
namespace Brivalin.YG.Common.Model
{
    /// <summary>A symbol a user shows on a rate panel or rate table.</summary>
    public partial class Symbol
    {
        public string Account { get; set; }
        public string TradingStyle { get; set; }
        public string Shortname { get; set; }
        public string Tenor { get; set; }
        public string Order { get; set; }
        public string SymbolGroupId { get; set; }
        public bool IsBrwaConfig { get; set; }
    }
}
