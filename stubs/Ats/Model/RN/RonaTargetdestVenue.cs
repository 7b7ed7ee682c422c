// Stand-in for Ats.Model.RN.RonaTargetdestVenue: one venue of a target destination
namespace Ats.Model.RN
{
    public partial class RonaTargetdestVenue
    {
        public string ShortName { get; set; }
        public string TargetdestShortName { get; set; }
        public string Description { get; set; }
    }
}
