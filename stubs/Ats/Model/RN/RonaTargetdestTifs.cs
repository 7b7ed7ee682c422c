// Stand-in for Ats.Model.RN.RonaTargetdestTifs: one time in force a target destination accepts
namespace Ats.Model.RN
{
    public partial class RonaTargetdestTifs
    {
        public string Timeinforce { get; set; }
        public string TargetdestShortName { get; set; }
        public string Description { get; set; }
    }
}
