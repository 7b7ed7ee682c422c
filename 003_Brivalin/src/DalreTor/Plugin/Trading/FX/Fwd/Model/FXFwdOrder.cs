/*
 * A forward inquiry order whose quote sits in its first NoSideFwd entry. SecurityType defaults to
 * "FXFWD" and can be replaced. ConvertTo builds a new DalreTorFXDeal by copying the order's header
 * fields and the first side's quantities, rates, forward points and dates, then chooses between
 * the offer and bid figures from Side. The deal's ExecID is the order's Gid, and its remaining
 * quantities start at the full amounts.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd.Model
{
    /// <summary>
    /// 远期询价单 (FX forward inquiry).
    /// </summary>
    [Serializable]
    public class FXFwdOrder : SidedInquiryOrder<NoSideFwd>
    {
        /// <summary>
        /// The default type; the setter lets a caller replace it.
        /// </summary>
        private string _securityType = "FXFWD";
        public override string SecurityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }

        /// <summary>
        /// The forward as its FX deal, built as FXSpotOrder.ConvertTo builds a spot's: the deal the completed orders
        /// (the position screen) and the deal log keep. The side reads "B" (the client buys, side 1) or "A", as the
        /// position screen and its hedge, take-up and extension read it; the price is the all-in dealt, the spot rate
        /// the dealt side's.
        /// </summary>
        public override IInquiryOrder ConvertTo()
        {
            DalreTorFXDeal dalreTorFXDeal = new DalreTorFXDeal();
            // Only the first side is read, so NoSides must hold at least one entry or the indexer
            // throws.
            NoSideFwd noSide = this.NoSides[0];
            dalreTorFXDeal.OrdType = this.OrdType;
            dalreTorFXDeal.TakerAccount = this.TakerAccount;
            // Both Account and TakerAccount receive the taker's account.
            dalreTorFXDeal.Account = this.TakerAccount;
            dalreTorFXDeal.MakerAccount = this.MakerAccount;
            dalreTorFXDeal.Action = this.Action;
            // the client's rates dealt, as the hedge, take-up and extension tickets read them: the spot before the
            // dealer's margin plus the margin, the points before the spread plus the spread
            dalreTorFXDeal.AskSpot = noSide.MktOfferPx;
            dalreTorFXDeal.BidSpot = noSide.MktBidPx;
            dalreTorFXDeal.AskVolumeMargin = noSide.OfferVolumeMargin;
            dalreTorFXDeal.BidVolumeMargin = noSide.BidVolumeMargin;
            dalreTorFXDeal.AskForwardPoint = noSide.OfferForwardPoint;
            dalreTorFXDeal.BidForwardPoint = noSide.BidForwardPoint;
            // The spread is the difference between the quoted and base points; for example, an
            // OfferForwardPointPx of 12.5 with an OfferForwardPoint of 10 gives an AskFwdSpread of
            // 2.5.
            dalreTorFXDeal.AskFwdSpread = noSide.OfferForwardPointPx - noSide.OfferForwardPoint;
            dalreTorFXDeal.BidFwdSpread = noSide.BidForwardPointPx - noSide.BidForwardPoint;
            // The second-currency amount comes from OrderQty2.
            dalreTorFXDeal.CalculatedCcyLastQty = noSide.OrderQty2;
            dalreTorFXDeal.Code = this.Code;
            dalreTorFXDeal.Currency = noSide.Currency;
            dalreTorFXDeal.Currency2 = noSide.Currency2;
            // ExecID and Gid both take the order's Gid, so the deal and the order share one
            // identifier.
            dalreTorFXDeal.ExecID = this.Gid;
            dalreTorFXDeal.ExecInst = this.ExecInst;
            dalreTorFXDeal.FatherExecId = this.FatherExecId;
            dalreTorFXDeal.Gid = this.Gid;
            dalreTorFXDeal.LastQty = noSide.OrderQty;
            // Price is text; if it does not parse, LastPx keeps its default, while the text itself
            // is still copied into Price below.
            if (decimal.TryParse(Price, out decimal value))
                dalreTorFXDeal.LastPx = value;
            // Side 1 takes the offer figures and any other side takes the bid ones; for example,
            // side 1 with an OfferSpotRate of 7.10 and an OfferForwardPointPx of 120 gives a
            // LastSpotRate of 7.10 and a LastForwardPoint of 120.
            dalreTorFXDeal.LastSpotRate = noSide.Side == 1 ? noSide.OfferSpotRate : noSide.BidSpotRate;
            dalreTorFXDeal.LastForwardPoint = noSide.Side == 1 ? noSide.OfferForwardPointPx : noSide.BidForwardPointPx;
            dalreTorFXDeal.Location = this.Location;
            dalreTorFXDeal.MakerID = this.MakerID;
            dalreTorFXDeal.MaturityMonthYear = noSide.MaturityMonthYear;
            dalreTorFXDeal.MDGroup = this.MDGroup;
            dalreTorFXDeal.Price = Price;
            dalreTorFXDeal.ProxyID = this.ProxyID;
            // a new deal: all of it remains
            dalreTorFXDeal.REMAININGLASTQTY = noSide.OrderQty;
            dalreTorFXDeal.REMAININGCALLASTQTY = noSide.OrderQty2;
            dalreTorFXDeal.SecurityType = this.SecurityType;
            dalreTorFXDeal.SettlDate = noSide.SettlDate;
            dalreTorFXDeal.Side = noSide.Side;
            // Uses the same test as the rates, so every side other than 1 is written as "A".
            dalreTorFXDeal.SideType = noSide.Side == 1 ? "B" : "A";
            dalreTorFXDeal.SpotDate = noSide.SpotDate;
            dalreTorFXDeal.SubmitId = this.SubmitId;
            dalreTorFXDeal.Symbol = this.Symbol;
            dalreTorFXDeal.TakerID = this.TakerID;
            dalreTorFXDeal.TimeOut = this.TimeOut;
            dalreTorFXDeal.TradeDate = this.TradeDate;
            dalreTorFXDeal.TradeTime = this.TradeTime;
            dalreTorFXDeal.TransactTime = this.TransactTime;
            dalreTorFXDeal.TypeOfEvent = this.TypeOfEvent;
            return dalreTorFXDeal;
        }
    }

    /// <summary>
    /// One side of a forward quote, holding its quantities, rates, forward points, spreads and
    /// dates. ConvertTo reads only some of these fields and leaves RemainLastQty and
    /// RemainCalLastQty unused, taking the remaining amounts from OrderQty and OrderQty2 instead.
    /// </summary>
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
