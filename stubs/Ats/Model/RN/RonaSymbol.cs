// Stand-in for Ats.Model.RN.RonaSymbol: one trading symbol
namespace Ats.Model.RN
{
    public partial class RonaSymbol
    {
        public string ShortName { get; set; }
        public string Description { get; set; }
    }
}
