// Stand-in for Ats.Model.RN.RonaCustomer: one trading customer
namespace Ats.Model.RN
{
    public partial class RonaCustomer
    {
        public string Shortname { get; set; }
        public string Description { get; set; }
    }
}
