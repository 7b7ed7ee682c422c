/*
 * Defines the FX option inquiry order and its per-side data, both marked serializable. The order
 * carries a default security type, a pips flag and the legs of a combined strategy. A clone goes
 * through DeepCopy, so a pricing panel can change its copy without touching the order it answers.
 * NoSideOption holds each side's terms, market inputs and greeks, and it has a leg list of its
 * own, separate from the one on the order.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Model
{
    /// <summary>
    /// 期权询价单 (FX option inquiry); Legss holds the legs of a combined strategy.
    /// </summary>
    [Serializable]
    public class FXOptionOrder : SidedInquiryOrder<NoSideOption>, ICloneable
    {
        /// <summary>
        /// The default is "OPT"; the setter lets a caller replace it.
        /// </summary>
        private string _securityType = "OPT";
        public override string SecurityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }

        public bool IsPips { get; set; }
        /// <summary>
        /// Panels read the first entry for direction, strike and expiry and check for null or empty
        /// before they do, so an order without legs is allowed.
        /// </summary>
        public List<Legs> Legss { get; set; }
        public string combinedName { get; set; }
        /// <summary>
        /// Marks a multi-leg strategy; combinedName is just the text name beside it.
        /// </summary>
        public bool isCombined { get; set; }

        /// <summary>
        /// A deep copy, its sides and legs too: the maker panels price a clone (the other side, another expiry)
        /// as an order of its own, leaving the order they answer as it is.
        /// </summary>
        object ICloneable.Clone()
        {
            // Implemented explicitly, so it is reachable only through an ICloneable reference, and
            // the copy is made by DeepCopy, not by MemberwiseClone.
            return DeepCopy(this);
        }
    }

    /// <summary>
    /// Holds one side of an option inquiry with no behaviour; many numbers (greeks, spot, price,
    /// some quantities) are stored as strings, while rates, strikes and volatility are decimals.
    /// </summary>
    [Serializable]
    public class NoSideOption : INoSide
    {
        public int AmountDps { get; set; }
        public decimal Barrier { get; set; }
        public decimal BarrierDown { get; set; }
        public decimal BarrierDownRebate { get; set; }
        public decimal BarrierRebate { get; set; }
        public int BarrierType { get; set; }
        public string BarrierWindowsDate { get; set; }
        public string BarrierWindowsType { get; set; }
        public string Comments { get; set; }
        public string Currency { get; set; }
        public string Currency2 { get; set; }
        public string CutTime { get; set; }
        public string CutoffTimeZone { get; set; }
        public string DeliveryDate { get; set; }
        /// <summary>
        /// A free-form string map, and one more reference field that a shallow copy would share.
        /// </summary>
        public Dictionary<string, string> Dic { get; set; }
        public string DirectionCcy { get; set; }
        public int Dps { get; set; }
        public string ExerciseStyle { get; set; }
        public decimal InterestRd { get; set; }
        public decimal InterestRf { get; set; }
        public bool IsDeltaHedge { get; set; }
        public bool IsQuanto { get; set; }
        public string LastQtyCurrency { get; set; }
        public decimal LastSpotRate { get; set; }
        public List<Legs> Legss { get; set; }
        /// <summary>
        /// The change-date panel overwrites this on the first side with the new expiry taken from
        /// the first leg.
        /// </summary>
        public string MaturityMonthYear { get; set; }
        public string NotionalCcy { get; set; }
        public string OneTouchType { get; set; }
        public decimal OrderQty { get; set; }
        public decimal OrderQty2 { get; set; }
        public string OrderQty3 { get; set; }
        public string OrderQty4 { get; set; }
        public decimal Pl { get; set; }
        public string PremiumDate { get; set; }
        public string PremiumSpread { get; set; }
        public string Price { get; set; }
        public string PriceType { get; set; }
        public string PutOrCall { get; set; }
        public string QuantoCurrency { get; set; }
        public string ReferenceMkt { get; set; }
        public decimal RemainCalLastQty { get; set; }
        public decimal RemainLastQty { get; set; }
        public string SettlMethod { get; set; }
        public int Side { get; set; }
        public string Spot { get; set; }
        public string SpotDate { get; set; }
        public string StrikeCurrency { get; set; }
        public string StrikeMultiplier { get; set; }
        public decimal StrikePrice { get; set; }
        public decimal StrikeValue { get; set; }
        public string TargetLeg { get; set; }
        public string TargetType { get; set; }
        public string UnderlyingCurrency { get; set; }
        public decimal Volatility { get; set; }
        public string delta { get; set; }
        public string description { get; set; }
        public string gamma { get; set; }
        public bool isLog { get; set; }
        public bool isNullElement { get; set; }
        public string layEnabledName { get; set; }
        /// <summary>
        /// These layout and rule types are written with full namespace names, with no using
        /// directive for them.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.LayOut layOut { get; set; }
        public string name { get; set; }
        public string rhod { get; set; }
        public string rhof { get; set; }
        public Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.Rules rules { get; set; }
        public string sumPreminum { get; set; }
        public string sumPrice { get; set; }
        public string theta { get; set; }
        public string vega { get; set; }
    }
}
