/*
 * Lists the swap option kinds; None, the first member, is the zero default.
 */
namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    public enum SwapOptionsType
    {
        None,
        IRS,
        CIRS,
        NDIRS
    }
}
