// Stand-in additions for 003's option pricing tool: the payoff description a sheet hands on, amount parsing, the markets XML server, historical price rows
using System;
using System.Collections.Generic;
using System.Globalization;
using Ats.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Foundation.Common.FxOptionPricing.Model
{
    /// <summary>The structure a pricing sheet shows: pair, bank/client view and one entry per leg.</summary>
    public partial class PayoffPo
    {
        public string BankClient { get; set; }
        public string Pair { get; set; }
        public List<Leg> Legs { get; set; }
    }

    /// <summary>One option leg of a payoff: contract, market (S, V fraction, rd/rf fractions) and dates yyyyMMdd.</summary>
    public partial class Leg
    {
        public OptionType OptionType { get; set; }
        public ExType ExType { get; set; }
        public DealDirection DealDirection { get; set; }
        public PricingModel PricingModel { get; set; }
        public BarrierDirection HDirection { get; set; }
        public BarrierDirection LDirection { get; set; }
        public string CallPutFlag { get; set; }
        public string TradeDate { get; set; }
        public string ExpireDate { get; set; }
        public string StartWindow { get; set; }
        public string EndWindow { get; set; }
        public string NCcy { get; set; }
        public string SurfaceShortname { get; set; }
        public string CommodityCcy { get; set; }
        public string FuturesCodeShortname { get; set; }
        public double S { get; set; }
        public double K { get; set; }
        public double V { get; set; }
        public double F { get; set; }
        public double rd { get; set; }
        public double rf { get; set; }
        public double H { get; set; }
        public double L { get; set; }
        public double Rebate { get; set; }
        public double RebateL { get; set; }
        public double NotionalAmount { get; set; }
        /// <summary>0 pays at hit, 1 at expiry.</summary>
        public int Payment { get; set; }
    }
}

namespace Ats.Foundation.Utils
{
    public static partial class MathExHelper
    {
        /// <summary>An amount as traders type it: "1,000,000", "1.5m", "300k", "2b" (case ignored); 0 when it is not a number.</summary>
        public static double FxAmountConvert(string fxAmount)
        {
            string s = (fxAmount ?? "").Replace(",", "").Trim().ToLowerInvariant();
            double factor = 1;
            if (s.EndsWith("k")) factor = 1e3;
            else if (s.EndsWith("m")) factor = 1e6;
            else if (s.EndsWith("b")) factor = 1e9;
            if (factor != 1) s = s.Substring(0, s.Length - 1);
            double d;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d * factor : 0;
        }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Markets
{
    public static partial class MarketsServer
    {
        /// <summary>The markets of those short names (table Markets: SHORTNAME, NAME, CURRENCY ...).</summary>
        public static ATSFeedMessage SelectByShortName(string[] shortnames)
        {
            var c = new Condition().AndCondition("Shortname", string.Join(",", shortnames ?? new string[0]), Ats.Foundation.Condition.ConditionOperator.In);
            return PingoFeed.Rows("Markets", c);
        }
    }
}

namespace Ats.Model.DX
{
    /// <summary>A closing price of a futures contract on a trade day (yyyyMMdd).</summary>
    public partial class Historicalvol
    {
        public string FuturesCodeShortname { get; set; }
        public string Tradedate { get; set; }
        public decimal Closeprice { get; set; }
    }
}
