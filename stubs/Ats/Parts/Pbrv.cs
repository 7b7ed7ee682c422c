// Stand-in members the platform stand-in (brv) reads on Ats data classes (the lead folds them into the owners' files)
namespace Ats.Model.DataManager.StaticData
{
    /// <summary>A batch service's control row: keyed by Servicename, Processname ("MANUAL_BATCH") and Location.</summary>
    public partial class Servicebatch
    {
        public string Servicename { get; set; }
        public string Processname { get; set; }
        public string Location { get; set; }
    }
}
