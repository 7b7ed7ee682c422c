namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    /// <summary>
    /// 价格控件: the maker panels' price field (big figure and pips), the same control as PriceControl1.
    /// </summary>
    public class PriceControl : PriceControl1
    {
    }
}
