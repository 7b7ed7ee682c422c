/*
 * Extends CRateEntity with a key, pair settings, and spot and forward rate fields, and works out
 * quoted prices when they are read. Ask and Bid add the spot rates to their stored values.
 * ForwardAsk and ForwardBid start from those results and add a scaled forward spread.
 */
using Ats.Model.YG;
using Brivalin.UI.CRateControl;
using System;

namespace Brivalin.YG.Plugin.Crossing.RatePanel.Model
{
    public class CRateEntityEx: CRateEntity
    {
        public string Key { get; set; }

        public YgPair YgPair { get; set; }

        public bool SymbolStatus { get; set; }

        public string PriceType { get; set; }

        private decimal ask;
        /// <summary>
        /// A read returns the stored value plus SpotAskRate, so it differs from the written value.
        /// For example, writing 1.3272 with SpotAskRate 0.001 reads back 1.3282.
        /// </summary>
        public decimal Ask { get => ask + SpotAskRate; set => ask = value; }

        private decimal bid;
        public decimal Bid { get => bid + SpotBidRate; set => bid = value; }

        public bool ForwardAskPoint { get; set; }
        public bool ForwardBidPoint { get; set; }

        public decimal ForwardAsk {
            get
            {
                if (YgPair == null) { return 0; }
                // The spread is divided by 10 to the power Pointsdigit and added to the
                // spot-adjusted Ask. For example, Ask 1.3272, spread 0.1322 and Pointsdigit 4 give
                // 1.32721322. A null pair, a null Pointsdigit or a zero spread gives 0.
                if (YgPair.Pointsdigit != null && ForwardAskSpread!=0)
                {
                    return this.Ask + ForwardAskSpread/(decimal)Math.Pow(10,(double)YgPair.Pointsdigit);
                }
                return 0;
            }
        }
        public decimal ForwardBid {
            get
            {
                if (YgPair == null) { return 0; }
                // Works like ForwardAsk on the bid side, using ForwardBidSpread.
                if (YgPair.Pointsdigit != null && ForwardBidSpread!=0)
                {
                    return this.Bid + ForwardBidSpread / (decimal)Math.Pow(10, (double)YgPair.Pointsdigit);
                }
                return 0;
            }
        }

       
        public decimal ForwardAskSpread { get; set; }
        public decimal ForwardBidSpread { get; set; }


        public string DealCcy { get; set; }//底币
        public string BaseCcy { get; set; }//计价币

        public string Tern { get; set; }

        public string PriceDate { get; set; }

        public string Maturity { get; set; }//兑换日

        public YgSymbolRt YgSymbolRt { get; set; }
        public decimal SpotAskRate { get; set; }
        public decimal SpotBidRate { get; set; }
        public decimal FwdAskRate { get; set; }
        public decimal FwdBidRate { get; set; }
        public bool FwdPointIsValid { get; set; }
        public bool IsNdf { get; set; }

    }
}
