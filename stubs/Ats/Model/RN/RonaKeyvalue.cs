// Stand-in for Ats.Model.RN.RonaKeyvalue: one key/value setting (choice lists such as venues, algorithms, times in force)
namespace Ats.Model.RN
{
    public partial class RonaKeyvalue
    {
        public string KeyName { get; set; }
        public string KeyValue { get; set; }
        public string Description { get; set; }
    }
}
