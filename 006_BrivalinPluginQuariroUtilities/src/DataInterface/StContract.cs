/*
 * Holds the data of one FX option strategy contract as a serializable object derived from
 * ForexDealsObject. Several setters write the same value into a base-class member as well
 * (DealsId, Folder, Pair, SpotRate, CaptureDate, User_Name, Location, AtsGroup_ShortName), so code
 * that works through the base type sees the same data. The amount, price and Val getters round the
 * stored value through ConvertToDecimal2, which turns null into zero. The overview overrides and
 * ToXml return fixed zero or empty values. The constructor tags the object with its deal-object
 * type.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    [Serializable()]
    public class StContract : ForexDealsObject, ICloneable
    {
        /// <summary>
        /// Kept as decimal with no conversion or mirroring into the base, unlike DealId below.
        /// </summary>
        private decimal _contractId = 0;
        public decimal ContractId
        {
            set { _contractId = value; }
            get { return _contractId; }
        }

        private decimal _dealId = 0;
        public decimal DealId
        {
            // The raw decimal is stored first, then decimal.ToInt32 copies it into the base
            // DealsId, truncating toward zero (12345.9 becomes 12345). A value outside the Int32
            // range makes ToInt32 throw OverflowException; by then _dealId already holds the new
            // value, but DealsId does not.
            set { _dealId = value; DealsId = decimal.ToInt32(value); }
            get { return _dealId; }
        }

        private string _templateId;
        public string TemplateId
        {
            set { _templateId = value; }
            get { return _templateId; }
        }

        private string _instrument;
        public string Instrument
        {
            set { _instrument = value; }
            get { return _instrument; }
        }

        private string _counterparty;
        public string Counterparty
        {
            set { _counterparty = value; }
            get { return _counterparty; }
        }

        private string _folder;
        public string Folder
        {
            // This Folder hides the base member of the same name, so both are written to keep them
            // equal whether the object is reached as StContract or as ForexDealsObject. Writing
            // the base member directly does not update _folder.
            set { _folder = value; base.Folder = value; }
            get { return _folder; }
        }

        private string _pair;
        public string Pair
        {
            // Same pattern as Folder: the hiding property and the base Pair are set together.
            set { _pair = value; base.Pair = value; }
            get { return _pair; }
        }

        /// <summary>
        /// Dates and times in this class are plain strings; nothing here parses or checks their
        /// format.
        /// </summary>
        private string _spotDate;
        public string SpotDate
        {
            set { _spotDate = value; }
            get { return _spotDate; }
        }

        private decimal? _spotPrice;
        public decimal? SpotPrice
        {
            // SpotRate receives the raw, unrounded value, including null, while the getter below
            // returns the value rounded to 4 places.
            set { _spotPrice = value; SpotRate = value; }
            get
            {
                // Although the property type is decimal?, this getter never yields null: a null
                // spot price is read back as 0.
                return ConvertToDecimal2(_spotPrice);
            }
        }

        /// <summary>
        /// Rounds a nullable decimal by formatting it with the "N" format and a precision of num,
        /// then parsing the text back. For example, 1234.56789 with num 4 gives "1,234.5679" under
        /// a culture that uses commas, which parses back to 1234.5679; with num 2 it gives 1234.57.
        /// Null input returns 0.
        /// </summary>
        public static decimal ConvertToDecimal2(
       decimal? obj, int num = 4)
        {
            if (obj != null)
            {
                try
                {
                    // The "N" format inserts group separators. Both the formatting and the parsing
                    // use the current culture, so the separators written are the ones TryParse
                    // expects back.
                    string fmt = "N" + num.ToString();
                    decimal dt = 0;
                    // If TryParse fails, it leaves dt at zero, so a text that cannot be read back
                    // comes out as 0 and no exception is raised.
                    decimal.TryParse(((decimal)obj).ToString(fmt), out dt);
                    return dt;
                }
                catch (Exception)
                {
                }
            }

            // Reached only for null input, or when the try block throws; both cases give zero.
            return decimal.Zero;

        }

        private string _direction;
        public string Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        private string _optionType;
        public string OptionType
        {
            get { return _optionType; }
            set { _optionType = value; }
        }

        private string _tradeDate;
        public string TradeDate
        {
            get { return _tradeDate; }
            set { _tradeDate = value; }
        }

        private string _tradeTime;
        public string TradeTime
        {
            get { return _tradeTime; }
            set { _tradeTime = value; }
        }

        private string _settlementDate;
        public string SettlementDate
        {
            get { return _settlementDate; }
            set { _settlementDate = value; }
        }

        private string _settlementMode;
        public string SettlementMode
        {
            get { return _settlementMode; }
            set { _settlementMode = value; }
        }


        private string _frequency;
        public string Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        /// <summary>
        /// Left unrounded and returned as stored, so null stays null, unlike the rounded amounts.
        /// </summary>
        private decimal? _numberFixings;
        public decimal? NumberFixings
        {
            set { _numberFixings = value; }
            get { return _numberFixings; }
        }

        private string _firstExpiryDate;
        public string FirstExpiryDate
        {
            get { return _firstExpiryDate; }
            set { _firstExpiryDate = value; }
        }

        private string _lastExpiryDate;
        public string LastExpiryDate
        {
            get { return _lastExpiryDate; }
            set { _lastExpiryDate = value; }
        }

        private decimal? _notionalAmount;
        public decimal? NotionalAmount
        {
            set { _notionalAmount = value; }
            get
            {
                // Rounded to 2 places instead of the default 4; a null notional is read back as 0.
                return ConvertToDecimal2(_notionalAmount, 2);
            }
        }

        private string _notionalCcy;
        public string NotionalCcy
        {
            set { _notionalCcy = value; }
            get { return _notionalCcy; }
        }

        private string _leverage;
        public string Leverage
        {
            get { return _leverage; }
            set { _leverage = value; }
        }

        private string _referenceDealId;
        public string ReferenceDealId
        {
            get { return _referenceDealId; }
            set { _referenceDealId = value; }
        }

        private string _referenceMarket;
        public string ReferenceMarket
        {
            get { return _referenceMarket; }
            set { _referenceMarket = value; }
        }

        private string _premiumType;
        public string PremiumType
        {
            get { return _premiumType; }
            set { _premiumType = value; }
        }

        private decimal? _premium;
        public decimal? Premium
        {
            // Premium is returned as stored, with no rounding, and can be null, while
            // PremiumAmount below is rounded and never null.
            get { return _premium; }
            set { _premium = value; }
        }

        private decimal? _premiumAmount;
        public decimal? PremiumAmount
        {
            set { _premiumAmount = value; }
            // 2-place rounding, as for NotionalAmount; null is read back as 0.
            get { return ConvertToDecimal2(_premiumAmount, 2); }
        }

        private string _premiumAmountCcy;
        public string PremiumAmountCcy
        {
            get { return _premiumAmountCcy; }
            set { _premiumAmountCcy = value; }
        }

        private string _premiumDate;
        public string PremiumDate
        {
            get { return _premiumDate; }
            set { _premiumDate = value; }
        }

        /// <summary>
        /// Info1 to Info20 are untyped string slots passed through unchanged; nothing in this class
        /// gives them a meaning.
        /// </summary>
        private string _info1;
        public string Info1
        {
            set { _info1 = value; }
            get { return _info1; }
        }

        private string _info2;
        public string Info2
        {
            set { _info2 = value; }
            get { return _info2; }
        }

        private string _info3;
        public string Info3
        {
            set { _info3 = value; }
            get { return _info3; }
        }

        private string _info4;
        public string Info4
        {
            set { _info4 = value; }
            get { return _info4; }
        }

        private string _info5;
        public string Info5
        {
            set { _info5 = value; }
            get { return _info5; }
        }

        private string _info6;
        public string Info6
        {
            set { _info6 = value; }
            get { return _info6; }
        }

        private string _info7;
        public string Info7
        {
            set { _info7 = value; }
            get { return _info7; }
        }

        private string _info8;
        public string Info8
        {
            set { _info8 = value; }
            get { return _info8; }
        }

        private string _info9;
        public string Info9
        {
            set { _info9 = value; }
            get { return _info9; }
        }

        private string _info10;
        public string Info10
        {
            set { _info10 = value; }
            get { return _info10; }
        }

        private string _info11;
        public string Info11
        {
            set { _info11 = value; }
            get { return _info11; }
        }

        private string _info12;
        public string Info12
        {
            set { _info12 = value; }
            get { return _info12; }
        }

        private string _info13;
        public string Info13
        {
            set { _info13 = value; }
            get { return _info13; }
        }

        private string _info14;
        public string Info14
        {
            set { _info14 = value; }
            get { return _info14; }
        }

        private string _info15;
        public string Info15
        {
            set { _info15 = value; }
            get { return _info15; }
        }

        private string _info16;
        public string Info16
        {
            set { _info16 = value; }
            get { return _info16; }
        }

        private string _info17;
        public string Info17
        {
            set { _info17 = value; }
            get { return _info17; }
        }

        private string _info18;
        public string Info18
        {
            set { _info18 = value; }
            get { return _info18; }
        }

        private string _info19;
        public string Info19
        {
            set { _info19 = value; }
            get { return _info19; }
        }

        private string _info20;
        public string Info20
        {
            set { _info20 = value; }
            get { return _info20; }
        }

        private decimal? _val1;
        public decimal? Val1
        {
            // Val1 to Val20 store the raw value and round on read to 4 places, except Val10, which
            // uses 2. A null slot is read back as 0, so a reader cannot tell an unset slot from a
            // zero.
            set { _val1 = value; }
            get { return ConvertToDecimal2(_val1, 4); }
        }

        private decimal? _val2;
        public decimal? Val2
        {
            set { _val2 = value; }
            get { return ConvertToDecimal2(_val2, 4); }
        }

        private decimal? _val3;
        public decimal? Val3
        {
            set { _val3 = value; }
            get { return ConvertToDecimal2(_val3, 4); }
        }

        private decimal? _val4;
        public decimal? Val4
        {
            set { _val4 = value; }
            get { return ConvertToDecimal2(_val4, 4); }
        }

        private decimal? _val5;
        public decimal? Val5
        {
            set { _val5 = value; }
            get { return ConvertToDecimal2(_val5, 4); }
        }

        private decimal? _val6;
        public decimal? Val6
        {
            set { _val6 = value; }
            get { return ConvertToDecimal2(_val6, 4); }
        }

        private decimal? _val7;
        public decimal? Val7
        {
            set { _val7 = value; }
            get { return ConvertToDecimal2(_val7, 4); }
        }

        private decimal? _val8;
        public decimal? Val8
        {
            set { _val8 = value; }
            get { return ConvertToDecimal2(_val8, 4); }
        }

        private decimal? _val9;
        public decimal? Val9
        {
            set { _val9 = value; }
            get { return ConvertToDecimal2(_val9, 4); }
        }

        private decimal? _val10;
        public decimal? Val10
        {
            set { _val10 = value; }
            // The only Val slot rounded to 2 places instead of 4.
            get { return ConvertToDecimal2(_val10, 2); }
        }

        private decimal? _val11;
        public decimal? Val11
        {
            set { _val11 = value; }
            get { return ConvertToDecimal2(_val11, 4); }
        }

        private decimal? _val12;
        public decimal? Val12
        {
            set { _val12 = value; }
            get { return ConvertToDecimal2(_val12, 4); }
        }

        private decimal? _val13;
        public decimal? Val13
        {
            set { _val13 = value; }
            get { return ConvertToDecimal2(_val13, 4); }
        }

        private decimal? _val14;
        public decimal? Val14
        {
            set { _val14 = value; }
            get { return ConvertToDecimal2(_val14, 4); }
        }

        private decimal? _val15;
        public decimal? Val15
        {
            set { _val15 = value; }
            get { return ConvertToDecimal2(_val15, 4); }
        }

        private decimal? _val16;
        public decimal? Val16
        {
            set { _val16 = value; }
            get { return ConvertToDecimal2(_val16, 4); }
        }

        private decimal? _val17;
        public decimal? Val17
        {
            set { _val17 = value; }
            get { return ConvertToDecimal2(_val17, 4); }
        }

        private decimal? _val18;
        public decimal? Val18
        {
            set { _val18 = value; }
            get { return ConvertToDecimal2(_val18, 4); }
        }

        private decimal? _val19;
        public decimal? Val19
        {
            set { _val19 = value; }
            get { return ConvertToDecimal2(_val19, 4); }
        }

        private decimal? _val20;
        public decimal? Val20
        {
            set { _val20 = value; }
            get { return ConvertToDecimal2(_val20, 4); }
        }

        private string _mapping;
        public string Mapping
        {
            get { return _mapping; }
            set { _mapping = value; }
        }

        private string _captureDate;
        public string CaptureDate
        {
            // The hiding property and the base CaptureDate are written together, as with Folder.
            set { _captureDate = value; base.CaptureDate = value; }
            get { return _captureDate; }
        }

        private string _comments;
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        private string _userName;
        public string UserName
        {
            get { return _userName; }
            // Mirrored into the base member User_Name, which is spelled differently from this
            // property.
            set { _userName = value; User_Name = value; }
        }

        private string _location;
        public string Location
        {
            get { return _location; }
            // Location is mirrored into the base member with the same name, as with Folder.
            set { _location = value; base.Location = value; }
        }

        private string _timestamp;
        public string Timestamp
        {
            set { _timestamp = value; }
            get { return _timestamp; }
        }

        private string _downloadKey;
        public string DownloadKey
        {
            set { _downloadKey = value; }
            get { return _downloadKey; }
        }

        private string _lastModifyDate;
        public string LastModifyDate
        {
            set { _lastModifyDate = value; }
            get { return _lastModifyDate; }
        }
        private string _atsgroupShortname;
        public string AtsgroupShortname
        {
            // Mirrored into the base member AtsGroup_ShortName; the getter reads only the local
            // copy.
            set { _atsgroupShortname = value; AtsGroup_ShortName = value; }
            get { return _atsgroupShortname; }
        }

        /// <summary>
        /// These overview overrides are fixed values: the amounts, points and far margin are always
        /// 0 and the maturity date is an empty string, whatever the contract holds.
        /// </summary>
        public override decimal OverView_Amount2Cur1 => 0;
        public override decimal OverView_Amount2Cur2 => 0;
        public override decimal OverView_Points => 0;
        public override decimal OverView_FarMargin => 0;
        public override string OverView_MatDate => "";
        /// <summary>
        /// Returns an empty string for every instance; none of the properties are written as XML
        /// here.
        /// </summary>
        public override string ToXml()
        {
            return "";
        }

        public StContract()
        {
            // Marks the object as FxoStrategyDealsObject, so code that checks DealsObjectType on
            // the base can tell this kind of deal apart.
            this.DealsObjectType = DealsObjectEnum.FxoStrategyDealsObject;
        }
        /// <summary>
        /// Not created by the constructor, so Strips stays null until a caller assigns a list.
        /// </summary>
        public List<StContractStrip> Strips { get; set; }

        public object Clone()
        {
            // The new instance has only what the constructor sets, which is its DealsObjectType.
            // No property values or strips are copied from this object.
            StContract c = new StContract();
            return c;
        }
    }
}
