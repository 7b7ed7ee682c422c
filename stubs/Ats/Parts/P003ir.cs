// Stand-in additions for 003's IR option pricing: the points of an IR volatility cube row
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
