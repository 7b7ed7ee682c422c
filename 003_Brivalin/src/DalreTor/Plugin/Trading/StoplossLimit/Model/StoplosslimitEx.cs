using Ats.Model.DalreTor;

namespace Brivalin.DalreTor.Plugin.Trading.stoplosslimit.Model
{
    /// <summary>
    /// 止损限额的展示对象：Stoplosslimit 的全部字段（ObjectConvert.stoplosslimitToEx 逐字段复制）
    /// </summary>
    public class StoplosslimitEx : Stoplosslimit
    {
    }

    /// <summary>
    /// 止损限额明细的展示对象：Stoplosslimitdetail 的全部字段（ObjectConvert.stoplosslimitDetailToEx 逐字段复制）
    /// </summary>
    public class StoplosslimitDetailEx : Stoplosslimitdetail
    {
    }
}
