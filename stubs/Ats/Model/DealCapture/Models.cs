// Stand-in for the Ats server data classes of Ats.Model.DealCapture
using System;
using System.Collections.Generic;

namespace Ats.Model.DealCapture
{
    public partial class ArgumentsStru
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string NameCn { get; set; }
        public string Type { get; set; }
        public decimal Value { get; set; }
    }
    public partial class BasisStru
    {
        public string AssetClass { get; set; }
        public string BuySell { get; set; }
        public object Contract { get; set; }
        public object Dates { get; set; }
        public string ExpiryDate { get; set; }
        public string ModelName { get; set; }
        public string PackageName { get; set; }
        public string Pair { get; set; }
        public string ReferenceDate { get; set; }
        public decimal Spot { get; set; }
        public string SpotDate { get; set; }
    }
    public partial class Forwarddeals
    {
        public string Clientfwd { get; set; }
        public string Clientpts { get; set; }
        public string Clientspot { get; set; }
        public string CurrencyLiq { get; set; }
        public string ForwarddealsId { get; set; }
        public string Liquidationdate { get; set; }
    }
    public partial class Fxoptionsdeals
    {
        public string Dealtype { get; set; }
        public string FxoptionsdealsId { get; set; }
        public string Liquidationdate { get; set; }
        public string Maturitydate { get; set; }
        public string Notionalamount1 { get; set; }
        public string Notionalamount2 { get; set; }
        public string Settlementmode { get; set; }
        public string Spotrate { get; set; }
        public string Tradedate { get; set; }
    }
    public partial class Fxswapdeals
    {
        public string Clientfarfwd { get; set; }
        public string Clientnearfwd { get; set; }
        public string Clientspot { get; set; }
        public string FxswapdealsId { get; set; }
        public string Nearpts { get; set; }
    }
    public partial class ScheduleItemStru
    {
        public bool Editable { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string NameCn { get; set; }
        public string Ref { get; set; }
        public string Value { get; set; }
    }
    public partial class SchedulesStru
    {
        public ScheduleItemStru EndDate { get; set; }
        public ScheduleItemStru Frequency { get; set; }
        public ScheduleItemStru StartDate { get; set; }
    }
    public partial class Spotdeals
    {
        public string Clientspot { get; set; }
        public string SpotdealsId { get; set; }
    }
    public partial class StrikesStru
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string NameCn { get; set; }
        public decimal StrikePx { get; set; }
    }
    public partial class StructureDataPo
    {
        public BasisStru Basis { get; set; }
        public string CacheType { get; set; }
        public string CalculateTarget { get; set; }
        public int Code { get; set; }
        public object ErrorFields { get; set; }
        public string HtmlFolder { get; set; }
        public string Instrument { get; set; }
        public string LogLevel { get; set; }
        public object MarketData { get; set; }
        public object Result { get; set; }
        public string Role { get; set; }
        public TermStru Term { get; set; }
    }
    public partial class StructuredealsSimple
    {
        public string Branchname { get; set; }
        public string Capturedate { get; set; }
        public string Customer { get; set; }
        public string Dealstatus { get; set; }
        public string Dealtype { get; set; }
        public string Deliverydate { get; set; }
        public string Downloadkey { get; set; }
        public string Folder { get; set; }
        public string Inf0 { get; set; }
        public string Inf5 { get; set; }
        public string Inputmode { get; set; }
        public string Liquidationdate { get; set; }
        public string Maturitydate { get; set; }
        public decimal Notionalamount1 { get; set; }
        public decimal Premiumamount1 { get; set; }
        public decimal Premiumamount2 { get; set; }
        public string Premiumccy { get; set; }
        public string Pricingtype { get; set; }
        public decimal Spotrate { get; set; }
        public string Structure { get; set; }
        public int StructuredealsId { get; set; }
        public string Tag6 { get; set; }
        public string Tag7 { get; set; }
        public string Tradedate { get; set; }
        public string Typeofevent { get; set; }
        public string Typeofinstr { get; set; }
        public string Underlying { get; set; }
        public string UserLast { get; set; }
        public string UserName { get; set; }
    }
    public partial class Swapdeals
    {
        public string SwapdealsId { get; set; }
        public string Tradedate { get; set; }
    }
    public partial class Swapleg
    {
        public string Fixedrate { get; set; }
        public string Fixingfrequency { get; set; }
        public string FloatingratesShortname { get; set; }
        public string Frequency { get; set; }
        public string Legtype { get; set; }
        public string Maturitydate { get; set; }
        public string Nominalexchange { get; set; }
        public string Principalamount { get; set; }
        public string Startdate { get; set; }
        public string SwapdealsId { get; set; }
    }
    public partial class TermStru
    {
        public List<ArgumentsStru> Arguments { get; set; }
        public List<SchedulesStru> Schedules { get; set; }
        public List<StrikesStru> Strikes { get; set; }
    }
}
