// Stand-in for the Ats server data classes of Ats.Model.DalreTor
using System;
using System.Collections.Generic;

namespace Ats.Model.DalreTor
{
    public partial class Curves
    {
        public string Currencies { get; set; }
        public string CurvesName { get; set; }
        public string CurvesShortname { get; set; }
    }
    public partial class DalretorDealSwapdeals
    {
        public string Notionalexchange { get; set; }
        public string Requestforquote { get; set; }
        /// <summary>The execution id the IRS/CRS services look a swap deal and its legs up by.</summary>
        public string Execid { get; set; }
    }
    public partial class DalretorDealSwapdealsLegs
    {
        public string Additivemargin { get; set; }
        public string Amortizingremainingamount { get; set; }
        public string Basis { get; set; }
        public string Begintenor { get; set; }
        public string Currency { get; set; }
        public string Direction { get; set; }
        public string Fixedrate { get; set; }
        public string Fixingfrequency { get; set; }
        public string FloatingratesShortname { get; set; }
        public string Frequency { get; set; }
        public string Isbaseleg { get; set; }
        public string Legnum { get; set; }
        public string Maturitydate { get; set; }
        public string Maturitytenor { get; set; }
        public string Principalamount { get; set; }
        public string Resetinarrears { get; set; }
        public string Side { get; set; }
        public string Startdate { get; set; }
        public string Valuerate { get; set; }
        public string Execid { get; set; }
    }
    public partial class DalretorFxoPair
    {
        public string Pair { get; set; }
        public string RererenceMarket { get; set; }
    }
    public partial class DalretorFxoRefMkt
    {
        public string RererenceMarket { get; set; }
    }
    public partial class FXDealLog
    {
        public decimal BARRIER { get; set; }
        public decimal BARRIERDOWN { get; set; }
        public decimal CALCULATEDCCYLASTQTY { get; set; }
        public string COMMENTS { get; set; }
        public string CURRENCY { get; set; }
        public string CURRENCY2 { get; set; }
        public string CUTOFFTIME { get; set; }
        public string DELIVERYDATE { get; set; }
        public string EXECID { get; set; }
        public string EXECINST { get; set; }
        public string EXECREFID { get; set; }
        public decimal FARCALCULATEDCCYLASTQTY { get; set; }
        public decimal FARLASTFORWARDPOINT { get; set; }
        public decimal FARLASTPX { get; set; }
        public decimal FARLASTQTY { get; set; }
        public string FARMATURITYMONTHYEAR { get; set; }
        public decimal FARRISKLASTQTY { get; set; }
        public string FARSETTLDATE { get; set; }
        public string FATHEREXECID { get; set; }
        public string ISDELTAHEDGE { get; set; }
        public decimal LASTFORWARDPOINT { get; set; }
        public decimal? LASTPX { get; set; }
        public decimal LASTQTY { get; set; }
        public decimal LASTSPOTRATE { get; set; }
        public string LOCATION { get; set; }
        public string LastModifyDate { get; set; }
        public string MAKERACCOUNT { get; set; }
        public string MAKERGROUP { get; set; }
        public string MAKERID { get; set; }
        public string MATURITYDATE { get; set; }
        public string MATURITYMONTHYEAR { get; set; }
        public string MDGROUP { get; set; }
        public string OPTIONTYPE { get; set; }
        public decimal OPTLASTSPOTRATE { get; set; }
        public string ORDTYPE { get; set; }
        public decimal PL { get; set; }
        public string PREMIUMDATE { get; set; }
        public string PREMIUMTYPE { get; set; }
        public string PROXYID { get; set; }
        public string PUTORCALL { get; set; }
        public decimal REFALLINRATE { get; set; }
        public decimal REFCALCULATEDCCYLASTQTY { get; set; }
        public string REFCURRENCY { get; set; }
        public decimal REFFORWARDPOINT { get; set; }
        public string REFID { get; set; }
        public decimal REFLASTQTY { get; set; }
        public string REFSIDE { get; set; }
        public decimal REFSPOTRATE { get; set; }
        public string REFTYPE { get; set; }
        public decimal REMAININGCALLASTQTY { get; set; }
        public decimal REMAININGLASTQTY { get; set; }
        public decimal RISKLASTQTY { get; set; }
        public string SECURITYTYPE { get; set; }
        public string SETTLDATE { get; set; }
        public string SETTLMETHOD { get; set; }
        public string SIDE { get; set; }
        public string SPOTDATE { get; set; }
        public string STARTDATE { get; set; }
        public string STARTMONTHYEAR { get; set; }
        public decimal STRIKEPRICE { get; set; }
        public decimal STRIKEVALUE { get; set; }
        public string SYMBOL { get; set; }
        public string TAKERACCOUNT { get; set; }
        public string TAKERGROUP { get; set; }
        public string TAKERID { get; set; }
        public string TRADEDATE { get; set; }
        public string TRADETIME { get; set; }
        public string TRANSACTTIME { get; set; }
        public string TYPEOFEVENT { get; set; }
        public decimal VOLATILITY { get; set; }
    }
    public partial class MktPrice
    {
        public string PAIR { get; set; }
    }
    /// <summary>A price category (table PriceCategroy, read through the table cache).</summary>
    public partial class PriceCategroy
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public int DefaultShow { get; set; }
        public string InstrumentGroup { get; set; }
    }
    /// <summary>A pair a price category offers (IsShow "1": shown on the monitor, in Order).</summary>
    public partial class PriceCategroyPair
    {
        public string PairName { get; set; }
        public string PriceCategroyName { get; set; }
        public string IsShow { get; set; }
        public int Order { get; set; }
    }
    public partial class Stoplosslimit
    {
        public string Addonnonet { get; set; }
        public string Addonsum { get; set; }
        public string AddonsumWonet { get; set; }
        public string Allocatedamount { get; set; }
        public string Allocationdate { get; set; }
        public string Annotation { get; set; }
        public string AtsuserShortnameCoverage { get; set; }
        public string AtsuseridApproval { get; set; }
        public string AtsuseridLock { get; set; }
        public string AuditAction { get; set; }
        public string AuditAuthorized { get; set; }
        public string AuditCurrent { get; set; }
        public string AuditDatetime { get; set; }
        public string AuditEntitystate { get; set; }
        public string AuditId { get; set; }
        public string AuditIshistory { get; set; }
        public string AuditPendingaction { get; set; }
        public string AuditPendingstate { get; set; }
        public string AuditTable { get; set; }
        public string AuditUser { get; set; }
        public string AuditVersion { get; set; }
        public string Batchonly { get; set; }
        public string Begindate { get; set; }
        public string Cnasum { get; set; }
        public string Collateralamount { get; set; }
        public string CountryShortnameCoverage { get; set; }
        public string CreditlimitcoverageShortname { get; set; }
        public string Creditmethod { get; set; }
        public string CurrencyShortname { get; set; }
        public string CurrencyShortnameCoverage { get; set; }
        public string CustomerShortnameCoverage { get; set; }
        public string Enddate { get; set; }
        public string Enforced { get; set; }
        public string FolderShortnameCoverage { get; set; }
        public string Fullmaturity { get; set; }
        public string HoldLimit { get; set; }
        public string Id { get; set; }
        public string IndustryShortnameCoverage { get; set; }
        public string IsFinite { get; set; }
        public string IsNetting { get; set; }
        public string IsSingleMode { get; set; }
        public string IsSpecialattention { get; set; }
        public string IsUsecollateral { get; set; }
        public string Limitkind { get; set; }
        public string Limitype { get; set; }
        public string Location { get; set; }
        public string Locked { get; set; }
        public string Locktime { get; set; }
        public string Monthlypl { get; set; }
        public string NettingFactor { get; set; }
        public string Note { get; set; }
        public string Npvnonet { get; set; }
        public string Npvsum { get; set; }
        public string NpvsumWonet { get; set; }
        public string Oca { get; set; }
        public string Overdraftmode { get; set; }
        public string Possum { get; set; }
        public decimal Previouspl { get; set; }
        public string RatingShortnameCoverage { get; set; }
        public string RatingagencyShortname { get; set; }
        public string RefmodeAtsuser { get; set; }
        public string RefmodeCountry { get; set; }
        public string RefmodeCurrency { get; set; }
        public string RefmodeCustomer { get; set; }
        public string RefmodeFolder { get; set; }
        public string RefmodeIndustry { get; set; }
        public string RejectDeal { get; set; }
        public string Sovereignkind { get; set; }
        public string Status { get; set; }
        public string TimebandShortname { get; set; }
        public string Usedamount { get; set; }
        public string UsedamountWonet { get; set; }
        public string Validationrequestdate { get; set; }
        public string ValidationrequestinguserSn { get; set; }
        public string Weeklypl { get; set; }
        public string Yearlypl { get; set; }
    }
    public partial class StoplosslimitForJson
    {
        public Ats.Model.DalreTor.Stoplosslimit STOPLOSSLIMIT { get; set; }
    }
    public partial class Stoplosslimitdetail
    {
        public string Avgrate { get; set; }
        public string Breakevenrate { get; set; }
        public string Buyamount1 { get; set; }
        public string Buyamount2 { get; set; }
        public string Buyavgrate { get; set; }
        public string Id { get; set; }
        public string Instrument { get; set; }
        public string Lastsettlprice { get; set; }
        public string Limitccypl { get; set; }
        public string Location { get; set; }
        public string Pair { get; set; }
        public string Pl { get; set; }
        public string Realizedpl { get; set; }
        public string Sellamount1 { get; set; }
        public string Sellamount2 { get; set; }
        public string Sellavgrate { get; set; }
        public string StoplosslimitId { get; set; }
        public string Unrealizedpl { get; set; }
    }
    public partial class StoplosslimitdetailForJson
    {
        public Ats.Model.DalreTor.Stoplosslimitdetail STOPLOSSLIMITDETAIL { get; set; }
    }
}
