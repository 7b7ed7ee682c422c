/*
 * Holds one FX swap entry as plain serializable properties with no behaviour: side, decimal-place
 * settings, spot, near and far dates with tenors, amounts, margin, and several sets of bid/ask
 * quotes, spreads and offsets. FXCSwapOrder stores these in its NoSides list and reads its side,
 * precision and spot-date values from the first entry.
 */
using System;
namespace Brivalin.YG.Plugin.Trading.FX.Swap.Model
{
    [Serializable]
    public class NoSideSwap
    { 
        /// <summary>
        /// FXCSwapOrder words Side 1 as the taker buying and the bank selling; any other value gets
        /// the opposite wording.
        /// </summary>
        public int Side { get; set; }
        public int Dps { get; set; }
        public int AmountDps { get; set; }

        /// <summary>
        /// Dates and tenors stay as unparsed strings; SpotDate is printed as-is at the end of
        /// FXCSwapOrder.TakerDescription.
        /// </summary>
        public string SpotDate { get; set; }
        public string NearDateTenor { get; set; }
        public string NearDate { get; set; }
        public string FarDateTenor { get; set; }
        public string FarDate { get; set; }
        public string EvenSwap { get; set; }

        /// <summary>
        /// Amounts are non-nullable, so an unset amount reads as 0 rather than null.
        /// </summary>
        public decimal NearAmount1 { get; set; }
        public decimal NearAmount2 { get; set; }

        public decimal FarAmount1 { get; set; }
        public decimal FarAmount2 { get; set; }

        public string  SymbolID { get; set; }
        public string MarginCCY { get; set; }
        public decimal MarginAmount { get; set; }


        /// <summary>
        /// Unprefixed Bid/Ask fields hold the client-facing quote. A trailing 2 marks the far-leg
        /// counterpart of a near-leg field, as the existing comments label them.
        /// </summary>
        public decimal? BidSpot { get; set; }            //供客户点差                                1
        public decimal? AskSpot { get; set; }            //供客户点差                                1

        public decimal? BidPrice { get; set; }           //报价
        public decimal? AskPrice { get; set; }

        public decimal? BidForwardPoint { get; set; }    //掉期点
        public decimal? AskForwardPoint { get; set; }

        public decimal BidVolumeMargin { get; set; }     //供客户点差-远端
        public decimal AskVolumeMargin { get; set; }

        public decimal BidFwdSpread { get; set; }        //掉期点本方点差                            1
        public decimal AskFwdSpread { get; set; }

        public decimal? BidPrice2 { get; set; }           //报价-远端
        public decimal? AskPrice2 { get; set; }

        public decimal? BidForwardPoint2 { get; set; }    //掉期点-远端
        public decimal? AskForwardPoint2 { get; set; }

        public decimal BidFwdSpread2 { get; set; }        //掉期点本方点差-远端
        public decimal AskFwdSpread2 { get; set; }

        public decimal PriceRange { get; set; }

        public string DealCCY { get; set; }

        /// <summary>
        /// The MK-prefixed fields repeat the quote set for the market-making side, with near and
        /// far prices, forward points, margins and spreads.
        /// </summary>
        public decimal? MKBidSpot { get; set; }        //做市价差

        public decimal? MKAskSpot { get; set; }

        public decimal? MKBidForwardPoint { get; set; }//做市掉期点

        public decimal? MKAskForwardPoint { get; set; }

        public decimal? MKBidPrice { get; set; }             //报价 无点差交易者的价格(无点差价格) -近端

        public decimal? MKAskPrice { get; set; }

        public decimal MKBidVolumeMargin { get; set; }     //客户点差-近端

        public decimal MKAskVolumeMargin { get; set; }

        public decimal MKBidFwdSpread { get; set; }        //掉期点点差                            2

        public decimal MKAskFwdSpread { get; set; }

        public decimal? MKBidForwardPoint2 { get; set; }    //掉期点-远端

        public decimal? MKAskForwardPoint2 { get; set; }

        public decimal? MKBidPrice2 { get; set; }             //报价 无点差交易者的价格(无点差价格) -远端

        public decimal? MKAskPrice2 { get; set; }

        public decimal MKBidFwdSpread2 { get; set; }        //掉期点点差-远端                            2

        public decimal MKAskFwdSpread2 { get; set; }

        public decimal? BidAllIn { get; set; }

        public decimal? AskAllIn { get; set; }

        public string StartDate { get; set; }         //起始日                                    9

        public decimal RemainLastQty { get; set; }    //剩余金额                                  7

        public decimal RemainCalLastQty { get; set; } //期权期货等数据交换用                       77

        public decimal? Pl { get; set; }

        /// <summary>
        /// The offset fields keep forward points and spreads for the hedged portion, with MK and
        /// non-MK bid/ask variants mirroring the quote fields above.
        /// </summary>
        public decimal? OffsetPoint { get; set; }    //且对冲掉的掉期点                          60000

        public decimal? OffsetPx { get; set; }       //且对冲掉的均价                            60001

        public decimal? offsetMKBidFwdPoint { get; set; }

        public decimal? offsetMKAskFwdPoint { get; set; }

        public decimal? offsetBidFwdPoint { get; set; }

        public decimal? offsetAskFwdPoint { get; set; }

        public decimal offsetMKBidFwdSpread { get; set; }

        public decimal offsetMKAskFwdSpread { get; set; }

        public decimal offsetAskFwdSpread { get; set; }

        public decimal offsetBidFwdSpread { get; set; }

        /// <summary>
        /// Lower-case spotRate, fwdPoint, fwdPoint2 and Price2 are single nullable values, not
        /// bid/ask pairs.
        /// </summary>
        public decimal? spotRate { get; set; }

        public decimal? fwdPoint { get; set; }

        public decimal? fwdPoint2 { get; set; }

        public decimal? Price2 { get; set; }

        /// <summary>
        /// Leaves every property at its default: null for strings and nullable decimals, zero for
        /// ints and decimals.
        /// </summary>
        public NoSideSwap() { }
    }
}
