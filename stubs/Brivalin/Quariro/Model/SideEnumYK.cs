// Stand-in for the platform's order side codes
namespace Brivalin.Quariro.Model.Det.Objects
{
    /// <summary>Order side codes: 1 = the client buys, 2 = the client sells.</summary>
    public enum SideEnumYK
    {
        Buy = 1,
        Sell = 2
    }
}
