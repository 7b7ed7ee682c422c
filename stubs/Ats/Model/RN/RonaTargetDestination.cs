// Stand-in for Ats.Model.RN.RonaTargetDestination: one target destination (where orders are routed)
namespace Ats.Model.RN
{
    public partial class RonaTargetDestination
    {
        public string ShortName { get; set; }
        public string Description { get; set; }
    }
}
