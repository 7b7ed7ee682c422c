/*
 * Holds one FX option deal as a serializable object derived from ForexDealsObject. Most properties
 * keep their value in a private field. Some setters also copy the value into an inherited member
 * (DealsId, DealStatus, Pair, Customer and others), so code that works through the base type sees
 * the deal's key data. An instance starts empty, is filled from a MessageComponent by
 * InitFromComponent, or copies another instance by reflection in CopyValue. Read-only OverView_*
 * properties return null-safe views of the stored values. The write-only Input_Amount1 and
 * Input_Amount2 record which notional was entered and derive the other one through CalAmount and
 * FormatData.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brivalin.Common.Utils;
using Ats.Message;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>Summary description for Fxoptionsdeals.</summary>
    [Serializable]
    public class Fxoptionsdeals : ForexDealsObject
    {

        #region Auto property ModelDetail
        /// <summary>
        /// Plain auto-properties with no logic of their own; CopyValue carries them over in its
        /// property pass like any other public read-write property.
        /// </summary>
        public uint Ccy1Precision { get; set; }
        public uint Ccy2Precision { get; set; }
        /// <summary>
        /// Public fields rather than properties, so CopyValue copies them in its field pass, not
        /// its property pass; every constructor resets both to 0.
        /// </summary>
        public decimal? Amount1;
        public decimal? Amount2;
        #endregion Auto property ModelDetail
        #region Fca override properties

        /// <summary>
        /// Backing value for FxoptionsdealsId. The constructors assign this field directly, so they
        /// do not run the setter and leave the inherited DealsId as the base constructor set it.
        /// </summary>
        private decimal _fxoptionsdealsId;

        /// <summary>
        /// Auto-property that every constructor sets to string.Empty, so a new instance never
        /// reports null here.
        /// </summary>
        public string Tradingmode { get; set; }

        /// <summary>
        /// Primary key of the deal, mirrored into the inherited DealsId as an int.
        /// </summary>
        public decimal FxoptionsdealsId
        {
            get { return this._fxoptionsdealsId; }
            // The field is assigned before the cast. The decimal-to-int cast drops the fraction,
            // so 1234.75 stores 1234 in DealsId. A value outside the int range throws
            // OverflowException after _fxoptionsdealsId already holds the new value, which leaves
            // the two out of step.
            set
            {
                this._fxoptionsdealsId = value;
                DealsId = (int)_fxoptionsdealsId;
            }
        }

        private string _dealstatus;
        /// <summary>
        /// Keeps its own copy and also pushes the value into the inherited DealStatus. The getter
        /// reads only the private copy, so a later write to DealStatus made through a
        /// ForexDealsObject reference does not show here. The other mirroring setters in this class
        /// follow the same rule.
        /// </summary>
        public string Dealstatus
        {
            get { return this._dealstatus; }
            set
            {
                this._dealstatus = value;
                DealStatus = _dealstatus;
            }
        }

        private string _inputmode;
        /// <summary>
        /// Mirrors into the inherited InputMode on every set.
        /// </summary>
        public string Inputmode
        {
            get { return this._inputmode; }
            set
            {
                this._inputmode = value;
                InputMode = _inputmode;
            }
        }

        private string _capturedate;
        /// <summary>
        /// Mirrors into the inherited CaptureDate; the date is kept as text, with no parsing or
        /// validation.
        /// </summary>
        public string Capturedate
        {
            get { return this._capturedate; }
            set
            {
                this._capturedate = value;
                CaptureDate = _capturedate;
            }
        }

        private string _tradedate;
        /// <summary>
        /// Mirrors into the inherited TradeDate; InitFromComponent fills it from the TRADEDATE
        /// field through this setter, so both copies are updated.
        /// </summary>
        public string Tradedate
        {
            get { return this._tradedate; }
            set
            {
                this._tradedate = value;
                TradeDate = _tradedate;
            }
        }

        private decimal? _sellersId;
        /// <summary>
        /// Stored only here; no inherited member receives this id.
        /// </summary>
        public decimal? SellersId
        {
            get { return this._sellersId; }
            set
            {
                this._sellersId = value;
            }
        }

        private string _typeofevent;
        /// <summary>
        /// Mirrors into the inherited TypeOfEvent. InitFromComponent assigns TypeOfEvent directly,
        /// and that path does not pass through this setter.
        /// </summary>
        public string Typeofevent
        {
            get { return this._typeofevent; }
            set
            {
                this._typeofevent = value;
                TypeOfEvent = _typeofevent;
            }
        }

        private decimal? _blocknumber;
        /// <summary>
        /// Kept as a nullable decimal here but passed to the inherited BlockNumber as text.
        /// </summary>
        public decimal? Blocknumber
        {
            get { return this._blocknumber; }
            set
            {
                this._blocknumber = value;
                // Nullable<decimal>.ToString turns a null value into an empty string rather than
                // null, and formats a number with the current culture, for example "12.5" or
                // "12,5".
                BlockNumber = _blocknumber.ToString();
            }
        }

        private string _comments;
        /// <summary>
        /// Has the same name as an inherited member and hides it, so the setter writes the
        /// inherited one explicitly through base. Setting Comments through a ForexDealsObject
        /// reference reaches only the inherited member and leaves _comments unchanged.
        /// </summary>
        public string Comments
        {

            get { return this._comments; }
            set
            {
                this._comments = value;
                base.Comments = _comments;
            }
        }

        private string _dealtype;
        public string Dealtype
        {
            get { return this._dealtype; }
            set
            {
                this._dealtype = value;
            }
        }

        private string _valuedate;
        /// <summary>
        /// Mirrors into the inherited ValueDate; kept as unparsed text.
        /// </summary>
        public string Valuedate
        {
            get { return this._valuedate; }
            set
            {
                this._valuedate = value;
                ValueDate = _valuedate;
            }
        }

        private string _maturitydate;
        /// <summary>
        /// Not mirrored into the base. It is read by OverView_MatDate, and InitFromComponent fills
        /// it from the MATURITYDATE field.
        /// </summary>
        public string Maturitydate
        {
            get { return this._maturitydate; }
            set
            {
                this._maturitydate = value;
            }
        }

        private string _deliverydate;
        /// <summary>
        /// Returned as is by OverView_DeliveryDate, and filled from the DELIVERYDATE field by
        /// InitFromComponent.
        /// </summary>
        public string Deliverydate
        {
            get { return this._deliverydate; }
            set
            {
                this._deliverydate = value;
            }
        }

        private decimal? _notionalamount1;
        /// <summary>
        /// Plain setter with no recalculation, so assigning it directly does not update
        /// Notionalamount2. Only Input_Amount1 and Input_Amount2 trigger CalAmount, which writes
        /// the derived side through this same setter.
        /// </summary>
        public decimal? Notionalamount1
        {
            get { return this._notionalamount1; }
            set
            {
                this._notionalamount1 = value;
            }
        }

        private decimal? _premium1;
        public decimal? Premium1
        {
            get { return this._premium1; }
            set
            {
                this._premium1 = value;
            }
        }

        private decimal? _premiumamount1;
        /// <summary>
        /// Read by OverView_PremiumAmt, which turns null into zero; filled from the PREMIUMAMOUNT1
        /// field.
        /// </summary>
        public decimal? Premiumamount1
        {
            get { return this._premiumamount1; }
            set
            {
                this._premiumamount1 = value;
            }
        }

        private decimal? _notionalamount2;
        /// <summary>
        /// Counterpart of Notionalamount1 in the second currency; CalAmount sets it when the first
        /// amount was captured.
        /// </summary>
        public decimal? Notionalamount2
        {
            get { return this._notionalamount2; }
            set
            {
                this._notionalamount2 = value;
            }
        }

        private decimal? _premium2;
        public decimal? Premium2
        {
            get { return this._premium2; }
            set
            {
                this._premium2 = value;
            }
        }

        private decimal? _premiumamount2;
        public decimal? Premiumamount2
        {
            get { return this._premiumamount2; }
            set
            {
                this._premiumamount2 = value;
            }
        }

        private decimal? _originalnominalamount;
        public decimal? Originalnominalamount
        {
            get { return this._originalnominalamount; }
            set
            {
                this._originalnominalamount = value;
            }
        }

        private string _pricingtype;
        public string Pricingtype
        {
            get { return this._pricingtype; }
            set
            {
                this._pricingtype = value;
            }
        }

        private string _optiontype;
        public string Optiontype
        {
            get { return this._optiontype; }
            set
            {
                this._optiontype = value;
            }
        }

        private string _exercicetype;
        public string Exercicetype
        {
            get { return this._exercicetype; }
            set
            {
                this._exercicetype = value;
            }
        }

        private string _hedge;
        public string Hedge
        {
            get { return this._hedge; }
            set
            {
                this._hedge = value;
            }
        }

        private decimal? _strike;
        /// <summary>
        /// Conversion rate used by CalAmount in both directions. Changing it does not recompute the
        /// notionals; they change only on the next Input_Amount1 or Input_Amount2 assignment.
        /// </summary>
        public decimal? Strike
        {
            get { return this._strike; }
            set
            {
                this._strike = value;
            }
        }

        private decimal? _spotrate;
        /// <summary>
        /// Mirrors into the inherited SpotRate, including null.
        /// </summary>
        public decimal? Spotrate
        {
            get { return this._spotrate; }
            set
            {
                this._spotrate = value;
                SpotRate = _spotrate;
            }
        }

        private string _premiumtype;
        public string Premiumtype
        {
            get { return this._premiumtype; }
            set
            {
                this._premiumtype = value;
            }
        }

        private decimal? _volatcurvesId;
        public decimal? VolatcurvesId
        {
            get { return this._volatcurvesId; }
            set
            {
                this._volatcurvesId = value;
            }
        }

        private decimal? _volat;
        public decimal? Volat
        {
            get { return this._volat; }
            set
            {
                this._volat = value;
            }
        }

        private decimal? _barrier;
        public decimal? Barrier
        {
            get { return this._barrier; }
            set
            {
                this._barrier = value;
            }
        }

        private decimal? _rebate;
        public decimal? Rebate
        {
            get { return this._rebate; }
            set
            {
                this._rebate = value;
            }
        }

        private decimal? _rebatelag;
        public decimal? Rebatelag
        {
            get { return this._rebatelag; }
            set
            {
                this._rebatelag = value;
            }
        }

        private decimal? _barrierdown;
        public decimal? Barrierdown
        {
            get { return this._barrierdown; }
            set
            {
                this._barrierdown = value;
            }
        }

        private decimal? _rebatedown;
        public decimal? Rebatedown
        {
            get { return this._rebatedown; }
            set
            {
                this._rebatedown = value;
            }
        }

        private decimal? _fixedamount;
        public decimal? Fixedamount
        {
            get { return this._fixedamount; }
            set
            {
                this._fixedamount = value;
            }
        }

        private string _fromdate;
        public string Fromdate
        {
            get { return this._fromdate; }
            set
            {
                this._fromdate = value;
            }
        }

        private string _frequency;
        public string Frequency
        {
            get { return this._frequency; }
            set
            {
                this._frequency = value;
            }
        }

        private decimal? _brokerage;
        public decimal? Brokerage
        {
            get { return this._brokerage; }
            set
            {
                this._brokerage = value;
            }
        }

        private decimal? _brokerageCoc;
        public decimal? BrokerageCoc
        {
            get { return this._brokerageCoc; }
            set
            {
                this._brokerageCoc = value;
            }
        }

        private decimal? _feesamount;
        public decimal? Feesamount
        {
            get { return this._feesamount; }
            set
            {
                this._feesamount = value;
            }
        }

        private decimal? _vat;
        public decimal? Vat
        {
            get { return this._vat; }
            set
            {
                this._vat = value;
            }
        }

        private string _premiumpayment;
        public string Premiumpayment
        {
            get { return this._premiumpayment; }
            set
            {
                this._premiumpayment = value;
            }
        }

        private decimal? _netamount;
        public decimal? Netamount
        {
            get { return this._netamount; }
            set
            {
                this._netamount = value;
            }
        }

        private string _cashtype;
        public string Cashtype
        {
            get { return this._cashtype; }
            set
            {
                this._cashtype = value;
            }
        }

        private string _paymentat;
        public string Paymentat
        {
            get { return this._paymentat; }
            set
            {
                this._paymentat = value;
            }
        }

        private string _liquidationdate;
        /// <summary>
        /// Read by both OverView_PremiumDate and OverView_ExpireDate, so both report this same
        /// text.
        /// </summary>
        public string Liquidationdate
        {
            get { return this._liquidationdate; }
            set
            {
                this._liquidationdate = value;
            }
        }

        private string _settlementmode;
        public string Settlementmode
        {
            get { return this._settlementmode; }
            set
            {
                this._settlementmode = value;
            }
        }

        private decimal? _cashsettlement;
        public decimal? Cashsettlement
        {
            get { return this._cashsettlement; }
            set
            {
                this._cashsettlement = value;
            }
        }

        private decimal? _reinvestedcashsettlement;
        public decimal? Reinvestedcashsettlement
        {
            get { return this._reinvestedcashsettlement; }
            set
            {
                this._reinvestedcashsettlement = value;
            }
        }

        private decimal? _compensationrate;
        public decimal? Compensationrate
        {
            get { return this._compensationrate; }
            set
            {
                this._compensationrate = value;
            }
        }

        private decimal? _exoticrate;
        public decimal? Exoticrate
        {
            get { return this._exoticrate; }
            set
            {
                this._exoticrate = value;
            }
        }

        private string _payoffdenomination;
        public string Payoffdenomination
        {
            get { return this._payoffdenomination; }
            set
            {
                this._payoffdenomination = value;
            }
        }

        private decimal? _additionalfees;
        public decimal? Additionalfees
        {
            get { return this._additionalfees; }
            set
            {
                this._additionalfees = value;
            }
        }

        private decimal? _clientmargin;
        public decimal? Clientmargin
        {
            get { return this._clientmargin; }
            set
            {
                this._clientmargin = value;
            }
        }

        private decimal? _corporateamount;
        public decimal? Corporateamount
        {
            get { return this._corporateamount; }
            set
            {
                this._corporateamount = value;
            }
        }

        private decimal? _correspIdPayfromour;
        public decimal? CorrespIdPayfromour
        {
            get { return this._correspIdPayfromour; }
            set
            {
                this._correspIdPayfromour = value;
            }
        }

        private decimal? _correspIdPaytotheir;
        public decimal? CorrespIdPaytotheir
        {
            get { return this._correspIdPaytotheir; }
            set
            {
                this._correspIdPaytotheir = value;
            }
        }

        private string _paymentcomments;
        public string Paymentcomments
        {
            get { return this._paymentcomments; }
            set
            {
                this._paymentcomments = value;
            }
        }

        private decimal? _brokersId;
        public decimal? BrokersId
        {
            get { return this._brokersId; }
            set
            {
                this._brokersId = value;
            }
        }

        private decimal? _costofcarry;
        public decimal? Costofcarry
        {
            get { return this._costofcarry; }
            set
            {
                this._costofcarry = value;
            }
        }

        private decimal? _referencevalue;
        public decimal? Referencevalue
        {
            get { return this._referencevalue; }
            set
            {
                this._referencevalue = value;
            }
        }

        private decimal? _refcostofcarry;
        public decimal? Refcostofcarry
        {
            get { return this._refcostofcarry; }
            set
            {
                this._refcostofcarry = value;
            }
        }

        private string _knockdate;
        public string Knockdate
        {
            get { return this._knockdate; }
            set
            {
                this._knockdate = value;
            }
        }

        private decimal? _minlook;
        public decimal? Minlook
        {
            get { return this._minlook; }
            set
            {
                this._minlook = value;
            }
        }

        private decimal? _maxlook;
        public decimal? Maxlook
        {
            get { return this._maxlook; }
            set
            {
                this._maxlook = value;
            }
        }

        private decimal? _average;
        public decimal? Average
        {
            get { return this._average; }
            set
            {
                this._average = value;
            }
        }

        private decimal? _weight;
        public decimal? Weight
        {
            get { return this._weight; }
            set
            {
                this._weight = value;
            }
        }

        private decimal? _volattoday;
        public decimal? Volattoday
        {
            get { return this._volattoday; }
            set
            {
                this._volattoday = value;
            }
        }

        private string _mastermaturitydate;
        public string Mastermaturitydate
        {
            get { return this._mastermaturitydate; }
            set
            {
                this._mastermaturitydate = value;
            }
        }

        private decimal? _masterstrike;
        public decimal? Masterstrike
        {
            get { return this._masterstrike; }
            set
            {
                this._masterstrike = value;
            }
        }

        private decimal? _volatcurvesIdMaster;
        public decimal? VolatcurvesIdMaster
        {
            get { return this._volatcurvesIdMaster; }
            set
            {
                this._volatcurvesIdMaster = value;
            }
        }

        private decimal? _mastervolat;
        public decimal? Mastervolat
        {
            get { return this._mastervolat; }
            set
            {
                this._mastervolat = value;
            }
        }

        private string _mastersettlementdate;
        public string Mastersettlementdate
        {
            get { return this._mastersettlementdate; }
            set
            {
                this._mastersettlementdate = value;
            }
        }

        private string _masteroptiontype;
        public string Masteroptiontype
        {
            get { return this._masteroptiontype; }
            set
            {
                this._masteroptiontype = value;
            }
        }

        private decimal? _fxoptionsdealsIdMaster;
        public decimal? FxoptionsdealsIdMaster
        {
            get { return this._fxoptionsdealsIdMaster; }
            set
            {
                this._fxoptionsdealsIdMaster = value;
            }
        }

        private decimal? _underlyingoptionprice;
        public decimal? Underlyingoptionprice
        {
            get { return this._underlyingoptionprice; }
            set
            {
                this._underlyingoptionprice = value;
            }
        }

        private decimal? _fxoptionsdealsIdFather;
        public decimal? FxoptionsdealsIdFather
        {
            get { return this._fxoptionsdealsIdFather; }
            set
            {
                this._fxoptionsdealsIdFather = value;
            }
        }

        private decimal? _compoundproductsIdFrom;
        public decimal? CompoundproductsIdFrom
        {
            get { return this._compoundproductsIdFrom; }
            set
            {
                this._compoundproductsIdFrom = value;
            }
        }

        private string _liquidationsettlementdate;
        public string Liquidationsettlementdate
        {
            get { return this._liquidationsettlementdate; }
            set
            {
                this._liquidationsettlementdate = value;
            }
        }

        private decimal? _originalid;
        /// <summary>
        /// Passed to the inherited OriginalId as text; as with Blocknumber, null becomes an empty
        /// string and numbers follow the current culture.
        /// </summary>
        public decimal? Originalid
        {
            get { return this._originalid; }
            set
            {
                this._originalid = value;
                OriginalId = _originalid.ToString();
            }
        }

        private DateTime? _lastmodifdate;
        /// <summary>
        /// Mirrors into the inherited LastModifDate, including null.
        /// </summary>
        public DateTime? Lastmodifdate
        {
            get { return this._lastmodifdate; }
            set
            {
                this._lastmodifdate = value;
                LastModifDate = _lastmodifdate;
            }
        }

        private string _downloadkey;
        /// <summary>
        /// Mirrors into the inherited DownloadKey.
        /// </summary>
        public string Downloadkey
        {
            get { return this._downloadkey; }
            set
            {
                this._downloadkey = value;
                DownloadKey = _downloadkey;
            }
        }

        private string _batchflag;
        public string Batchflag
        {
            get { return this._batchflag; }
            set
            {
                this._batchflag = value;
            }
        }

        private string _timestamp;
        public string Timestamp
        {
            get { return this._timestamp; }
            set
            {
                this._timestamp = value;
            }
        }

        private string _userLast;
        /// <summary>
        /// Mirrors into the inherited User_Last.
        /// </summary>
        public string UserLast
        {
            get { return this._userLast; }
            set
            {
                this._userLast = value;
                User_Last = _userLast;
            }
        }

        private string _folder;
        /// <summary>
        /// Hides an inherited member of the same name and writes it through base. A value set
        /// through a base-typed reference does not reach _folder.
        /// </summary>
        public string Folder
        {
            get { return this._folder; }
            set
            {
                this._folder = value;
                base.Folder = _folder;
            }
        }

        private string _purpose;
        public string Purpose
        {
            get { return this._purpose; }
            set
            {
                this._purpose = value;
            }
        }

        private string _pair;
        /// <summary>
        /// Hides the inherited Pair and writes it through base. Inside this class, this.Pair
        /// resolves to this property, so InitFromComponent updates both copies.
        /// </summary>
        public string Pair
        {
            get { return this._pair; }
            set
            {
                this._pair = value;
                base.Pair = _pair;
            }
        }

        private string _typeofinstr;
        /// <summary>
        /// Mirrors into the inherited TypeOfInstr.
        /// </summary>
        public string Typeofinstr
        {
            get { return this._typeofinstr; }
            set
            {
                this._typeofinstr = value;
                TypeOfInstr = _typeofinstr;
            }
        }

        private string _currencyBrokerage;
        public string CurrencyBrokerage
        {
            get { return this._currencyBrokerage; }
            set
            {
                this._currencyBrokerage = value;
            }
        }

        private string _customer;
        /// <summary>
        /// Hides the inherited Customer and writes it through base; InitFromComponent sets it
        /// through this setter.
        /// </summary>
        public string Customer
        {
            get { return this._customer; }
            set
            {
                this._customer = value;
                base.Customer = _customer;
            }
        }

        private string _codifier;
        public string Codifier
        {
            get { return this._codifier; }
            set
            {
                this._codifier = value;
            }
        }

        /// <summary>
        /// The backing field is public, so CopyValue copies it twice: once through UserName, which
        /// also sets User_Name, and once in the field pass, which writes only _userName.
        /// </summary>
        public string _userName;
        public string UserName
        {
            get { return this._userName; }
            set
            {
                this._userName = value;
                User_Name = _userName;
            }
        }
        /// <summary>
        /// The initializer and every constructor both set an empty string, so Location starts
        /// non-null. The constructors write this field directly, which leaves the inherited
        /// Location untouched.
        /// </summary>
        private string _location = "";
        /// <summary>
        /// Hides the inherited Location and writes it through base.
        /// </summary>
        public string Location
        {
            get { return this._location; }
            set
            {
                this._location = value;
                base.Location = _location;
            }
        }

        private string _cutofftime;
        public string Cutofftime
        {
            get { return this._cutofftime; }
            set
            {
                this._cutofftime = value;
            }
        }

        private string _cutofftimetimezone;
        public string Cutofftimetimezone
        {
            get { return this._cutofftimetimezone; }
            set
            {
                this._cutofftimetimezone = value;
            }
        }

        private string _referencemkt;
        public string Referencemkt
        {
            get { return this._referencemkt; }
            set
            {
                this._referencemkt = value;
            }
        }

        private string _quanto;
        public string Quanto
        {
            get { return this._quanto; }
            set
            {
                this._quanto = value;
            }
        }

        private string _isquanto;
        public string Isquanto
        {
            get { return this._isquanto; }
            set
            {
                this._isquanto = value;
            }
        }

        private string _captureamount;
        /// <summary>
        /// Tells CalAmount which notional was entered: "1" derives Notionalamount2 and "2" derives
        /// Notionalamount1. Any other value, null included, makes CalAmount change nothing. The
        /// setter is public, so CopyValue also copies it.
        /// </summary>
        public string Captureamount
        {
            get { return this._captureamount; }
            set
            {
                this._captureamount = value;
            }
        }

        private string _knocked;
        public string Knocked
        {
            get { return this._knocked; }
            set
            {
                this._knocked = value;
            }
        }

        private string _knocktype;
        public string Knocktype
        {
            get { return this._knocktype; }
            set
            {
                this._knocktype = value;
            }
        }

        private string _fixedamountccy;
        public string Fixedamountccy
        {
            get { return this._fixedamountccy; }
            set
            {
                this._fixedamountccy = value;
            }
        }

        private string _enddate;
        public string Enddate
        {
            get { return this._enddate; }
            set
            {
                this._enddate = value;
            }
        }

        private string _downbarrierkokin;
        public string Downbarrierkokin
        {
            get { return this._downbarrierkokin; }
            set
            {
                this._downbarrierkokin = value;
            }
        }

        private string _barrierkokin;
        public string Barrierkokin
        {
            get { return this._barrierkokin; }
            set
            {
                this._barrierkokin = value;
            }
        }

        private string _onetouchtype;
        public string Onetouchtype
        {
            get { return this._onetouchtype; }
            set
            {
                this._onetouchtype = value;
            }
        }

        private string _tag1;
        public string Tag1
        {
            get { return this._tag1; }
            set
            {
                this._tag1 = value;
            }
        }

        private string _atsgroupShortname;
        /// <summary>
        /// Mirrors into the inherited AtsGroup_ShortName.
        /// </summary>
        public string AtsgroupShortname
        {
            get { return this._atsgroupShortname; }
            set
            {
                this._atsgroupShortname = value;
                AtsGroup_ShortName = _atsgroupShortname;
            }
        }

        /// <summary>
        /// Tag0 to Tag3 are stored only here. Tag4 to Tag7 below also write an inherited member of
        /// the same name.
        /// </summary>
        private string _tag0;
        public string Tag0
        {
            get { return this._tag0; }
            set
            {
                this._tag0 = value;
            }
        }

        private string _tag2;
        public string Tag2
        {
            get { return this._tag2; }
            set
            {
                this._tag2 = value;
            }
        }

        private string _tag3;
        public string Tag3
        {
            get { return this._tag3; }
            set
            {
                this._tag3 = value;
            }
        }

        private string _tag4;
        /// <summary>
        /// The setter passes the Tag4 getter to base.Tag4. That getter returns _tag4, which was
        /// assigned just before, so both hold the same value. Tag5 to Tag7, Inf0 to Inf4 and Val0
        /// repeat this pattern.
        /// </summary>
        public string Tag4
        {
            get { return this._tag4; }
            set
            {
                this._tag4 = value;
                base.Tag4 = Tag4;
            }
        }

        private string _tag5;
        public string Tag5
        {
            get { return this._tag5; }
            set
            {
                this._tag5 = value;
                base.Tag5 = Tag5;
            }
        }

        private string _tag6;
        public string Tag6
        {
            get { return this._tag6; }
            set
            {
                this._tag6 = value;
                base.Tag6 = Tag6;
            }
        }

        private string _tag7;
        public string Tag7
        {
            get { return this._tag7; }
            set
            {
                this._tag7 = value;
                base.Tag7 = Tag7;
            }
        }

        private string _inf0;
        /// <summary>
        /// Inf0 to Inf4 hide and write their inherited counterparts; Inf5 below is stored only
        /// here.
        /// </summary>
        public string Inf0
        {
            get { return this._inf0; }
            set
            {
                this._inf0 = value;
                base.Inf0 = Inf0;
            }
        }

        private string _inf1;
        public string Inf1
        {
            get { return this._inf1; }
            set
            {
                this._inf1 = value;
                base.Inf1 = Inf1;
            }
        }

        private string _inf2;
        public string Inf2
        {
            get { return this._inf2; }
            set
            {
                this._inf2 = value;
                base.Inf2 = Inf2;
            }
        }

        private string _inf3;
        public string Inf3
        {
            get { return this._inf3; }
            set
            {
                this._inf3 = value;
                base.Inf3 = Inf3;
            }
        }

        private string _inf4;
        public string Inf4
        {
            get { return this._inf4; }
            set
            {
                this._inf4 = value;
                base.Inf4 = Inf4;
            }
        }

        private string _inf5;
        public string Inf5
        {
            get { return this._inf5; }
            set
            {
                this._inf5 = value;
            }
        }

        private decimal? _val0;
        /// <summary>
        /// Only Val0 of the Val0 to Val5 group is mirrored into an inherited member; Val1 to Val5
        /// are stored only here.
        /// </summary>
        public decimal? Val0
        {
            get { return this._val0; }
            set
            {
                this._val0 = value;
                base.Val0 = Val0;
            }
        }

        private decimal? _val1;
        public decimal? Val1
        {
            get { return this._val1; }
            set
            {
                this._val1 = value;
            }
        }

        private decimal? _val2;
        public decimal? Val2
        {
            get { return this._val2; }
            set
            {
                this._val2 = value;
            }
        }

        private decimal? _val3;
        public decimal? Val3
        {
            get { return this._val3; }
            set
            {
                this._val3 = value;
            }
        }

        private decimal? _val4;
        public decimal? Val4
        {
            get { return this._val4; }
            set
            {
                this._val4 = value;
            }
        }

        private decimal? _val5;
        public decimal? Val5
        {
            get { return this._val5; }
            set
            {
                this._val5 = value;
            }
        }

        private string _branchname;
        /// <summary>
        /// Mirrors into the inherited BranchName.
        /// </summary>
        public string Branchname
        {
            get { return this._branchname; }
            set
            {
                this._branchname = value;
                BranchName = _branchname;
            }
        }

        private decimal? _remainingcur1;
        public decimal? Remainingcur1
        {
            get { return this._remainingcur1; }
            set
            {
                this._remainingcur1 = value;
            }
        }

        private decimal? _remainingcur2;
        public decimal? Remainingcur2
        {
            get { return this._remainingcur2; }
            set
            {
                this._remainingcur2 = value;
            }
        }

        #endregion Fca overrid properties
        #region Constructor
        /// <summary>
        /// Builds an empty deal and tags it as an FX options deal object through DealsObjectType.
        /// No setter that mirrors into the base runs here.
        /// </summary>
        public Fxoptionsdeals()
            : base()
        {
            Amount1 = 0;
            Amount2 = 0;
            _fxoptionsdealsId = 0;
            _location = "";
            Tradingmode = string.Empty;
            DealsObjectType = DealsObjectEnum.FxOptionsDealsObject;
        }

        /// <summary>
        /// Applies the same defaults as the other constructors, then requires a non-null feed
        /// message.
        /// </summary>
        public Fxoptionsdeals(ATSFeedMessage msg)
            : base()
        {
            Amount1 = 0;
            Amount2 = 0;
            _fxoptionsdealsId = 0;
            _location = "";
            Tradingmode = string.Empty;
            // The defaults above are assigned before this check, so a null argument throws
            // ArgumentNullException, with no parameter name, only after they are set.
            if (null == msg)
                throw new ArgumentNullException();
            DealsObjectType = DealsObjectEnum.FxOptionsDealsObject;
            msg.FirstComponent();
            MessageComponent cor;
            while (null != (cor = msg.NextComponent()))
            {
            }
        }



        /// <summary>
        /// Fills the deal from a single message component. The null check comes before any field is
        /// read.
        /// </summary>
        public Fxoptionsdeals(MessageComponent msgCom)
            : base()
        {
            Amount1 = 0;
            Amount2 = 0;
            _fxoptionsdealsId = 0;
            _location = "";
            Tradingmode = string.Empty;
            if (null == msgCom)
                throw new ArgumentNullException();
            DealsObjectType = DealsObjectEnum.FxOptionsDealsObject;
            // Runs after DealsObjectType is set, so the setters used by InitFromComponent see the
            // final object type.
            InitFromComponent(msgCom);
        }

        /// <summary>
        /// Copy constructor: after the defaults and the null check, every matching public property
        /// and field is copied from the given deal by reflection.
        /// </summary>
        public Fxoptionsdeals(Fxoptionsdeals _dealsObject)
            : base()
        {
            Amount1 = 0;
            Amount2 = 0;
            _fxoptionsdealsId = 0;
            _location = "";
            Tradingmode = string.Empty;
            if (null == _dealsObject)
                throw new ArgumentNullException();
            DealsObjectType = DealsObjectEnum.FxOptionsDealsObject;
            // Runs last, so a copied value replaces the defaults just set, including Amount1,
            // Amount2 and Tradingmode.
            CopyValue(_dealsObject, this);
        }
        #endregion Constructor
        #region --Clone

        /// <summary>
        /// Copies public instance property values, then public field values, from orgin to target,
        /// matching members by name. Setters run during the copy, so the mirroring into inherited
        /// members happens again on the target.
        /// </summary>
        public void CopyValue(Fxoptionsdeals orgin, Fxoptionsdeals target)
        {
            PropertyInfo[] targetPropeties = target.GetType().GetProperties();
            PropertyInfo[] orginPropeties = orgin.GetType().GetProperties();

            // Despite its name, this dictionary indexes the target's properties by name. If a name
            // appears more than once, the first one found is kept.
            Dictionary<string, PropertyInfo> orginPropetiesDic = new Dictionary<string, PropertyInfo>();
            foreach (PropertyInfo pf in targetPropeties)
            {
                if (!orginPropetiesDic.ContainsKey(pf.Name))
                    orginPropetiesDic.Add(pf.Name, pf);
            }

            // Walks the origin's properties and writes each one whose name also exists on the
            // target. Reflection does not guarantee the order of GetProperties, so when two
            // setters write the same inherited member, the one that runs last wins.
            foreach (PropertyInfo pf in orginPropeties)
            {
                if (orginPropetiesDic.ContainsKey(pf.Name))
                {
                    PropertyInfo orginPf = orginPropetiesDic[pf.Name];
                    // Read-only properties such as OverView_Strike are skipped here. Input_Amount1
                    // and Input_Amount2 are writable but have no getter, so pf.GetValue throws for
                    // them, the catch skips them, and the copy never triggers CalAmount.
                    if (orginPf.CanWrite)
                    {
                        // Any property whose read or write throws, for example a FxoptionsdealsId
                        // outside the int range, is skipped silently and the copy continues with
                        // the next one.
                        try
                        {
                            orginPf.SetValue(target, pf.GetValue(orgin, null), null);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // Second pass over public fields: Amount1, Amount2 and _userName from this class, plus
            // any public fields inherited from the base.
            FieldInfo[] targetFields = target.GetType().GetFields();
            FieldInfo[] orginFields = orgin.GetType().GetFields();

            Dictionary<string, FieldInfo> orginFieldsDic = new Dictionary<string, FieldInfo>();
            foreach (FieldInfo pf in targetFields)
            {
                if (!orginFieldsDic.ContainsKey(pf.Name))
                    orginFieldsDic.Add(pf.Name, pf);
            }
            foreach (FieldInfo pf in orginFields)
            {
                if (orginFieldsDic.ContainsKey(pf.Name))
                {
                    FieldInfo orginPf = orginFieldsDic[pf.Name];

                    try
                    {
                        // A field assignment runs no setter, so _userName copied here does not
                        // update User_Name. A failure is skipped like in the property pass.
                        orginPf.SetValue(target, pf.GetValue(orgin));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion Clone
        #region --Heper methods

        /// <summary>
        /// Reads the component's fields one at a time until Next returns null, and maps known names
        /// onto properties. Names are matched exactly and are case-sensitive. Unknown names are
        /// ignored, and a name that appears twice leaves the later value.
        /// </summary>
        void InitFromComponent(MessageComponent msgCom)
        {
            IField item = null;
            while (null != (item = msgCom.Next()))
            {
                switch (item.GetFieldName())
                {
                    case "FXOPTIONSDEALSID":
                        // Convert.ToInt32 accepts whole numbers only, so text such as "12.5"
                        // throws FormatException and the exception leaves the constructor. The int
                        // result is widened to decimal and then cast back to int for DealsId by
                        // the setter.
                        this.FxoptionsdealsId = Convert.ToInt32(item.GetFieldValue());
                        break;
                    case "NOTIONALAMOUNT1":
                        this.Notionalamount1 = CommonUtils.ConvertToDecimal(item.GetFieldValue());
                        break;
                    case "NOTIONALAMOUNT2":
                        this.Notionalamount2 = CommonUtils.ConvertToDecimal(item.GetFieldValue());
                        break;
                    case "TYPEOFEVENT":
                        // Writes the inherited TypeOfEvent directly, not through Typeofevent, so
                        // the Typeofevent getter keeps its previous value.
                        this.TypeOfEvent = item.GetFieldValue();
                        break;
                    case "PAIR":
                        // Resolves to this class's Pair, so both _pair and the inherited Pair
                        // receive the value.
                        this.Pair = item.GetFieldValue();
                        break;
                    case "CUSTOMER":
                        this.Customer = item.GetFieldValue();
                        break;
                    case "TRADEDATE":
                        this.Tradedate = item.GetFieldValue();
                        break;
                    case "MATURITYDATE":
                        this.Maturitydate = item.GetFieldValue();
                        break;
                    case "STRIKE":
                        this.Strike = CommonUtils.ConvertToDecimal(item.GetFieldValue());
                        break;
                    case "LIQUIDATIONDATE":
                        this.Liquidationdate = item.GetFieldValue();
                        break;
                    case "PREMIUMAMOUNT1":
                        this.Premiumamount1 = CommonUtils.ConvertToDecimal(item.GetFieldValue());
                        break;
                    case "EXERCICETYPE":
                        this.Exercicetype = item.GetFieldValue();
                        break;
                    case "DELIVERYDATE":
                        this.Deliverydate = item.GetFieldValue();
                        break;
                }
            }
        }
        public override string ToXml()
        {
            return "";
        }
                
        #endregion Heper methods
        /// <summary>
        /// Null-safe view of Strike: a missing strike reads as zero.
        /// </summary>
        public decimal OverView_Strike
        {
            get { return this.Strike.HasValue ? this.Strike.Value : decimal.Zero; }
        }

        /// <summary>
        /// Returns Liquidationdate unchanged; null stays null.
        /// </summary>
        public string OverView_PremiumDate
        {
            get { return this.Liquidationdate; }
        }

        public decimal OverView_PremiumAmt
        {
            get { return this.Premiumamount1.HasValue ? this.Premiumamount1.Value : decimal.Zero; }
        }
        /// <summary>
        /// Returns the same Liquidationdate value as OverView_PremiumDate.
        /// </summary>
        public string OverView_ExpireDate
        {
            get { return this.Liquidationdate; }
        }
        public string OverView_DeliveryDate
        {
            get { return this.Deliverydate; }
        }
        /// <summary>
        /// Overrides the base overview: the first-currency amount is Notionalamount1, with null
        /// read as zero.
        /// </summary>
        public override decimal OverView_Amount2Cur1
        {
            get { return this.Notionalamount1.HasValue ? this.Notionalamount1.Value : decimal.Zero; }
        }
        /// <summary>
        /// The second-currency amount is Notionalamount2, with null read as zero.
        /// </summary>
        public override decimal OverView_Amount2Cur2
        {
            get { return this.Notionalamount2.HasValue ? this.Notionalamount2.Value : decimal.Zero; }
        }

        /// <summary>
        /// Returns a constant zero for this deal type, as does OverView_FarMargin below.
        /// </summary>
        public override decimal OverView_Points
        {
            get { return decimal.Zero; }
        }
        public override decimal OverView_FarMargin
        {
            get { return decimal.Zero; }
        }

        /// <summary>
        /// Returns Maturitydate unchanged; null stays null.
        /// </summary>
        public override string OverView_MatDate
        {
            get { return this.Maturitydate; }
        }
        /// <summary>
        /// Write-only entry point for the first-currency notional. It stores the amount, marks it
        /// as the captured side and derives the second-currency amount from Strike.
        /// </summary>
        public decimal? Input_Amount1
        {
            set
            {
                this.Notionalamount1 = value;
                // Must be set before CalAmount runs, because CalAmount picks its branch from this
                // value.
                Captureamount = "1";

                CalAmount();
            }
        }

        /// <summary>
        /// Write-only entry point for the second-currency notional; it mirrors Input_Amount1 with
        /// the roles of the two amounts swapped.
        /// </summary>
        public decimal? Input_Amount2
        {
            set
            {
                this.Notionalamount2 = value;
                Captureamount = "2";
                CalAmount();
            }
        }

        /// <summary>
        /// Derives the notional that was not captured from the captured one and Strike, then
        /// normalizes it through FormatData. If the captured amount or Strike is null, the other
        /// notional is cleared to null.
        /// </summary>
        private void CalAmount()
        {
            if (Captureamount == "1")
            {
                if (this.Notionalamount1.HasValue && this.Strike.HasValue)
                {
                    // Multiplication is not rounded to two places the way the division branch is.
                    // For example 1,000,000 × 1.0850 gives 1,085,000.0000, and only FormatData
                    // trims the result. A zero strike gives zero here instead of throwing.
                    Notionalamount2 = this.Notionalamount1.Value * this.Strike.Value;
                    Notionalamount2 = FormatData(Notionalamount2);
                }
                else
                {
                    // A missing amount or strike clears the derived side, so an earlier derived
                    // value never stays paired with new input.
                    Notionalamount2 = null;
                }
            }
            else if (Captureamount == "2")
            {
                if (this.Notionalamount2.HasValue && this.Strike.HasValue)
                {
                    // When the second-currency amount was captured, the first is that amount
                    // divided by the strike. The quotient is rounded to two places with midpoints
                    // away from zero. For example 1,085,000 / 1.0850 gives 1,000,000.00. A strike
                    // of zero makes decimal division throw DivideByZeroException out of the
                    // Input_Amount2 setter.
                    Notionalamount1 = Math.Round(this.Notionalamount2.Value / this.Strike.Value, 2, MidpointRounding.AwayFromZero);
                    // The rounded quotient still goes through FormatData, so both branches end in
                    // the same text-and-back normalization.
                    Notionalamount1 = FormatData(Notionalamount1);
                }
                else
                {
                    Notionalamount1 = null;
                }
            }
        }

        /// <summary>
        /// Normalizes a nullable decimal by formatting it as text and converting it back with
        /// CommonUtils.ConvertToDecimal. Null input returns null, and any exception during
        /// formatting or conversion also returns null.
        /// </summary>
        private decimal? FormatData(decimal? datas)
        {
            decimal? result = 0;
            try
            {
                if (datas != null)
                {
                    // The N9 format uses the current culture. It adds group separators and exactly
                    // nine decimal places, rounding any digits beyond nine, so under an English
                    // culture 1085000.0000 becomes "1,085,000.000000000".
                    string str = $"{datas.Value:N9}";
                    result = CommonUtils.ConvertToDecimal(str);
                }
                else
                {
                    result = null;
                }
            }
            catch (Exception ex )
            {
                // The exception is only written to the console; the caller sees a null amount and
                // no error.
                Console.WriteLine(ex);
                result = null;
            }
            return result;
        }

    }
}
