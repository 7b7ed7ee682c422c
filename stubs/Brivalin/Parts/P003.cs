// Stand-in for platform pieces the 003 trading part uses (added by 003)
namespace Brivalin.Quariro.Model.Det.Objects
{
    /// <summary>Order side codes: 1 = the client buys, 2 = the client sells.</summary>
    public enum SideEnumYK
    {
        Buy = 1,
        Sell = 2
    }
}
