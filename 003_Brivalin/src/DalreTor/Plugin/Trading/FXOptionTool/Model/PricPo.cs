/*
 * Holds Bid, Ask and Mid doubles, each starting at 0.0.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class PricPo
    {
        public double Bid = 0.0;
        public double Ask = 0.0;
        public double Mid = 0.0;
    }
}
