/*
 * Holds delta, theta, gamma, vega, volga, premium and price as doubles, each starting at zero.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class RiskPo
    {
        public double delta = 0;

        public double theta = 0;

        public double gamma = 0;

        public double vega = 0;

        public double premium = 0;

        public double volga = 0;

        public double price = 0;
    }
}
