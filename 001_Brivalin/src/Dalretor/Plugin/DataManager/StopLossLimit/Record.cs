/*
 * Holds one stop-loss limit row as public string fields, with every field except ID starting as an
 * empty string, so unset values read as "" rather than null.
 */
namespace Brivalin.Dalretor.Plugin.DataManager.StopLossLimit
{
    public class Record
    {
        /// <summary>
        /// ID has no initializer, so it stays null until it is assigned.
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

        /// <summary>
        /// The P&amp;L and last settlement price fields are strings like the rest, so any numeric
        /// use requires parsing.
        /// </summary>
        public string previouspl = "";
        public string weeklypl = "";
        public string monthlypl = "";
        public string yearlypl = "";
        public string lastsettlprice = "";

        public string ishostory = "";
    }
}
