/*
 * Orders rate-panel symbols by their Order text.
 */
using System.Collections.Generic;
using Brivalin.YG.Common.Model;

namespace Brivalin.YG.Plugin.Trading.Crossing.RatePanel.Model
{
    /// <summary>
    /// 按显示顺序(Order)排列汇率面板的货币对,顺序为数字时按数值比较
    /// </summary>
    public class RatePanelSort : IComparer<Symbol>
    {
        public int Compare(Symbol x, Symbol y)
        {
            int a, b;
            // Compares as numbers when both parse, so "2" comes before "10"; otherwise compares as
            // ordinal text, where "10" comes before "2".
            if (int.TryParse(x.Order, out a) && int.TryParse(y.Order, out b))
                return a.CompareTo(b);
            return string.Compare(x.Order, y.Order, System.StringComparison.Ordinal);
        }
    }
}
