// Stand-in for the Ats server data classes of Ats.Model.YG
using System;
using System.Collections.Generic;

namespace Ats.Model.YG
{
    public partial class RespYgclientfxpara
    {
        public string Code { get; set; }
    }
    public partial class Usersessioncontrol
    {
        public string HostIp { get; set; }
        public string Inf0 { get; set; }
        public string Inf1 { get; set; }
        public System.DateTime? LoginTime { get; set; }
        public string SessionId { get; set; }
        public string UserShortname { get; set; }
        public string LocationShortname { get; set; }
        public string RoleShortname { get; set; }
    }
    public partial class YgAccount
    {
        public string AtsgroupShortname { get; set; }
        public string Location { get; set; }
        public string Shortname { get; set; }
    }
    public partial class YgAccountbalance
    {
        public string Account { get; set; }
        public int ForcedUnwindValue { get; set; }
        public int FreezedMargin { get; set; }
        public int InitialMarginValue { get; set; }
        public decimal MarginSum { get; set; }
        public int PL { get; set; }
        public decimal Total { get; set; }
        public int UsedMargin { get; set; }
        public int UsedStlOverdraft { get; set; }
    }
    public partial class YgAtsgroupSymbolgroup
    {
        public string AtsgroupShortname { get; set; }
        public string Location { get; set; }
        public string SymbolGroupId { get; set; }
    }
    public partial class YgAtsuserSymbolgroup
    {
        public string SymbolGroupId { get; set; }
    }
    public partial class YgBkCashApprove
    {
        public string Bank { get; set; }
        public string DepositCheckCcy { get; set; }
        public string DepositCheckIndicator { get; set; }
        public string WithdrawCheckCcy { get; set; }
        public string WithdrawCheckIndicator { get; set; }
    }
    public partial class YgClientAccount
    {
        public string Account { get; set; }
        public string AccountNo { get; set; }
        public string AccountStatus { get; set; }
        public string AccountSubNo { get; set; }
        public string AccountType { get; set; }
        public string Ccy { get; set; }
        public string DepositType { get; set; }
        public string ProductId { get; set; }
        public string ReleAccountNo { get; set; }
    }
    public partial class YgClientAccountbalance
    {
        public string Account { get; set; }
        public string AccountSubNo { get; set; }
        public decimal Avabalance { get; set; }
        public string Balance { get; set; }
        public decimal ClosingBalance { get; set; }
        public decimal FreeAmount { get; set; }
    }
    public partial class YgClientFxPara
    {
        public string Account { get; set; }
    }
    public partial class YgCltFlowFee
    {
        public string Account { get; set; }
        public string Bank { get; set; }
        public string BorderType { get; set; }
        public string Ccy { get; set; }
        public string DCommissionType { get; set; }
        public decimal DCommissionValue { get; set; }
        public decimal? DMaxCommission { get; set; }
        public decimal? DMinCommission { get; set; }
        public string WCommissionType { get; set; }
        public decimal WCommissionValue { get; set; }
        public decimal? WMaxCommission { get; set; }
        public decimal? WMinCommission { get; set; }
    }
    public partial class YgConvertRate
    {
        public string ConvertRate { get; set; }
        public string ConvertType { get; set; }
    }
    public partial class YgConvertRateRt
    {
        public decimal ConvertRate { get; set; }
        public string Pair { get; set; }
    }
    public partial class YgCountryCode
    {
        public string ShortName { get; set; }
    }
    public partial class YgCurrency
    {
        public string Name { get; set; }
        public uint? Nodecimal { get; set; }
        public string Shortname { get; set; }
    }
    public partial class YgDeal { }
    public partial class YgDealFxfwd
    {
        public decimal? Calculatedccylastqty { get; set; }
        public string Currency { get; set; }
        public string Execid { get; set; }
        public decimal? Lastpx { get; set; }
        public decimal? Lastqty { get; set; }
        public string Maturitymonthyear { get; set; }
        public decimal? Remainingcallastqty { get; set; }
        public decimal? Remaininglastqty { get; set; }
        public string Settldate { get; set; }
    }
    public partial class YgDealFxspot { }
    public partial class YgDealFxswap
    {
        public decimal? Calculatedccylastqty { get; set; }
        public string Currency { get; set; }
        public string Currency2 { get; set; }
        public string Execid { get; set; }
        public decimal? Farcalculatedccylastqty { get; set; }
        public decimal? Farlastpx { get; set; }
        public decimal? Farlastqty { get; set; }
        public string Farmaturitymonthyear { get; set; }
        public string Farsettldate { get; set; }
        public decimal? Lastpx { get; set; }
        public decimal? Lastqty { get; set; }
        public string Maturitymonthyear { get; set; }
        public decimal? Remainingcallastqty { get; set; }
        public decimal? Remaininglastqty { get; set; }
        public string Settldate { get; set; }
        public string Side { get; set; }
        public string Symbol { get; set; }
    }
    /// <summary>外部借贷方流水: one deposit/withdrawal of a customer through an outside bank.</summary>
    public partial class YgExtCashLog
    {
        public string SerialNo { get; set; }
        public string Client { get; set; }
        public string CustNo { get; set; }
        public string CustAcctno { get; set; }
        public string Direction { get; set; }
        public string Ccy { get; set; }
        public decimal Amount { get; set; }
        public string BankName { get; set; }
        public string OthrAcctno { get; set; }
        public string VoucherNo { get; set; }
        public string Status { get; set; }
        public string ValueDate { get; set; }
        public string Operateby { get; set; }
    }
    /// <summary>A field price filters can test (Name), and where its values come from (Source: CCY, PAIR, TERM, SYMBOL, SYMBOLGROUP or a choice list).</summary>
    public partial class YgFilterkey
    {
        public string Name { get; set; }
        public string Source { get; set; }
    }
    public partial class YgFlowFee
    {
        public string Bank { get; set; }
        public string BorderType { get; set; }
        public string Ccy { get; set; }
        public string ClientType { get; set; }
    }
    public partial class YgLimitorderView
    {
        public decimal? Clientask { get; set; }
        public decimal? Clientaskspread { get; set; }
        public decimal? Clientbid { get; set; }
        public decimal? Clientbidspread { get; set; }
        public string Currency { get; set; }
        public string Currency2 { get; set; }
        public string Execid { get; set; }
        public string Execinst { get; set; }
        public string Execrefid { get; set; }
        public string Lastmodifydate { get; set; }
        public decimal? Lastpx { get; set; }
        public int? Lastqty { get; set; }
        public string Makeraccount { get; set; }
        public decimal? Marketask { get; set; }
        public decimal? Marketaskspread { get; set; }
        public decimal? Marketbid { get; set; }
        public decimal? Marketbidspread { get; set; }
        public string Orderdate { get; set; }
        public decimal? Orderprice { get; set; }
        public string Ordertime { get; set; }
        public string Ordtype { get; set; }
        public string Side { get; set; }
        public string Spotdate { get; set; }
        public string Symbol { get; set; }
        public string SymbolId { get; set; }
        public string Takeraccount { get; set; }
        public string Takerid { get; set; }
        public string Tif { get; set; }
        public string Tradedate { get; set; }
        public string Tradetime { get; set; }
        public string Transacttime { get; set; }
        public string UpdateTime { get; set; }
        public object Copy() { return MemberwiseClone(); }
    }
    /// <summary>
    /// One price adjustment: for a modifiers group (blank: all), pair and instrument group (blank: all) and kind (Type: Spot, Fwd, Scoup, Spread ...);
    /// the trading style it applies to, the price filter group it is limited to, and whether matching goes on after it ("Y").
    /// </summary>
    public partial class YgModifiers
    {
        public string TradingStyle { get; set; }
        public string Filterset { get; set; }
        public string Whatnext { get; set; }
        public string ModifiersgroupShortname { get; set; }
        public string Location { get; set; }
        public string Pair { get; set; }
        public string Instrumentgroup { get; set; }
        public string Type { get; set; }
        public decimal? Bidmodifier { get; set; }
        public decimal? Askmodifier { get; set; }
        public int Order { get; set; }
    }
    /// <summary>An interest modifier of a group: basis points (Bps) added for a currency and term, in order.</summary>
    public partial class YgModifiersInterest
    {
        public string ModifiersgroupShortname { get; set; }
        public string Location { get; set; }
        public int Order { get; set; }
        public string Ccy { get; set; }
        public string Term { get; set; }
        public decimal? Bps { get; set; }
        public string Filterset { get; set; }
        public string Whatnext { get; set; }
    }
    public partial class YgModifiersgroup
    {
        public string Location { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
    }
    public partial class YgPair
    {
        public int? Bignumoffset { get; set; }
        public int? Bignums { get; set; }
        public int Dps { get; set; }
        public string ExrtplsmnnupcTpcd { get; set; }
        public int? FwdDispDps { get; set; }
        public int? Nodecimal { get; set; }
        public int? Pointsdigit { get; set; }
        public decimal? Quotation { get; set; }
        public string Shortname { get; set; }
        public int? FwdswaptospotadjPctg { get; set; }
        public int? PointtospotadjPctg { get; set; }
    }
    public partial class YgPairkeys
    {
        public string AuditCurrent { get; set; }
        public string Keytype { get; set; }
        public string PairShortname { get; set; }
        public string Quoteinstrument { get; set; }
    }
    /// <summary>One price filter of a group, in order (Seq); Content is its pfiltercontent XML (instrument, description, conditions).</summary>
    public partial class YgPfilters
    {
        public string Location { get; set; }
        public string PfiltersgroupShortname { get; set; }
        public int? Seq { get; set; }
        public string Content { get; set; }
    }
    public partial class YgPfiltersgroup
    {
        public string Location { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
        public string Description { get; set; }
    }
    public partial class YgPositiondetailView
    {
        public decimal? Askallin { get; set; }
        public decimal? Askallin2 { get; set; }
        public decimal? Bidallin { get; set; }
        public decimal? Bidallin2 { get; set; }
        public decimal? Calculatedccylastqty { get; set; }
        public decimal? Clientask { get; set; }
        public decimal? Clientaskfwdpoints { get; set; }
        public decimal? Clientaskfwdpoints2 { get; set; }
        public decimal? Clientaskspread { get; set; }
        public decimal? Clientbid { get; set; }
        public decimal? Clientbidfwdpoints { get; set; }
        public decimal? Clientbidfwdpoints2 { get; set; }
        public decimal? Clientbidspread { get; set; }
        public decimal? Clientfwdaskspread { get; set; }
        public decimal? Clientfwdaskspread2 { get; set; }
        public decimal? Clientfwdbidspread { get; set; }
        public decimal? Clientfwdbidspread2 { get; set; }
        public string Comments { get; set; }
        public string Currency { get; set; }
        public string Currency2 { get; set; }
        public string Execid { get; set; }
        public string Execinst { get; set; }
        public string Execrefid { get; set; }
        public string Exectype { get; set; }
        public decimal? Farcalculatedccylastqty { get; set; }
        public decimal? Farlastforwardpoint { get; set; }
        public decimal? Farlastpx { get; set; }
        public decimal? Farlastqty { get; set; }
        public string Farmaturitymonthyear { get; set; }
        public string Farsettldate { get; set; }
        public string Fatherexecid { get; set; }
        public string Fixingdate { get; set; }
        public string Isbaseccy { get; set; }
        public decimal? Lastforwardpoint { get; set; }
        public string Lastmodifydate { get; set; }
        public decimal? Lastpx { get; set; }
        public string Lastpx2 { get; set; }
        public decimal? Lastqty { get; set; }
        public decimal? Lastspotrate { get; set; }
        public string Location { get; set; }
        public string Makeraccount { get; set; }
        public string Makergroup { get; set; }
        public string Makerid { get; set; }
        public decimal? Marketask { get; set; }
        public decimal? Marketaskfwdpoints { get; set; }
        public decimal? Marketaskfwdpoints2 { get; set; }
        public decimal? Marketaskspread { get; set; }
        public decimal? Marketbid { get; set; }
        public decimal? Marketbidfwdpoints { get; set; }
        public decimal? Marketbidfwdpoints2 { get; set; }
        public decimal? Marketbidspread { get; set; }
        public int? Marketfwdaskspread { get; set; }
        public decimal? Marketfwdaskspread2 { get; set; }
        public int? Marketfwdbidspread { get; set; }
        public decimal? Marketfwdbidspread2 { get; set; }
        public string Maturitymonthyear { get; set; }
        public string Mdgroup { get; set; }
        public decimal? Offsetclientaskfwdpoints { get; set; }
        public decimal? Offsetclientbidfwdpoints { get; set; }
        public decimal? Offsetclientfwdaskspread { get; set; }
        public decimal? Offsetclientfwdbidspread { get; set; }
        public decimal? Offsetmarketaskfwdpoints { get; set; }
        public decimal? Offsetmarketbidfwdpoints { get; set; }
        public decimal? Offsetmarketfwdaskspread { get; set; }
        public decimal? Offsetmarketfwdbidspread { get; set; }
        public decimal? Offsetpoint { get; set; }
        public decimal? Orderprice { get; set; }
        public string Ordtype { get; set; }
        public string Proxyid { get; set; }
        public decimal? Remainingcallastqty { get; set; }
        public decimal? Remaininglastqty { get; set; }
        public string Securitytype { get; set; }
        public string Settldate { get; set; }
        public string Settleccy { get; set; }
        public string Side { get; set; }
        public string Spotdate { get; set; }
        public string Symbol { get; set; }
        public string Takeraccount { get; set; }
        public string Takergroup { get; set; }
        public string Takerid { get; set; }
        public string Tradedate { get; set; }
        public string Tradetime { get; set; }
        public string Transacttime { get; set; }
        public string Typeofevent { get; set; }
    }
    /// <summary>A manual posting booked on an account.</summary>
    public partial class YgPosting
    {
        public string PostingId { get; set; }
        public string Account { get; set; }
        public string PostingType { get; set; }
        public decimal? Amount { get; set; }
        public string Ccy { get; set; }
        public string Memo { get; set; }
        public string ClosedBy { get; set; }
        public string OperateTime { get; set; }
    }
    public partial class YgRatepanelCcySet
    {
        public string Account { get; set; }
        public string Symbol { get; set; }
        public string SymbolGroupId { get; set; }
        public string Tenor { get; set; }
        public string Theorder { get; set; }
        public string TradingStyle { get; set; }
    }
    public partial class YgRatetableCcySet
    {
        public string Account { get; set; }
        public string Symbol { get; set; }
        public string SymbolGroupId { get; set; }
        public string Theorder { get; set; }
        public string TradingStyle { get; set; }
        public string Updatetime { get; set; }
    }
    public partial class YgRiskWarnSet
    {
        public decimal? CloseValue { get; set; }
        public string TradingStyle { get; set; }
        public decimal? WarnValue { get; set; }
    }
    public partial class YgSymbol
    {
        public string AuditCurrent { get; set; }
        public string DelistTime { get; set; }
        public string ListedTime { get; set; }
        public decimal OfrGrpgId { get; set; }
        public string ReleSymbolId { get; set; }
        public decimal Sorting { get; set; }
        public string Symbol { get; set; }
        public string SymbolCn { get; set; }
        public string SymbolEn { get; set; }
        public decimal SymbolGroupId { get; set; }
        public decimal SymbolId { get; set; }
        public string SymbolStatus { get; set; }
        public string TradeStatus { get; set; }
        public string TradingStyle { get; set; }
    }
    public partial class YgSymbolFx
    {
        public decimal BilateralLimit { get; set; }
        public decimal DefaultForcedUnwind { get; set; }
        public decimal DefaultInitialMarginRate { get; set; }
        public decimal? DefaultMarginRate { get; set; }
        public decimal LmtOrdPriceSpread { get; set; }
        public decimal OneclickPriceLimit { get; set; }
        public decimal OrderMax { get; set; }
        public decimal OrderMin { get; set; }
        public string PricingTime { get; set; }
        public string SymbolId { get; set; }
    }
    public partial class YgSymbolFxRt
    {
        public decimal LmtOrdPriceSpread { get; set; }
        public decimal SymbolId { get; set; }
    }
    public partial class YgSymbolFxmv
    {
        public decimal MarginValue { get; set; }
        public decimal SymbolId { get; set; }
        public string Term { get; set; }
    }
    public partial class YgSymbolGroup
    {
        public string OfrGrpgId { get; set; }
        public string SymbolGroupCn { get; set; }
        public decimal SymbolGroupId { get; set; }
        public string SymbolList { get; set; }
        public string TradingStyle { get; set; }
    }
    public partial class YgSymbolRt
    {
        public decimal OfrGrpgId { get; set; }
        public string Symbol { get; set; }
        public string SymbolCn { get; set; }
        public string SymbolGroupId { get; set; }
        public decimal SymbolId { get; set; }
    }
    public partial class YgTerm
    {
        public string Shortname { get; set; }
        public string TrmCd { get; set; }
    }
    public partial class YgTransferInSystem { }
    public partial class YgTypeofinstr
    {
        public decimal Id { get; set; }
        public string Name { get; set; }
    }
    public partial class YgUsedmargin
    {
        public string Execid { get; set; }
        public decimal UsedMargin { get; set; }
    }
    public partial class YgUsedmarginPlus { }
    public enum OrderSide { Buy = 1, Sell = 2 }
    public enum FXOrderSide { Buy = 1, Sell = 2 }
}
