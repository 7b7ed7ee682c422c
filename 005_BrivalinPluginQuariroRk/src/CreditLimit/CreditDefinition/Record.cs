
/*
 * Flat record for one credit limit definition, with every value held as a string, including
 * amounts, dates and flags such as Locked and IsFinite.
 */
namespace Brivalin.Plugin.Quariro.Rk.CreditLimit.CreditDefinition
{
    public class Record
    {
		/// <summary>
		/// ID is the only field with no initializer, so it starts as null, while every other field
		/// starts as an empty string.
		/// </summary>
		public string ID;

        public string Counterparty = "";
        public string Folder = "";
        public string CurrencyCoverage = "";
        public string Currency = "";
        public string LimitCoverage = "";
        public string AllocationAmount = "";
        public string User = "";
        public string RejectDealifexceedmaximum = "";
        public string IsFinite = "";
        public string Locked = "";
        public string AllocationDate = "";
        public string BeginDate = "";
        public string EndDate = "";
        public string CptyRefmode = "";
        public string UserRefmode = "";
        public string UseCollateral = "";
        public string SpecialAttention = "";
        public string NOTE = "";        
    }
}
