namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    /// <summary>
    /// 保证金额度记录：one collateral limit of a counterparty as the limit monitor server sends it
    /// (amounts as text). Action is "D" for a limit the server removed.
    /// </summary>
    public class CollateralLimit
    {
        /// <summary>预警比例 (near-excess level) from the system setup, shared by all records.</summary>
        public static string Collateralwarning { get; set; }
        /// <summary>超限比例 (excess level) from the system setup.</summary>
        public static string Collateral_maxlimit { get; set; }
        /// <summary>特别关注比例 from the system setup.</summary>
        public static string Collateral_Attention { get; set; }

        public string ID { get; set; }
        public string Action { get; set; }
        public string CounterParty { get; set; }
        public string Cpty_Mode { get; set; }
        public string Folder { get; set; }
        public string Branch { get; set; }
        public string Limit_Coverage { get; set; }
        public string Currency { get; set; }
        public string Credit_Allocation { get; set; }
        public string Collateral_Market_Value { get; set; }
        public string Profit_Loss { get; set; }
        public string Principal_Amount { get; set; }
        public string Impact_Amount { get; set; }
        public string Hold_Limit { get; set; }
        public string TotalCreditAmount { get; set; }
        public string PreSettlementAmount { get; set; }
        public string RemainMargin { get; set; }
        public string RemainCreditLimit { get; set; }
        public string CurrentCreditAmount { get; set; }
        public string Superaddition { get; set; }
        public string ForceStorehouse { get; set; }
        public string Warnsymbol { get; set; }
        public string UseLimit { get; set; }
        public string BondGap { get; set; }
        public string GAPPercent { get; set; }
        /// <summary>The credit exposure factor in force when the record was received.</summary>
        public string CEF { get; set; }
    }
}
