/*
 * Lists the combined option structures; None comes first, so it is the zero default when no
 * structure is set.
 */
namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    #region DealsObject

    public enum CombinedOptionsType
    {
        None,
        ButterFly,
        RiskReversal,
        CallPutSpread,
        Straddle,
        Strangle
    }

    #endregion
}
