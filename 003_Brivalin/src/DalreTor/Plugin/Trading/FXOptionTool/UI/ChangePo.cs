/*
 * Stores bid, ask and delta as given, but each getter returns the stored value multiplied by side,
 * so reads depend on side's current value.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public class ChangePo
    {
        /// <summary>
        /// Left at its default of 0, every getter returns 0; with side -1, a stored bid of 1.25
        /// reads as -1.25.
        /// </summary>
        public int side;
        private double bidPrice;
        private double askPrice;
        private double delta;
        public double BidPrice
        {
            get
            {
                return bidPrice * side;
            }
            set
            {
                bidPrice = value;
            }
        }
        public double AskPrice
        {
            get
            {
                return askPrice * side;
            }
            set
            {
                askPrice = value;
            }
        }
        public double Delta
        {
            get
            {
                return delta * side;
            }
            set
            {
                delta = value;
            }
        }
    }
}
