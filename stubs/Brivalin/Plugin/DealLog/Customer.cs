// Stand-in for the deal log's counterparty record
namespace Brivalin.Plugin.Quariro.DealManager.DealLog.Model
{
    /// <summary>A counterparty as the deal log lists it.</summary>
    public partial class Customer
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }
}
