/*
 * Plain holder of public pricing fields, all double except the decimal MidSpot, with no behaviour
 * of its own.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model
{
    public class Pricing
    {
        public double Bid;
        public double Sell;
        public decimal MidSpot;
        public double strikeP10P;
        public double strikeP10C;
        public double rd;
        public double rf;
        public double v;
        public double SV;
        public double BV;
    }
}
