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
        public OptionType OptionType;
        public ExType ExType;
        public DealDirection DealDirection;
        public PricingModel PricingModel;
        public BarrierDirection HDirection;
        public BarrierDirection LDirection;
        public string CallPutFlag;
        public string TradeDate;
        public string ExpireDate;
        public string StartWindow;
        public string EndWindow;
        public string NCcy;
        public string SurfaceShortname;
        public string CommodityCcy;
        public string FuturesCodeShortname;
        public double S;
        public double K;
        public double V;
        public double F;
        public double rd;
        public double rf;
        public double H;
        public double L;
        public double Rebate;
        public double RebateL;
        public double NotionalAmount;
        /// <summary>0 pays at hit, 1 at expiry.</summary>
        public int Payment;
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
