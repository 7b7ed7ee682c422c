/*
 * Carries one option quote row: pair, tenor, strike, pricing inputs, call or put, and deal
 * direction. Its Price setter also records whether each new value moved up or down from the last
 * one, or did not move.
 */
using System;
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    public class OptRatePanelPo
    {
        public string Pair { get; set; }
        public string Tenor { get; set; }
        public decimal Strike { get; set; }
        public string Date { get; set; }
        public double P { get; set; }
        public double V { get; set; }
        public double Rd { get; set; }
        public double Rf { get; set; }
        public CallPut CallPut { get; set; }
        public double Spot { get; set; }
        public DealDirection Direction { get; set; }

        double price=double.NaN;
        public double Price { 
            get {
                return price;
            }
            set {
                // The status is Equal when either value is NaN, including the first assignment
                // from the NaN start, or when the move is under 1e-11; for example, going from
                // 6.50 to 6.49 sets Down.
                if (!double.IsNaN(price) && !double.IsNaN(value) && Math.Abs(price - value) >= 0.00000000001) {
                    if(price>value)
                        PriceChanged = ChangeStatus.Down;
                    else if(price<value)
                        PriceChanged = ChangeStatus.Up;
                } else {
                    PriceChanged = ChangeStatus.Equal;
                }

                price = value;
            } }
        public ChangeStatus PriceChanged { get; set; }
    }
}
