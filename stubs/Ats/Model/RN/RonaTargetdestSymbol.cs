// Stand-in for Ats.Model.RN.RonaTargetdestSymbol: one symbol a target destination trades
namespace Ats.Model.RN
{
    public partial class RonaTargetdestSymbol
    {
        public string SymbolShortName { get; set; }
        public string TargetdestShortName { get; set; }
    }
}
