// Stand-in for the Ats server data classes of Ats.Model.RiskManager
using System;
using System.Collections.Generic;

namespace Ats.Model.RiskManager
{
    public partial class CashflowDetailPo { }
    public partial class CashflowStatisticPo { }
    public partial class Forecastrate
    {
        public DateTime? Lastupdatetime { get; set; }
        public decimal? OneMonth { get; set; }
        public decimal? OneYear { get; set; }
        public string Pair { get; set; }
        public decimal? SixMonth { get; set; }
        public decimal? ThreeMonth { get; set; }
    }
    public partial class HrCloseMaxRatio { }
    public partial class HrForecastrate { }
    public partial class HrMiddleParameter
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
    public partial class HrMiddleReport { }
    public partial class Multiposconfig
    {
        public string Id { get; set; }
        public string Iscurrent { get; set; }
    }
    public partial class Multiposscenario
    {
        public string Branch { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
    }
    public partial class MultiposscenarioDetails
    {
        public string Marketdateclass { get; set; }
        public string MarketdateclassSub { get; set; }
        public string ScenarioMode { get; set; }
        public string ScenarioShift { get; set; }
        public string ScenarioShortname { get; set; }
        public string ScenarioType { get; set; }
        public string UnderlyingSub { get; set; }
    }
    public partial class Multiposscenariogroup
    {
        public string Shortname { get; set; }
    }
    public partial class Multipossensitivity
    {
        public string Branch { get; set; }
        public string Location { get; set; }
        public string Shortname { get; set; }
        public string Variable1 { get; set; }
        public decimal Variable1Max { get; set; }
        public decimal Variable1Min { get; set; }
        public string Variable1Type { get; set; }
        public decimal Variable1Value { get; set; }
    }
    public partial class RevalFxDetailDataPo { }
    public partial class Revalfxdetails
    {
        public string Accruedinterest { get; set; }
        public string Branch { get; set; }
        public string Callput { get; set; }
        public decimal? Cashflowloc { get; set; }
        public string Ccy1pv01 { get; set; }
        public string Ccy2pv01 { get; set; }
        public decimal? ContractId { get; set; }
        public string Counterparty { get; set; }
        public string CurrencyLiq { get; set; }
        public string DealId { get; set; }
        public string DealIdFather { get; set; }
        public string DealLeg { get; set; }
        public string Dealtype { get; set; }
        public string Deliverydate { get; set; }
        public decimal? Deltaportccy { get; set; }
        public string DetailsId { get; set; }
        public decimal Discountfactor { get; set; }
        public decimal? Dv01 { get; set; }
        public string Expirydate { get; set; }
        public string Fixedrate { get; set; }
        public string Fixingfrequency { get; set; }
        public string Fixingrate { get; set; }
        public string FloatingratesShortname { get; set; }
        public string Folder { get; set; }
        public decimal? ForwardDelta { get; set; }
        public string Frequency { get; set; }
        public string Futurevalue { get; set; }
        public string Futurevalueloc { get; set; }
        public decimal? Gammaportccy { get; set; }
        public string Liquidationdate { get; set; }
        public string Location { get; set; }
        public string Marketspotrate { get; set; }
        public decimal? Martketvalueloc { get; set; }
        public string Maturitydate { get; set; }
        public string Mktpx { get; set; }
        public string Nominalexchange { get; set; }
        public string Notionalccy1 { get; set; }
        public string Notionalccy2 { get; set; }
        public decimal? Npv { get; set; }
        public decimal Premiunloc { get; set; }
        public string Principalamount { get; set; }
        public string Ratecalctype { get; set; }
        public string ReportId { get; set; }
        public string RevalDate { get; set; }
        public string RevalType { get; set; }
        public decimal? Rhoccy1 { get; set; }
        public string Rhoportccy { get; set; }
        public string ScenarioShortname { get; set; }
        public string Settlementmode { get; set; }
        public string SpotRate { get; set; }
        public string Startdate { get; set; }
        public string Strategies { get; set; }
        public int Strike { get; set; }
        public string Thetaccy1 { get; set; }
        public decimal? Thetaportccy { get; set; }
        public string Tradedate { get; set; }
        public string Typeofinstrument { get; set; }
        public string Underlying { get; set; }
        public string VAbs { get; set; }
        public decimal? Vanna { get; set; }
        public decimal? Variable1Value { get; set; }
        public string Variable2Value { get; set; }
        public string Vegaccy1 { get; set; }
        public decimal? Vegaportccy { get; set; }
        public decimal? Volga { get; set; }
        public string clientpts { get; set; }
    }
    public partial class RevalfxdetailsHistParam { }
    public partial class Revalirdetails
    {
        public string Accruedinterest { get; set; }
        public string Branch { get; set; }
        public decimal? Cashflowloc { get; set; }
        public string Counterparty { get; set; }
        public string DealId { get; set; }
        public string DealIdFather { get; set; }
        public string Deliverydate { get; set; }
        public string DetailsId { get; set; }
        public decimal? Dfindiscurfor { get; set; }
        public int? Dv01 { get; set; }
        public string Fixedrate { get; set; }
        public string Fixingfrequency { get; set; }
        public string FloatingratesShortname { get; set; }
        public string Folder { get; set; }
        public string Frequency { get; set; }
        public string Futurevalue { get; set; }
        public string Legtype { get; set; }
        public string Location { get; set; }
        public decimal? Marketvalueloc { get; set; }
        public string Maturitydate { get; set; }
        public string Nominalexchange { get; set; }
        public string Notional { get; set; }
        public decimal? Npvloc { get; set; }
        public string Premiumloc { get; set; }
        public string Principalamount { get; set; }
        public string Ratecalctype { get; set; }
        public string ReportId { get; set; }
        public string RevalDate { get; set; }
        public string RevalType { get; set; }
        public string ScenarioShortname { get; set; }
        public string Startdate { get; set; }
        public int Strike { get; set; }
        public string Tradedate { get; set; }
        public string Typeofinstrument { get; set; }
        public string Underlying { get; set; }
        public decimal? Variable1Value { get; set; }
        public string Variable2Value { get; set; }
    }
    /// <summary>The VaR of a portfolio on a revaluation date.</summary>
    public partial class Varpos
    {
        public string Location { get; set; }
        public string Portfolio { get; set; }
        public string RevalDate { get; set; }
        public string VarSamplesize { get; set; }
        public string VarConfidencelevel { get; set; }
        public decimal? Var { get; set; }
        public decimal? Cvar { get; set; }
        public decimal? Plportccy { get; set; }
    }
    /// <summary>The VaR of a date against the P&amp;L of the next business day (Bdate).</summary>
    public partial class VarposBacktestingView
    {
        public string Location { get; set; }
        public string Portfolio1 { get; set; }
        public string Portfolio2 { get; set; }
        public string VarSamplesize { get; set; }
        public string VarConfidencelevel { get; set; }
        public string RevalDate { get; set; }
        public string Bdate { get; set; }
        public decimal? Var { get; set; }
        public decimal? Plportccy { get; set; }
    }
    public partial class VarposOverviewView
    {
        public string Cvar { get; set; }
        public string Cvar2 { get; set; }
        public decimal? Notionalccy1 { get; set; }
        public decimal? Plportccy { get; set; }
        public string Portfolio { get; set; }
        public string RevalDate { get; set; }
        public string Var { get; set; }
        public string Var2 { get; set; }
        public string VarConfidencelevel { get; set; }
        public string VarSamplesize { get; set; }
    }
    public partial class VarposPairandtypeofView
    {
        public string Cvar2 { get; set; }
        public decimal? Notionalccy1 { get; set; }
        public decimal? Plportccy { get; set; }
        public string RevalDate { get; set; }
        public string Typeofinstrument { get; set; }
        public string Underlying { get; set; }
        public string Var2 { get; set; }
        public string VarConfidencelevel { get; set; }
        public string VarSamplesize { get; set; }
    }
    /// <summary>One historical observation's simulated P&amp;L behind a VaR report.</summary>
    public partial class VarposSource
    {
        public string VarposreportId { get; set; }
        public string Location { get; set; }
        public string Portfolio { get; set; }
        public decimal? ObsSequenceid { get; set; }
        public string ObsDate { get; set; }
        public decimal? Plportccy { get; set; }
    }
    public partial class Varposconfig
    {
        public string DatasourceFxspot { get; set; }
        public string DatasourceFxswap { get; set; }
        public string DatasourceFxvol { get; set; }
        public string DatasourceIr { get; set; }
        public string DimensionCcy { get; set; }
        public string DimensionGroupby { get; set; }
        public string Id { get; set; }
        public string Iscurrent { get; set; }
        public string Location { get; set; }
        public string SystembatchTime { get; set; }
        public string VarConfidencelevel { get; set; }
        public string VarHorizon { get; set; }
        public string VarMethod { get; set; }
        public string VarSamplesize { get; set; }
        public string VarUnit { get; set; }
    }
    public partial class Varposreport
    {
        public string Generatedby { get; set; }
        public string MultiposconfigId { get; set; }
        public string ReportId { get; set; }
        public string Reportname { get; set; }
        public string Reporttime { get; set; }
        public string RevalDate { get; set; }
    }
    public partial class cashFlowSumReq { }
}
