using System;

namespace Brivalin.Plugin.Quariro.Utilities.Scheduler.Utils
{
    /// <summary>
    /// Value-date calculation for a currency pair.
    /// </summary>
    public interface IDateCalculator
    {
        /// <summary>
        /// 计算起息日
        /// </summary>
        /// <param name="_OriginDate">交易日</param>
        /// <param name="_Span">Span</param>
        /// <param name="Ccy1">Ccy1</param>
        /// <param name="Ccy2">Ccy2</param>
        /// <returns></returns>
        DateTime GetTplusX(DateTime _OriginDate, int _Span, string Ccy1, string Ccy2);
    }
}
