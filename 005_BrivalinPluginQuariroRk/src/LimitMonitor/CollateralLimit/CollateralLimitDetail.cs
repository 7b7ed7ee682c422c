/*
 * A row model for one deal under a collateral limit, with every amount kept as text.
 */
namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    /// <summary>
    /// 保证金额度明细：one deal using a collateral limit (amounts as text), with the setup levels
    /// shared by all details.
    /// </summary>
    public class CollateralLimitDetail
    {
        /// <summary>
        /// These four levels are static, so one assignment applies to every detail and they are not
        /// part of any row.
        /// </summary>
        public static double Collateralwarning { get; set; }
        public static double Collateral_maxlimit { get; set; }
        public static double Collateral_Attention { get; set; }
        public static double CEF { get; set; }

        public string CounterParty { get; set; }
        public string Deal_Id { get; set; }
        public string External_Id { get; set; }
        public string Currency_Pair { get; set; }
        public string Amount1 { get; set; }
        public string Amount2 { get; set; }
        public string Maturity_Date { get; set; }
        public string Remaining_Days { get; set; }
        public string Is_Margin_Free { get; set; }
        /// <summary>
        /// AddMarginForm reads and writes this in invariant culture and treats unparsable text as
        /// zero.
        /// </summary>
        public string Initial_Amount { get; set; }
        public string Principal_Amount { get; set; }
        public string Impact_Amount { get; set; }
        public string Profit_Loss { get; set; }
        public string PreSettlementAmount { get; set; }
        public string WarnSymbol { get; set; }
    }
}
