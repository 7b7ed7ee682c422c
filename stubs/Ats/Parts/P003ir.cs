// Stand-in additions for 003's IR option pricing and IRS/CRS panels: the points of an IR volatility cube row, the execution id of swap deals
namespace Ats.Model.DX
{
    /// <summary>One point of a cube: option expiry tenor (Expiry, e.g. "1Y"), underlying swap tenor (Tenor, e.g. "5Y"), normal volatility in bp (Vol).</summary>
    public partial class Irvolcube
    {
        public string Expiry { get; set; }
        public string Tenor { get; set; }
        public string Vol { get; set; }
    }
}

namespace Ats.Model.DalreTor
{
    /// <summary>The execution id the IRS/CRS services look a swap deal and its legs up by.</summary>
    public partial class DalretorDealSwapdeals
    {
        public string Execid { get; set; }
    }

    public partial class DalretorDealSwapdealsLegs
    {
        public string Execid { get; set; }
    }
}
