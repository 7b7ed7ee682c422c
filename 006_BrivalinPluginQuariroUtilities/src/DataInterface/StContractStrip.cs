 /*
  * Holds one strip of a contract as a flat, serializable record: a deal identifier and strip
  * number, settlement and date fields, optional amounts and rates, ten free text slots, ten free
  * numeric slots and a list of related Fxoptionsdeals objects. Each value sits in a private field
  * behind a property that reads and writes it directly, with no checks or conversion, so whatever
  * the caller assigns is stored unchanged.
  */
 using System;
using System.Collections.Generic;


namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// Serialization by field copies every private field below, so renaming, removing or retyping
    /// one changes the serialized shape that existing data was written with.
    /// </summary>
    [Serializable()]
    public class StContractStrip
    {
        /// <summary>
        /// DealId and StripNum are plain decimals that start at 0, so a record whose identifier was
        /// never set looks the same as one set to 0.
        /// </summary>
        private decimal _dealId = 0;
        /// <summary>
        /// Dates are kept as strings and never parsed here, so their format is whatever the code
        /// filling the record supplies, and null means unset.
        /// </summary>
        private string _liquidationDate = null;
        private decimal _stripNum = 0;
        private string _expiryDate = null;
        private string _settlementDate = null;
        private string _settlementMode = null;
        /// <summary>
        /// Nullable decimals keep a missing value (null) apart from a real zero, unlike DealId and
        /// StripNum above.
        /// </summary>
        private decimal? _payOffDenomination = null;
        private decimal? _payOffAmount = null;
        private string _folder = null;
        private string _pair = null;
        private string _valueDate = null;
        private decimal? _spotRate = null;
        private decimal? _amount1 = null;
        private decimal? _amount2 = null;
        private string _settlementStatus = null;
        /// <summary>
        /// Info1 to Info10 are generic text slots with no meaning fixed in this class.
        /// </summary>
        private string _info1 = null;
        private string _info2 = null;
        private string _info3 = null;
        private string _info4 = null;
        private string _info5 = null;
        private string _info6 = null;
        private string _info7 = null;
        private string _info8 = null;
        private string _info9 = null;
        private string _info10 = null;
        /// <summary>
        /// Val1 to Val10 are the numeric counterparts of the Info slots and start as null.
        /// </summary>
        private decimal? _val1 = null;
        private decimal? _val2 = null;
        private decimal? _val3 = null;
        private decimal? _val4 = null;
        private decimal? _val5 = null;
        private decimal? _val6 = null;
        private decimal? _val7 = null;
        private decimal? _val8 = null;
        private decimal? _val9 = null;
        private decimal? _val10 = null;

        /// <summary>
        /// Each property only forwards to its field, so setting one has no side effect on any other
        /// value.
        /// </summary>
        public decimal DealId { get => _dealId; set => _dealId = value; }
        public string LiquidationDate { get => _liquidationDate; set => _liquidationDate = value; }
        public decimal StripNum { get => _stripNum; set => _stripNum = value; }
        public string ExpiryDate { get => _expiryDate; set => _expiryDate = value; }
        public string SettlementDate { get => _settlementDate; set => _settlementDate = value; }
        public string SettlementMode { get => _settlementMode; set => _settlementMode = value; }
        public decimal? PayOffDenomination { get => _payOffDenomination; set => _payOffDenomination = value; }
        public decimal? PayOffAmount { get => _payOffAmount; set => _payOffAmount = value; }
        public string Folder { get => _folder; set => _folder = value; }
        public string Pair { get => _pair; set => _pair = value; }
        public string ValueDate { get => _valueDate; set => _valueDate = value; }
        public decimal? SpotRate { get => _spotRate; set => _spotRate = value; }
        public decimal? Amount1 { get => _amount1; set => _amount1 = value; }
        public decimal? Amount2 { get => _amount2; set => _amount2 = value; }
        public string SettlementStatus { get => _settlementStatus; set => _settlementStatus = value; }
        public string Info1 { get => _info1; set => _info1 = value; }
        public string Info2 { get => _info2; set => _info2 = value; }
        public string Info3 { get => _info3; set => _info3 = value; }
        public string Info4 { get => _info4; set => _info4 = value; }
        public string Info5 { get => _info5; set => _info5 = value; }
        public string Info6 { get => _info6; set => _info6 = value; }
        public string Info7 { get => _info7; set => _info7 = value; }
        public string Info8 { get => _info8; set => _info8 = value; }
        public string Info9 { get => _info9; set => _info9 = value; }
        public string Info10 { get => _info10; set => _info10 = value; }
        public decimal? Val1 { get => _val1; set => _val1 = value; }
        public decimal? Val2 { get => _val2; set => _val2 = value; }
        public decimal? Val3 { get => _val3; set => _val3 = value; }
        public decimal? Val4 { get => _val4; set => _val4 = value; }
        public decimal? Val5 { get => _val5; set => _val5 = value; }
        public decimal? Val6 { get => _val6; set => _val6 = value; }
        public decimal? Val7 { get => _val7; set => _val7 = value; }
        public decimal? Val8 { get => _val8; set => _val8 = value; }
        public decimal? Val9 { get => _val9; set => _val9 = value; }
        public decimal? Val10 { get => _val10; set => _val10 = value; }

        /// <summary>
        /// This list has no initializer and stays null until assigned, so code must assign a list
        /// before adding items to it.
        /// </summary>
        public List<Fxoptionsdeals> fxoptionsdealsList { get; set; }
    }
}
