/*
 * Enumerates five cache group kinds with implicit values zero through four.
 */
namespace Brivalin.Plugin.Quariro.Utilities.CounterParty
{
    public enum CacheType
    {
        GROUPTYPE_L,
        GROUPTYPE_D,
        GROUPTYPE_B,
        GROUPTYPE_G,
        GROUPTYPE_P,
    }
}
