using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model
{
    /// <summary>
    /// 远期询价单 (FX forward inquiry).
    /// </summary>
    [Serializable]
    public class FXFwdOrder : SidedInquiryOrder<NoSideFwd>
    {
        private string _securityType = "FXFWD";
        public override string SecurityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }
    }

    [Serializable]
    public class NoSideFwd : INoSide
    {
        public int AmountDps { get; set; }
        public decimal AskAllIn { get; set; }
        public decimal BidAllIn { get; set; }
        public decimal BidForwardPoint { get; set; }
        public decimal BidForwardPoint2 { get; set; }
        public decimal BidForwardPointPx { get; set; }
        public decimal BidPx { get; set; }
        public decimal BidSpotRate { get; set; }
        public decimal BidVolumeMargin { get; set; }
        public decimal ClientAskFwd1Spread { get; set; }
        public decimal ClientAskSpotSpread { get; set; }
        public decimal ClientBidFwd1Spread { get; set; }
        public decimal ClientBidSpotSpread { get; set; }
        public decimal ClientFwdSpread { get; set; }
        public string Currency { get; set; }
        public string Currency2 { get; set; }
        public int Dps { get; set; }
        public decimal MarketFwdSpread { get; set; }
        public string MaturityMonthYear { get; set; }
        public decimal MktAskFwd1Spread { get; set; }
        public decimal MktAskSpotSpread { get; set; }
        public decimal MktBidFwd1Spread { get; set; }
        public decimal MktBidPx { get; set; }
        public decimal MktBidSpotSpread { get; set; }
        public decimal MktOfferPx { get; set; }
        public decimal OfferForwardPoint { get; set; }
        public decimal OfferForwardPoint2 { get; set; }
        public decimal OfferForwardPointPx { get; set; }
        public decimal OfferPx { get; set; }
        public decimal OfferSpotRate { get; set; }
        public decimal OfferVolumeMargin { get; set; }
        public decimal? OffsetPoint { get; set; }
        public decimal OrderQty { get; set; }
        public decimal OrderQty2 { get; set; }
        public decimal Pl { get; set; }
        public decimal RemainCalLastQty { get; set; }
        public decimal RemainLastQty { get; set; }
        public string SettlDate { get; set; }
        public int Side { get; set; }
        public string SpotDate { get; set; }
        public decimal offsetClientAskFwdPoints2 { get; set; }
        public decimal offsetClientBidFwdPoints2 { get; set; }
        public decimal offsetClientFwdSpread2 { get; set; }
        public decimal offsetMarketAskFwdPoints2 { get; set; }
        public decimal offsetMarketBidFwdPoints2 { get; set; }
        public decimal offsetMarketFwdSpread2 { get; set; }
    }
}
