/*
 * Enumerates which option input changed, and declares a callback that carries that kind plus the
 * new value typed as object.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Terms
{
    /// <summary>
    /// 输入项变化类型
    /// </summary>
    public enum ChangedType
    {
        PutOrCallCur,
        PutOrCall,
        NotionalCur,
        Notional,
        Quanto,
        Strike,
        Date,
        Leg
    }

    public delegate void ChangedTypeDel(ChangedType ct, object value);
}
