/*
 * Holds one row of position data as a mutable object with no behaviour of its own: every member is
 * a plain get/set pair, with no validation, parsing or change notification. Nearly all market and
 * deal values are kept as strings, so callers must parse them before doing arithmetic. Only Id,
 * TreeId, ParentId, Variable1Value and HaveChild are typed. There is no required call order: any
 * property can be set or read at any time, and unset members keep their defaults.
 */
using System;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition
{
    public  class DataPosition
    {
        /// <summary>
        /// Backing field for Id; it reads 0 until set, so a value of 0 alone does not show whether
        /// Id was ever assigned.
        /// </summary>
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }


        /// <summary>
        /// TreeId and ParentId are independent ints that default to 0; nothing here checks that
        /// ParentId matches the Id or TreeId of another row.
        /// </summary>
        public int TreeId { get; set; }
        public int ParentId { get; set; }       

        private string futurevalueloc;

        public string Futurevalueloc
        {
            get { return futurevalueloc; }
            set { futurevalueloc = value; }
        }

        private string deltaportccy;

        public string Deltaportccy
        {
            get { return deltaportccy; }
            set { deltaportccy = value; }
        }

        /// <summary>
        /// The only decimal member; it defaults to 0m, while the string fields default to null.
        /// </summary>
        private decimal variable1Value;

        public decimal Variable1Value
        {
            get { return variable1Value; }
            set { variable1Value = value; }
        }

        private string marketspotrate;

        public string Marketspotrate
        {
            get { return marketspotrate; }
            set { marketspotrate = value; }
        }

        /// <summary>
        /// Dv01 and the later DV01 are separate properties with separate storage, because C# names
        /// are case-sensitive; writing one leaves the other unchanged.
        /// </summary>
        private string dv01;

        public string Dv01
        {
            get { return dv01; }
            set { dv01 = value; }
        }
        private string branch;

        public string Branch
        {
            get { return branch; }
            set { branch = value; }
        }

        private string portfolio;

        public string Portfolio
        {
            get { return portfolio; }
            set { portfolio = value; }
        }

        private string folder;

        public string Folder
        {
            get { return folder; }
            set { folder = value; }
        }

        /// <summary>
        /// Initialised to an empty string, so Deliverydate reads "" rather than null when never
        /// set; the other string members start as null.
        /// </summary>
        private string deliverydate="";

        public string Deliverydate
        {
            get { return deliverydate; }
            set { deliverydate = value; }
        }

        private string revalDate;

        public string RevalDate
        {
            get { return revalDate; }
            set { revalDate = value; }
        }

        /// <summary>
        /// Like every auto-property below, this keeps whatever text it is given; no numeric or date
        /// format is imposed, so callers must agree on one when writing and parsing.
        /// </summary>
        public string Npv { get; set; }
        public string Cashflowloc { get; set; }
        public string DealId { get; set; }
        public string Callput { get; set; }
        public string VAbs { get; set; }
        public string Underlying { get; set; }
        public string Currency { get; set; }
        public string Strike { get; set; }
        public string Point { get; set; }
        public string SpoteRate { get; set; }
        public string Notionalccy2 { get; set; }
        public string Counterparty { get; set; }
        public string Expirationdate { get; set; }
        public string Rightcurrency { get; set; }
        public string Gammaccy1 { get; set; }
        public string DealLeg { get; set; }
        public string Liquidationdate { get; set; }
        public string CurrencyLiq { get; set; }
        public string Fixingrate { get; set; }
        public string Discountfactor { get; set; }
        public string Spotrate1 { get; set; }
        public string Spotrate2 { get; set; }
        /// <summary>
        /// Distinct from Dv01 above: this auto-property has its own hidden backing field, so a
        /// value stored through one name is not visible through the other.
        /// </summary>
        public string DV01 { get; set; }
        public string Dealtype { get; set; }
        public string Tradedate { get; set; }
        public string Startdate { get; set; }
        public string Maturitydate { get; set; }
        public string Settlementmode { get; set; }
        public string Cashcurrency { get; set; }
        public string Principalamount { get; set; }
        public string Nominalexchange { get; set; }
        public string Legtype { get; set; }
        public string Ratecalctype { get; set; }
        public string FloatingratesShortname { get; set; }
        public string Fixedrate { get; set; }
        public string Frequency { get; set; }
        
        public string Rhoccy1 { get; set; }

        public string Vanna { get; set; }
        public string Volga { get; set; }
        public string Gammaportccy { get; set; }
        public string Thetaportccy { get; set; }
        public string ForwardDelta { get; set; }

        public string Pv01 { get; set; }

        public string ContractId { get; set; }
        public string Ccy1pv01 { get; set; }
        public string Ccy2pv01 { get; set; }
        public string Martketvalueloc { get; set; }
        public string ScenarioShortname { get; set; }
        public string ShortName { get; set; }
        public string ParentShortName { get; set; }

        public string Mktpx { get; set; }
        public string Futurevalue { get; set; }
        public string Vegaportccy { get; set; }
        public string Notionalccy1 { get; set; }
        public string Rhoportccy { get; set; }
        public string Deltaccy1 { get; set; }

        /// <summary>
        /// Defaults to false and is never derived from other rows; it changes only when a caller
        /// assigns it.
        /// </summary>
        private bool haveChild;

        public bool HaveChild
        {
            get { return haveChild; }
            set { haveChild = value; }
        }

        /// <summary>
        /// Type and Typeofinstrument are two unrelated strings; neither is computed from or kept in
        /// step with the other.
        /// </summary>
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        private string typeofinstrument;

        public string Typeofinstrument
        {
            get { return typeofinstrument; }
            set { typeofinstrument = value; }
        }

    }
}
