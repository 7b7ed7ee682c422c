// Stand-in for the price data an option pricing sheet publishes
using System.Data;

namespace Brivalin.DX.Common.Option
{
    /// <summary>A price a pricing sheet publishes to the trading side.</summary>
    public partial class FxOptionPriceData
    {
        /// <summary>Strategy name (Plain Vanilla, Straddle, Risk Reversal ...).</summary>
        public string AssetType { get; set; }
        /// <summary>The sheet's quote table: label in column 0, values per leg in the columns after.</summary>
        public DataTable DT { get; set; }
    }
}
