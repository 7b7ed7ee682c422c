// Stand-in for the Ats server data classes of Ats.Model.DataManager.StaticData
using System;
using System.Collections.Generic;

namespace Ats.Model.DataManager.StaticData
{
    public partial class CcyTbl
    {
        public string CcyEngCd { get; set; }
        public string Ccycd { get; set; }
        public string PmInd { get; set; }
    }
    public partial class CcypairTbl
    {
        public string CcypairEngshtnm { get; set; }
        public string CcypairNm { get; set; }
        public decimal FwdPrcDecdgtVal { get; set; }
        public decimal SpotExrtSnbit { get; set; }
        public string Strusind { get; set; }
    }
    public partial class Country
    {
        public string Shortname { get; set; }
    }
    public partial class Custrolelink
    {
        public string Cust { get; set; }
        public string Custrole { get; set; }
    }
    public partial class DalretorDealFxfwd
    {
        public int? Calculatedccylastqty { get; set; }
        public string Currency { get; set; }
        public string Execid { get; set; }
        public int? Lastpx { get; set; }
        public int? Lastqty { get; set; }
        public string Lastspotrate { get; set; }
        public string Maturitymonthyear { get; set; }
        public string Offsetpoint { get; set; }
        public int? Remainingcallastqty { get; set; }
        public int? Remaininglastqty { get; set; }
        public string Settldate { get; set; }
        public string Side { get; set; }
    }
    public partial class DdlnDefTbl
    {
        public string DdlnNm { get; set; }
        public decimal? SeqNo { get; set; }
        public string StdDdlnInd { get; set; }
        public string TrmCd { get; set; }
    }
    public partial class Dealpurpose
    {
        public string Name { get; set; }
        public string ParentShortname { get; set; }
        public string Shortname { get; set; }
    }
    /// <summary>A folder of the dynamic folder cache (table DYAFFOLDER).</summary>
    public partial class Dyaffolder
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }
    public partial class Floatingrates
    {
        public string FloatingratesShortname { get; set; }
    }
    public partial class Floatingratesvalues
    {
        public string FloatingratesId { get; set; }
        public string FloatingratesShortname { get; set; }
        public string Frdate { get; set; }
        public string Rate { get; set; }
    }
    /// <summary>A folder (book) as the client caches it (table Folder).</summary>
    public partial class Folder
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string PortfoliosShortname { get; set; }
        public string Location { get; set; }
        /// <summary>The short name as BranchJudge spells it.</summary>
        public string ShortName { get { return Shortname; } set { Shortname = value; } }
    }
    public partial class Futures
    {
        public string Lotunit { get; set; }
        public string MarketShortname { get; set; }
        public string Markettype { get; set; }
        public string Name { get; set; }
        public string Roundlot { get; set; }
        public string Shortname { get; set; }
    }
    public partial class FuturesCode
    {
        public string FuturesShortname { get; set; }
        public string MaturityDate { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
    }
    public partial class Futuresdata
    {
        public decimal Spotask { get; set; }
        public decimal Spotbid { get; set; }
    }
    public partial class FxoGroup
    {
        public string FxoGroupName { get; set; }
        public string FxoGroupShortname { get; set; }
    }
    public partial class FxoType
    {
        public string FxoGroupShortname { get; set; }
        public string FxoTypeName { get; set; }
    }
    public partial class Ndfbasis
    {
        public string Fixingsource { get; set; }
        public string Pair { get; set; }
    }
    public partial class Ndffixing
    {
        public string Fixingrate { get; set; }
        public string ForwarddealsId { get; set; }
    }
    public partial class PairsQuotes
    {
        public string Pair { get; set; }
        public string QuoteType { get; set; }
        public decimal? SpotBid { get; set; }
    }
    public partial class Parameters
    {
        public string ParameterValue { get; set; }
        public decimal Id { get; set; }
        public string ParameterName { get; set; }
        public string Location { get; set; }
    }
    public partial class Portfolios
    {
        public string BranchesShortname { get; set; }
        public string ParentType { get; set; }
        public string PortfoliosShortnameParent { get; set; }
        public string Shortname { get; set; }
    }
    public partial class RateModifier
    {
        public string MifKey { get; set; }
        public string MifValue { get; set; }
    }
    /// <summary>A batch service's control row: keyed by Servicename, Processname ("MANUAL_BATCH") and Location.</summary>
    public partial class Servicebatch
    {
        public string Controlstatus { get; set; }
        public string Updatedate { get; set; }
        public decimal Id { get; set; }
        public string Startmethod { get; set; }
        public string Info { get; set; }
        public string Parameter { get; set; }
        public string Servicename { get; set; }
        public string Processname { get; set; }
        public string Location { get; set; }
    }
    /// <summary>A pair of the system pair configuration (table TBL_SYS_PRTCONFIG).</summary>
    public partial class TblSysPrtconfig
    {
        public string Shortname { get; set; }
        public string Leftcurrency { get; set; }
        public string Rightcurrency { get; set; }
        public string Location { get; set; }
    }
    public partial class YieldcurveFrsvaluesAdj
    {
        public string Capturedate { get; set; }
        public decimal? FloatingratesId { get; set; }
        public string FloatingratesShortname { get; set; }
        public string Frdate { get; set; }
        public string Location { get; set; }
        public decimal Rate { get; set; }
        public string Status { get; set; }
        public string Username { get; set; }
        public string Validationdate { get; set; }
    }
    public partial class YmAnnouncement
    {
        public decimal? AnnouncementID { get; set; }
        public string AnnouncementType { get; set; }
        public string ClosedBy { get; set; }
        public string Content { get; set; }
        public string ExpiryDate { get; set; }
        public string ExpiryDate2 { get; set; }
        public string Location { get; set; }
        public string PublishTime { get; set; }
        public string PublishTime2 { get; set; }
        public string Publisher { get; set; }
        public string PublisherCode { get; set; }
        public string PublisherType { get; set; }
        public string Receiver { get; set; }
        public string ReceiverInd { get; set; }
        public string ReceiverTerminalType { get; set; }
        public string Subject { get; set; }
        public bool isRead { get; set; }
    }
    public partial class YmCalender
    {
        public string CalenderId { get; set; }
        public string Comments { get; set; }
        public string Enable { get; set; }
        public string Holiday { get; set; }
        public string IsEveryyear { get; set; }
        public string Symbol { get; set; }
        public string TimeFrom { get; set; }
        public string TimeTo { get; set; }
    }
    public partial class YmClient
    {
        public string Account { get; set; }
        public string AccountName { get; set; }
        public string ActiveType { get; set; }
        public string Address { get; set; }
        public string AuditCurrent { get; set; }
        public string ClientStatus { get; set; }
        public string ClientTradeType { get; set; }
        public string ClientType { get; set; }
        public string CreateDate { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string IdNumber { get; set; }
        public string IdType { get; set; }
        public string Info2 { get; set; }
        public string Info3 { get; set; }
        public string Info4 { get; set; }
        public string Info5 { get; set; }
        public string LoginAccountType { get; set; }
        public string LoginName { get; set; }
        public string LoginedStatus { get; set; }
        public string Market { get; set; }
        public string MemberCode { get; set; }
        public string MobilePhone { get; set; }
        public string OfficePhone { get; set; }
        public string OnlyOpenIndicator { get; set; }
        public string OpenAccountBy { get; set; }
        public string OpenAccountType { get; set; }
        public string ParentCode { get; set; }
        public string Password { get; set; }
        public string PasswordExpirationDate { get; set; }
        public string SuspendedIndicator { get; set; }
        public string SymbolGroupId { get; set; }
        public string TerminalType { get; set; }
        public decimal? WarnCloseValue { get; set; }
        public decimal? WarnValue { get; set; }
    }
    public partial class YmExchange
    {
        public string ExchangeCode { get; set; }
    }
    public partial class YmInstitution { }
    public partial class YmMarkAsReadAnn { }
}
