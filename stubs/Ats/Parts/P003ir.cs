// Stand-in additions for 003's IR option pricing and IRS/CRS panels: the points of an IR volatility cube row, the execution id of swap deals
namespace Ats.Model.DX
{
    /// <summary>One point of a cube: option expiry tenor (Expiry, e.g. "1Y"), underlying swap tenor (Tenor, e.g. "5Y"), normal volatility in bp (Vol).</summary>
    public partial class Irvolcube
    {
        public string Expiry { get; set; }
        public string Tenor { get; set; }
        public string Vol { get; set; }
    }
}

namespace Ats.Model.DalreTor
{
    /// <summary>The execution id the IRS/CRS services look a swap deal and its legs up by.</summary>
    public partial class DalretorDealSwapdeals
    {
        public string Execid { get; set; }
    }

    public partial class DalretorDealSwapdealsLegs
    {
        public string Execid { get; set; }
    }
}

namespace Ats.Pingo.DataManager.StaticData.InstrumentRiskFactoryGroup
{
    /// <summary>The risk-factor groups a product template can be filed under.</summary>
    public static partial class InstrumentRiskFactoryGroupService
    {
        /// <summary>Every group (table InstrumentRiskFactoryGroup: SHORTNAME, NAME).</summary>
        public static Ats.Message.ATSFeedMessage Select() { return PingoFeed.Rows("InstrumentRiskFactoryGroup", null); }
    }
}

namespace Ats.Foundation.Utils.Calculator
{
    /// <summary>Evaluates an arithmetic formula over named values (names may hold dots, e.g. "Leg1.Strike*2").</summary>
    public partial interface IFormulaCalculator
    {
        string Formula { get; set; }
        System.Collections.Generic.Dictionary<string, decimal> Vars { get; }
        decimal Calculate();
    }

    /// <summary>Puts each variable's value in place of its name (longest names first) and computes the result with DataTable.Compute.</summary>
    public partial class DataTableFormulaCalculator : IFormulaCalculator
    {
        public string Formula { get; set; }
        public System.Collections.Generic.Dictionary<string, decimal> Vars { get; } = new System.Collections.Generic.Dictionary<string, decimal>();

        public decimal Calculate()
        {
            string expr = Formula ?? "";
            foreach (var v in System.Linq.Enumerable.OrderByDescending(Vars, kv => kv.Key.Length))
                expr = expr.Replace(v.Key, "(" + v.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
            return System.Convert.ToDecimal(new System.Data.DataTable().Compute(expr, ""), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
