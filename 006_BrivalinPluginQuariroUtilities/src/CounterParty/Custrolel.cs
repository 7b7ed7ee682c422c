namespace Brivalin.Plugin.Quariro.Utilities.CounterParty
{
    /// <summary>A counterparty and one of its roles, as the tree shows them.</summary>
    public class Custrolel
    {
        public string Cust { get; set; }
        public string Custrole { get; set; }
    }
}
