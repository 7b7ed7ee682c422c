/*
 * Models a spot FX inquiry order whose per-side details live in the first entry of NoSides. The
 * Side, Dps and AmountDps overrides read and write that entry. The two description properties
 * render it as text for the bank and client views, and ConvertTo copies the order and that entry
 * into a DalreTorFXDeal. NoSides must hold at least one entry, and Symbol must contain a '/'
 * between two currencies, or indexing throws.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Spot.Model
{
    [Serializable]
    public class FXSpotOrder : BaseInquiryOrder
    {
        public override string SecurityType { get { return _securityType; } set { _securityType = value; } }
        /// <summary>
        /// Defaults to "FXSPOT", but the setter can replace it; ConvertTo copies whatever value is
        /// current.
        /// </summary>
        private string _securityType = "FXSPOT";

        /// <summary>
        /// These three overrides have no storage of their own, so a null or empty NoSides throws on
        /// both get and set.
        /// </summary>
        public override int Side { get { return NoSides[0].Side; } set { NoSides[0].Side = value; } }
        public override int Dps { get { return NoSides[0].Dps; } set { NoSides[0].Dps = value; } }
        public override int AmountDps { get { return NoSides[0].AmountDps; } set { NoSides[0].AmountDps = value; } }

        public List<NoSide> NoSides { get; set; }

        /// <summary>
        /// Worded from the bank's side, so a Side of 1 reads as "Sells" and any other Side reads as
        /// "Buys".
        /// </summary>
        public override string MakerDescription
        {
            get
            {
                var side = NoSides[0];
                string format = "Bank {0} {1} vs {2} At {3}";
                string BuySell = side.Side == 1 ? "Sells" : "Buys";
                // The quantity gets AmountDps decimals and a leading space, then is appended to
                // whichever Symbol currency equals side.Currency, else to the second. Example:
                // Symbol "USD/CNY", Currency "USD", OrderQty 1000000, AmountDps 2 gives "Bank
                // Sells USD 1,000,000.00 vs CNY At ..." under an English culture.
                string amount = $" {side.OrderQty.ToString("N" + side.AmountDps.ToString())}";
                string ccy1 = Symbol.Split('/')[0];
                string ccy2 = Symbol.Split('/')[1];
                if (side.Currency.Equals(ccy1))
                {
                    ccy1 = ccy1 + amount;
                }
                else
                {
                    ccy2 = ccy2 + amount;
                }
                // TradeDate is cut into four, two and two characters joined by slashes, so it
                // needs at least eight characters; a null TradeDate leaves the text ending in "At
                // ".
                string td = TradeDate == null ? "" :
                    TradeDate.Substring(0, 4) + "/" + TradeDate.Substring(4, 2) + "/" + TradeDate.Substring(6, 2) + " " + TransactTime;
                return string.Format(format, BuySell, ccy1, ccy2, td);
            }
        }

        /// <summary>
        /// Worded from the client's side: Side 1 reads "Buy", anything else "Sell", followed by the
        /// first entry's MaturityMonthYear.
        /// </summary>
        public override string TakerDescription
        {
            get
            {
                return string.Format("I {0} {1} vs {2} {3}",
                    Side == 1 ? "Buy" : "Sell",
                    Symbol.Split('/')[0],
                    Symbol.Split('/')[1],
                    NoSides[0].MaturityMonthYear);
            }
        }

        /// <summary>
        /// Builds the deal from order-level fields plus the first NoSides entry and returns it as
        /// an IInquiryOrder.
        /// </summary>
        public override IInquiryOrder ConvertTo()
        {

            DalreTorFXDeal yFX = new DalreTorFXDeal();

            yFX.SecurityType = this.SecurityType;
            DalreTorFXDeal dalreTorFXDeal = new DalreTorFXDeal();
            NoSide noSide = this.NoSides[0];
            dalreTorFXDeal.OrdType = this.OrdType;
            dalreTorFXDeal.TakerAccount = this.TakerAccount;
            dalreTorFXDeal.MakerAccount = this.MakerAccount;
            dalreTorFXDeal.Action = this.Action;
            dalreTorFXDeal.CalculatedCcyLastQty = noSide.OrderQty2;
            dalreTorFXDeal.Code = this.Code;
            dalreTorFXDeal.Currency = noSide.Currency;
            dalreTorFXDeal.Currency2 = noSide.Currency2;
            // ExecID reuses the order's Gid, so both deal fields carry the same value.
            dalreTorFXDeal.ExecID = this.Gid;
            dalreTorFXDeal.ExecInst = this.ExecInst;
            dalreTorFXDeal.Gid = this.Gid;
            dalreTorFXDeal.LastQty = noSide.OrderQty;
            // LastSpotRate keeps its default when Price is null or not a decimal, while the raw
            // Price string is still copied below.
            if (decimal.TryParse(Price, out decimal value))
                dalreTorFXDeal.LastSpotRate = value;
            dalreTorFXDeal.Location = this.Location;
            dalreTorFXDeal.MakerID = this.MakerID;
            dalreTorFXDeal.MaturityMonthYear = noSide.MaturityMonthYear; ;
            dalreTorFXDeal.MDGroup = this.MDGroup;
            dalreTorFXDeal.Price = Price;
            dalreTorFXDeal.ProxyID = this.ProxyID;
            dalreTorFXDeal.SecurityType = this.SecurityType;
            dalreTorFXDeal.SettlDate = noSide.SettlDate;
            dalreTorFXDeal.Side = noSide.Side;
            // SideType is set only for Side 1 or 2; any other value leaves it unassigned.
            if (noSide.Side == 1)
            {
                dalreTorFXDeal.SideType = "Buy";
            }
            if (noSide.Side == 2)
            {
                dalreTorFXDeal.SideType = "Sell";
            }
            dalreTorFXDeal.SubmitId = this.SubmitId;
            dalreTorFXDeal.Symbol = this.Symbol;
            dalreTorFXDeal.TakerID = this.TakerID;
            dalreTorFXDeal.MakerID = this.MakerID;
            dalreTorFXDeal.TimeOut = this.TimeOut;
            dalreTorFXDeal.TradeDate = this.TradeDate;
            dalreTorFXDeal.TransactTime = this.TransactTime;



            return dalreTorFXDeal;
        }
    }


    [Serializable]
    public class NoSide
    {
        public int Side { get; set; }
        public int Dps { get; set; }
        public int AmountDps { get; set; }

        public decimal MktBidPx { get; set; }
        public decimal MktOfferPx { get; set; }

        public string Currency { get; set; }
        public string Currency2 { get; set; }
        public decimal OrderQty { get; set; }
        public decimal OrderQty2 { get; set; }
        public string SettlDate { get; set; }
        public string MaturityMonthYear { get; set; }

        public string DiscretionOffsetType { get; set; }
        public string DiscretionOffsetValue { get; set; }
        public decimal BidVolumeMargin { get; set; }
        public decimal OfferVolumeMargin { get; set; }
        public decimal ClientBidVolumeMargin { get; set; }
        public decimal ClientOfferVolumeMargin { get; set; }
        public decimal BidSpotRate { get; set; }
        public decimal OfferSpotRate { get; set; }
        public decimal PremiumSpread { get; set; }
    }
}
