// Stand-in for Ats.Model.RN.RonaTargetdestAlgo: one algorithm a target destination offers
namespace Ats.Model.RN
{
    public partial class RonaTargetdestAlgo
    {
        public string Algorithms { get; set; }
        public string TargetdestShortName { get; set; }
        public string Description { get; set; }
    }
}
