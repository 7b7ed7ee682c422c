// Stand-in for Ats.Model.RN.RonaTargetdestAccout: one account at a target destination, held by a customer
namespace Ats.Model.RN
{
    public partial class RonaTargetdestAccout
    {
        public string Accout { get; set; }
        public string TargetdestShortName { get; set; }
        public string CustomerShortname { get; set; }
        public string Description { get; set; }
    }
}
