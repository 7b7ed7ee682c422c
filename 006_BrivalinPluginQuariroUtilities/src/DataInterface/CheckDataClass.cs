/*
 * Validates the string fields of FX deals (spot, forward, swap, option and structured-product)
 * against reference data and against each other. Each check returns a CheckResult whose Success,
 * Message and sometimes CaptureAmount the caller reads or merges with AppendMsg. The constructor
 * loads every lookup once into instance fields. Most checks then read only those in-memory lists
 * and dictionaries. The exceptions are the value-date checks, which ask CommonServer for spot
 * dates and holidays, and CheckQuoteinstrument, which queries quote instruments on every call.
 * Most public checks catch parse and lookup exceptions and turn them into a failed result with a
 * fixed message instead of throwing.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Ats.DAL.Interface.DX;
using Ats.DAL.Interface.Order;
using Ats.DAL.Interface.DalreTor.StaticData;
using Ats.DAL.WebService.DataManager.StaticData;
using Ats.DAL.WebService.DalreTor.StaticData;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Ats.Model.Order;
using Ats.Model.DalreTor;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Managers;
using Ats.Pingo.Common;
using Ats.Pingo.DataManager.StaticData.Customer;
using Ats.Pingo.DealManager.DealCapture;
using DalreTor = Ats.DAL.Interface.DalreTor;

#endregion

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// Holds the reference data that all checks share. The public reload entry points are
    /// SelectStructureprdUnderlying, initCustomer and initFxoPair. The two purpose checks also
    /// rerun initDealPurpose when either purpose list is empty.
    /// </summary>
    class CheckDataClass
    {
        /// <summary>
        /// Branch short names from the PI_BRANCH cache; CheckValueFolder tests membership with
        /// exact, case-sensitive matching.
        /// </summary>
        private List<string> _folder = null;
        /// <summary>
        /// Customer short names from CustomerServer; filled by initCustomer and read by
        /// CheckValueCustomer.
        /// </summary>
        private List<string> _customer = null;
        /// <summary>
        /// Option pair names from the FxoPair table; filled by initFxoPair and read by
        /// CheckFxoPair.
        /// </summary>
        private List<string> fxoPair = null;
        /// <summary>
        /// Last Pairquotes list fetched by CheckQuoteinstrument; if a later query fails its header
        /// check, the previous list is iterated instead.
        /// </summary>
        private List<Pairquotes> listPairquotes = null;

        /// <summary>
        /// Buy and sell purpose short names, filled by initDealPurpose. They are never cleared
        /// there, so a reload only appends short names that are not yet present.
        /// </summary>
        List<string> _dealPurposeBuy = new List<string>();
        List<string> _dealPurposeSell = new List<string>();

        /// <summary>
        /// typeList is filled with C and P and sideList with B and S by initDealPurpose;
        /// tradingmodeList holds the INTERNALVALUE codes loaded by initTradingMode.
        /// </summary>
        List<string> typeList = new List<string>();
        List<string> sideList = new List<string>();
        List<string> tradingmodeList = new List<string>();

        /// <summary>
        /// buy and sell map a purpose Name to its short name, so a purpose can be entered by name;
        /// childNum maps each short name to the number of purposes that name it as ParentShortname.
        /// </summary>
        private Dictionary<string, string> buy = new Dictionary<string, string>();
        private Dictionary<string, string> sell = new Dictionary<string, string>();
        private Dictionary<string, int> childNum = new Dictionary<string, int>();

        /// <summary>
        /// Currency short names and their NODECIMAL counts; CheckAmountScale builds its regex from
        /// the count.
        /// </summary>
        public List<string> _Ccy = new List<string>();
        public Dictionary<string, decimal> _CcyNodecimal = new Dictionary<string, decimal>();
        /// <summary>
        /// Pair short name to its QUOTATION text, parsed as a divisor in the amount checks, and to
        /// its POINTSDIGIT text, used as the power of ten that turns points into a rate.
        /// </summary>
        public Dictionary<string, string> _PairQuotation = null;
        public Dictionary<string, string> _PairDigit = null;
        /// <summary>
        /// Pair short names from the PI_PAIR cache, used by CheckPair.
        /// </summary>
        private List<string> _Pair = null;
        /// <summary>
        /// Data access for structured-product underlyings, resolved from SpringHelper by the name
        /// IStructureprdUnderlyingDALServer.
        /// </summary>
        IStructureprdUnderlyingDALServer istructureprdUnderlyingDALServer = null;
        /// <summary>
        /// Underlying name to currency, rebuilt by SelectStructureprdUnderlying and read by
        /// CheckStructurePair.
        /// </summary>
        private Dictionary<string, string> dicUnderlying = new Dictionary<string, string>();

        /// <summary>
        /// Loads all lookups eagerly. initFloder, InitPair, InitCurrency, initCustomer and
        /// initTradingMode have no try block, so an exception in any of them propagates out of the
        /// constructor.
        /// </summary>
        public CheckDataClass()
        {
            initFloder();
            initCustomer();
            InitPair();
            initFxoPair();
            initDealPurpose();
            InitCurrency();
            initTradingMode();
            // The field starts null, so the Spring lookup runs on every construction and must come
            // before SelectStructureprdUnderlying, which calls through it.
            if (istructureprdUnderlyingDALServer == null)
            {
                istructureprdUnderlyingDALServer = SpringHelper.GetObject<IStructureprdUnderlyingDALServer>("IStructureprdUnderlyingDALServer");
            }
            SelectStructureprdUnderlying();
        }
        /// <summary>
        /// Rebuilds dicUnderlying from the StructureprdUnderlying table. If the query throws or its
        /// header check fails, the dictionary ends up empty and every CheckStructurePair call
        /// reports an unknown underlying. The Add loop sits outside the try, so a repeated
        /// Underlying value throws out of this method.
        /// </summary>
        public void SelectStructureprdUnderlying()
        {
            // Cleared first so a reload replaces the earlier entries instead of adding to them.
            dicUnderlying.Clear();
            List<StructureprdUnderlying> templist = new List<StructureprdUnderlying>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "StructureprdUnderlying";
                AtsMsg<List<StructureprdUnderlying>> structureprd = istructureprdUnderlyingDALServer.Select(condition);
                // The body is taken only when WebServicesHelper.CheckResult accepts the header;
                // otherwise templist stays the empty list created above.
                if (WebServicesHelper.CheckResult(structureprd.Header, true))
                {
                    templist = structureprd.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Guards against a null Body so the loop below can run unchanged.
            if (templist == null)
            {
                templist = new List<StructureprdUnderlying>();
            }
            foreach (StructureprdUnderlying item in templist)
            {
                dicUnderlying.Add(item.Underlying, item.Ccy);
            }
        }

        /// <summary>
        /// Loads the TradingMode choices. The list is filled only when the header Code field is
        /// "0000"; otherwise it stays empty and checkTradingmode rejects every non-empty mode.
        /// </summary>
        private void initTradingMode()
        {
            ATSFeedMessage ic = Ats.Pingo.Common.ADBChoicesServer.Select("TradingMode");
            tradingmodeList.Clear();
            if (ic.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                MessageComponent o = null;
                ic.FirstComponent();
                while ((o = ic.NextComponent()) != null)
                {
                    // Each component contributes its INTERNALVALUE, and checkTradingmode compares
                    // input against these values exactly.
                    string code = o.GetField("INTERNALVALUE").GetFieldValue();
                    tradingmodeList.Add(code);
                }
            }
        }

        /// <summary>
        /// Splits deal purposes into buy and sell sets and counts children per purpose. childNum,
        /// typeList and sideList are cleared and rebuilt. The buy and sell lists and dictionaries
        /// are only appended to, with a Contains guard on the short name. A Name that repeats under
        /// a different short name makes Dictionary.Add throw.
        /// </summary>
        private void initDealPurpose()
        {
            if (childNum.Count > 0)
            {
                childNum.Clear();
            }
            if (typeList.Count > 0)
            {
                typeList.Clear();
            }

            if (sideList.Count > 0)
            {
                sideList.Clear();
            }

            // These fixed codes are what CheckPurposeFxOption accepts for side and option type.
            sideList.Add("B");
            sideList.Add("S");
            typeList.Add("C");
            typeList.Add("P");

            List<Dealpurpose> tempDealPurposelist = DealPurposeServer.SelectDealpurpose();
            foreach (var dealpurpose in tempDealPurposelist)
            {
                // string.Compare("300", x) is positive when x sorts before "300". So "150" goes to
                // buy and "350" goes to sell. "002" is forced into buy and "001" into sell despite
                // where they sort.
                int isBuy = string.Compare("300", dealpurpose.Shortname);
                // "001" sorts before "300" but is excluded here; it falls to the else branch,
                // where the explicit "001" test puts it in the sell set.
                if ((isBuy > 0 || "002".Equals(dealpurpose.Shortname)) && !"001".Equals(dealpurpose.Shortname))
                {
                    if (!_dealPurposeBuy.Contains(dealpurpose.Shortname))
                    {
                        _dealPurposeBuy.Add(dealpurpose.Shortname);
                        buy.Add(dealpurpose.Name, dealpurpose.Shortname);
                    }
                }
                else if ((isBuy <= 0 || "001".Equals(dealpurpose.Shortname)) && !"002".Equals(dealpurpose.Shortname))
                {
                    if (!_dealPurposeSell.Contains(dealpurpose.Shortname))
                    {
                        _dealPurposeSell.Add(dealpurpose.Shortname);
                        sell.Add(dealpurpose.Name, dealpurpose.Shortname);
                    }
                }
            }
            // Nested pass over all purposes that counts how many list that short name as their
            // ParentShortname. For example, purpose "100" with two children whose ParentShortname
            // is "100" gets childNum["100"] = 2. A repeated short name is counted only the first
            // time.
            int i = 0;
            foreach (var dealpurpose3 in tempDealPurposelist)
            {
                i = 0;
                if (childNum.ContainsKey(dealpurpose3.Shortname))
                {

                }
                else
                {
                    foreach (var dealpurpose2 in tempDealPurposelist)
                    {
                        if (dealpurpose3.Shortname.Equals(dealpurpose2.ParentShortname))
                        {
                            i++;
                        }
                    }
                    childNum.Add(dealpurpose3.Shortname, i);
                }

            }
        }
        /// <summary>
        /// Reloads fxoPair from the FxoPair table and returns the rows. If the header check fails,
        /// strucFxoPairInfo is still null when the loop reads Count. The resulting exception is
        /// logged, fxoPair stays empty, and an empty list is returned.
        /// </summary>
        public List<FxoPair> initFxoPair()
        {
            List<FxoPair> strucFxoPairInfo = null;
            // A new list replaces the old one, so CheckFxoPair sees an empty set until the loop
            // below fills it.
            fxoPair = new List<string>();
            try
            {
                IFxoPairDALServer fxoPairDALServer = new FxoPairDALServer();
                Condition condition = new Condition();
                condition.TableName = "FxoPair";

                AtsMsg<List<FxoPair>> struclist = fxoPairDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(struclist.Header, true))
                {
                    strucFxoPairInfo = struclist.Body;
                }
                for (int i = 0; i < strucFxoPairInfo.Count; i++)
                {
                    fxoPair.Add(strucFxoPairInfo[i].Pair);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the method still returns a list (empty when nothing
                // was read).
                LogHelper.Error(ex.Message);
            }
            if (strucFxoPairInfo == null)
                strucFxoPairInfo = new List<FxoPair>();
            return strucFxoPairInfo;
        }
        /// <summary>
        /// Collects one SHORTNAME per component of the PI_BRANCH cache message. A component without
        /// a SHORTNAME field adds an empty string. The as-cast yields null for a cache entry of
        /// another type, and the ToXML call then throws.
        /// </summary>
        private void initFloder()
        {
            _folder = new List<string>();
            ATSFeedMessage message = DBCacheManager.Instance.GetCacheDate(CacheTables.PI_BRANCH) as ATSFeedMessage;
            string msgxml = message.ToXML();
            if (message.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                // NextComponent moves to the next row and Next walks its fields. If several fields
                // are named SHORTNAME, the last one wins.
                while (message.NextComponent() != null)
                {
                    IField field = null;
                    string shortname = string.Empty;
                    while ((field = message.Next()) != null)
                    {
                        if (field.GetFieldName() == "SHORTNAME")
                        {
                            shortname = field.GetFieldValue();
                        }
                    }
                    _folder.Add(shortname);
                }
            }
        }
        /// <summary>
        /// Same parsing as initFloder, but the rows come from CustomerServer.SelectCustomer and
        /// fill _customer. The list is replaced, not merged, on each call.
        /// </summary>
        public void initCustomer()
        {
            _customer = new List<string>();

            ATSFeedMessage message = CustomerServer.SelectCustomer();
            string msgxml = message.ToXML();
            if (message.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                while (message.NextComponent() != null)
                {
                    IField field = null;
                    string shortname = string.Empty;
                    while ((field = message.Next()) != null)
                    {
                        if (field.GetFieldName() == "SHORTNAME")
                        {
                            shortname = field.GetFieldValue();
                        }
                    }
                    _customer.Add(shortname);
                }
            }
        }

        /// <summary>
        /// Runs a set of checks chosen by a flag string: position 0 is not-null, 1 is numeric, 2 is
        /// yyyyMMdd date, 3 is deal status, 4 is customer and 5 is folder. Any character other than
        /// '0' enables that position. For example, "100011" runs not-null, customer and folder.
        /// Positions 6 and beyond do nothing. The checks from position 1 on call value.ToString()
        /// before looking at their flag, so value must be non-null whenever method is longer than
        /// one character.
        /// </summary>
        internal CheckResult Check(object value, string method)
        {
            var result = new CheckResult();
            var length = method.Length;
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 0:
                        // Each single-character flag is passed as the key, and each sub-result is
                        // merged into result through AppendMsg.
                        result.AppendMsg(CheckValueNotNull(method.ToCharArray()[0].ToString(), value));
                        break;
                    case 1:
                        result.AppendMsg(CheckValueNotNum(method.ToCharArray()[1].ToString(), value));
                        break;
                    case 2:
                        result.AppendMsg(CheckValueNotDate(method.ToCharArray()[2].ToString(), value));
                        break;
                    case 3:
                        result.AppendMsg(CheckValueDealStatus(method.ToCharArray()[3].ToString(), value));
                        break;
                    case 4:
                        result.AppendMsg(CheckValueCustomer(method.ToCharArray()[4].ToString(), value));
                        break;
                    case 5:
                        result.AppendMsg(CheckValueFolder(method.ToCharArray()[5].ToString(), value));
                        break;
                    case 6:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Fails when value is null or only whitespace. A null key or a "0" key skips the test.
        /// </summary>
        private CheckResult CheckValueNotNull(string key, object value)
        {
            CheckResult result = new CheckResult();
            if (key != null && !key.Equals("0"))
            {
                if (value == null || value.ToString().Trim().Equals(""))
                {
                    result.Success = false;
                    result.Message = " 为空";
                }
            }
            return result;
        }

        /// <summary>
        /// Uses float.TryParse with the current culture's default number style, so text such as
        /// "1,000" or " 12 " can pass where plain digits are expected.
        /// </summary>
        private CheckResult CheckValueNotNum(string key, object value)
        {
            CheckResult result = new CheckResult();
            var val = value.ToString();
            float f = 0;
            if (key != null && !key.Equals("0"))
            {
                if (float.TryParse(val, out f) == false)
                {
                    result.Success = false;
                    result.Message = " 不是数字";
                }
            }
            return result;
        }

        /// <summary>
        /// Requires exactly eight yyyyMMdd digits with the invariant culture.
        /// DateTimeStyles.AllowWhiteSpaces lets leading and trailing spaces through.
        /// </summary>
        private CheckResult CheckValueNotDate(string key, object value)
        {
            CheckResult result = new CheckResult();
            var val = value.ToString();
            if (key != null && !key.Equals("0"))
            {
                DateTime dateTimes = new DateTime();
                if (System.DateTime.TryParseExact(val, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dateTimes) == true)
                {
                    result.Success = true;
                }
                else
                {
                    result.Success = false;
                    result.Message = " 格式应为 \"年月日\"!";
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts only the exact uppercase strings "P" and "V".
        /// </summary>
        private CheckResult CheckValueDealStatus(string key, object value)
        {
            CheckResult result = new CheckResult();
            var val = value.ToString();
            if (key != null && !key.Equals("0"))
            {
                if (!val.Equals("P") && !val.Equals("V"))
                {
                    result.Success = false;
                    result.Message = " 应该是 P或者V";
                }
            }
            return result;
        }

        /// <summary>
        /// Membership test against the branch short names; the failure message echoes the rejected
        /// value.
        /// </summary>
        private CheckResult CheckValueFolder(string key, object value)
        {
            CheckResult result = new CheckResult();
            var val = value.ToString();
            if (key != null && !key.Equals("0"))
            {
                if (!_folder.Contains(val))
                {
                    result.Success = false;
                    result.Message = " " + value + " 不存在!";
                }
            }
            return result;
        }

        /// <summary>
        /// Membership test against the customer short names loaded at construction or by the last
        /// initCustomer call.
        /// </summary>
        private CheckResult CheckValueCustomer(string key, object value)
        {
            CheckResult result = new CheckResult();
            var val = value.ToString();
            if (key != null && !key.Equals("0"))
            {
                if (!_customer.Contains(val))
                {
                    result.Success = false;
                    result.Message = " " + value + " 不存在!";
                }
            }
            return result;
        }

        /// <summary>
        /// Asks CommonServer.AdvanceDateSimple for the SPOT date from the trade date, then requires
        /// the value date to be on or before it. Both values are yyyyMMdd integers, which order the
        /// same way as calendar dates, so int comparison is enough. An empty pair or trade date
        /// skips the comparison. Any parse or server exception yields a format-failure message.
        /// </summary>
        private CheckResult CheckSpotValueDate(string _pair, string _tradeDate, string _valueDate)
        {
            CheckResult result = new CheckResult();
            const string settlementType = "SPOT";
            string CorrectValueDate = "";
            try
            {

                if (!string.IsNullOrEmpty(_pair) && !string.IsNullOrEmpty(_tradeDate))
                {
                    // tradeDate goes to the server as an integer; the returned date is reformatted
                    // to yyyyMMdd with invariant digits so it can be parsed back with int.Parse
                    // below.
                    CorrectValueDate = CommonServer.AdvanceDateSimple(_pair.ToString(), int.Parse(_tradeDate), settlementType, 1).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    CorrectValueDate = null;
                }

                if (!string.IsNullOrEmpty(CorrectValueDate) && !string.IsNullOrEmpty(_valueDate))
                {
                    if (int.Parse(_valueDate) > int.Parse(CorrectValueDate))
                    {
                        result.Success = false;
                        result.Message = "起息日必须小于等于" + CorrectValueDate + ";";
                    }
                }
            }
            catch
            {
                result.Success = false;
                result.Message = "检查货币对、交易日期和起息日格式是否正确;";
                return result;
            }

            return result;
        }

        /// <summary>
        /// Uses CommonServer.AdvanceDate (without the extra argument passed in the spot variant) to
        /// get the SPOT date, and requires the maturity date to be strictly after it. Empty inputs
        /// skip the test; exceptions produce a format message.
        /// </summary>
        private CheckResult CheckFWDMaturityDate(string _pair, string _tradeDate, string _maturityDate)
        {
            CheckResult result = new CheckResult();

            const string settlementType = "SPOT";
            string CorrectValueDate = "";
            try
            {

                if (!string.IsNullOrEmpty(_pair) && !string.IsNullOrEmpty(_tradeDate))
                {
                    CorrectValueDate = CommonServer.AdvanceDate(_pair.ToString(), int.Parse(_tradeDate), settlementType).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    CorrectValueDate = null;
                }

                if (!string.IsNullOrEmpty(CorrectValueDate) && !string.IsNullOrEmpty(_maturityDate))
                {
                    // Equality with the spot date also fails, because the test is "not greater
                    // than".
                    if (!(int.Parse(_maturityDate) > int.Parse(CorrectValueDate)))
                    {
                        result.Success = false;
                        result.Message = "到期日期必须大于" + CorrectValueDate + ";";
                    }
                }
            }
            catch
            {
                result.Success = false;
                result.Message = "检查货币对、交易日期和到期日期格式是否正确;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Same SPOT date as CheckFWDMaturityDate, but here the forward value date must be on or
        /// before that date, not after it.
        /// </summary>
        private CheckResult CheckFWDvalueDate(string _pair, string _tradeDate, string _valueDate)
        {
            CheckResult result = new CheckResult();

            const string settlementType = "SPOT";
            string CorrectValueDate = "";
            try
            {
                if (!string.IsNullOrEmpty(_pair) && !string.IsNullOrEmpty(_tradeDate))
                {
                    CorrectValueDate = CommonServer.AdvanceDate(_pair.ToString(), int.Parse(_tradeDate), settlementType).ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                }
                else
                {
                    CorrectValueDate = null;
                }

                if (!string.IsNullOrEmpty(CorrectValueDate) && !string.IsNullOrEmpty(_valueDate))
                {
                    if (int.Parse(_valueDate) > int.Parse(CorrectValueDate))
                    {
                        result.Success = false;
                        result.Message = "起息日期必须小于等于" + CorrectValueDate + ";";
                    }
                }
            }
            catch
            {
                result.Success = false;
                result.Message = "检查货币对、交易日期和起息日期格式是否正确;";
                return result;
            }

            return result;
        }

        /// <summary>
        /// Builds the pair list and the two per-pair dictionaries from the PI_PAIR cache. The three
        /// fields may appear in any order inside a component because they are collected first and
        /// stored after the field loop. A repeated short name makes Dictionary.Add throw, which
        /// propagates out of the constructor.
        /// </summary>
        private void InitPair()
        {
            _Pair = new List<string>();
            _PairDigit = new Dictionary<string, string>();
            _PairQuotation = new Dictionary<string, string>();
            ATSFeedMessage message = DBCacheManager.Instance.GetCacheDate(CacheTables.PI_PAIR) as ATSFeedMessage;
            if (message.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                while (message.NextComponent() != null)
                {
                    IField field = null;
                    string shortname = string.Empty;
                    string pointsDig = string.Empty;
                    string quotationType = string.Empty;
                    while ((field = message.Next()) != null)
                    {
                        if (field.GetFieldName() == "POINTSDIGIT")
                        {
                            pointsDig = field.GetFieldValue();
                        }
                        if (field.GetFieldName() == "SHORTNAME")
                        {
                            shortname = field.GetFieldValue();
                            // The pair is added to _Pair as soon as its SHORTNAME field is seen,
                            // before the dictionaries are written.
                            _Pair.Add(shortname);
                        }
                        if (field.GetFieldName() == "QUOTATION")
                        {
                            quotationType = field.GetFieldValue();
                        }
                    }
                    // POINTSDIGIT and QUOTATION stay as text; the price and amount checks parse
                    // them with double.Parse each time they are used.
                    _PairDigit.Add(shortname, pointsDig);
                    _PairQuotation.Add(shortname, quotationType);
                }
            }
        }

        /// <summary>
        /// Loads currency short names and their NODECIMAL counts from the PI_CURRENCY cache. An
        /// empty NODECIMAL becomes zero, and Convert.ToDecimal parses the others with the current
        /// culture. A repeated currency makes the Add below throw.
        /// </summary>
        private void InitCurrency()
        {
            ATSFeedMessage message = DBCacheManager.Instance.GetCacheDate(CacheTables.PI_CURRENCY) as ATSFeedMessage;
            if (message.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                while (message.NextComponent() != null)
                {
                    IField field = null;
                    string shortname = string.Empty;
                    decimal DecimalAmount = decimal.Zero;
                    while ((field = message.Next()) != null)
                    {
                        if (field.GetFieldName() == "SHORTNAME")
                        {
                            shortname = field.GetFieldValue();
                            _Ccy.Add(shortname);
                        }
                        if (field.GetFieldName() == "NODECIMAL")
                        {
                            DecimalAmount = string.IsNullOrEmpty(field.GetFieldValue()) ? decimal.Zero : Convert.ToDecimal(field.GetFieldValue());
                        }
                    }
                    _CcyNodecimal.Add(shortname, DecimalAmount);
                }
            }
        }

        /// <summary>
        /// Returns which side of a pair is the non-CNY currency, or 2 when CNY is absent. "USD/CNY"
        /// gives 0, "CNY/JPY" gives 1 and "EUR/USD" gives 2. A pair of CNY alone keeps index 0. The
        /// loop keeps the last non-CNY position.
        /// </summary>
        private int judgeBOrS(string pair)
        {
            int index = 0;
            List<string> Ccys = new List<string>(pair.Split('/'));
            if (Ccys.Contains("CNY"))
            {
                for (int i = 0; i < Ccys.Count; i++)
                {
                    if (!"CNY".Equals(Ccys[i]))
                    {
                        index = i;
                    }
                }
            }
            else
            {
                index = 2;
            }

            return index;
        }

        /// <summary>
        /// Turns the sign of the foreign-currency amount into a direction code: "1" for positive,
        /// "2" for negative and "0" for zero. Index 0 reads amount1, index 2 always gives "0", and
        /// any other index reads amount2. Blank, "-" and "." count as zero. Other non-numeric text
        /// makes Convert.ToDecimal throw to the caller. For example, USD/CNY with amount1 "1000"
        /// gives index 0 and result "1".
        /// </summary>
        private string judgeBuyOrSell(int index, string amount1, string amount2)
        {
            decimal amount = new decimal();
            amount = 0;
            string s = "0";
            switch (index)
            {
                case 0:
                    if (!string.IsNullOrEmpty(amount1))
                    {
                        amount = (amount1.Trim() == "" || amount1.Trim() == "-" || amount1.Trim() == ".")
                                        ? decimal.Zero
                                        : Convert.ToDecimal(amount1.Trim());
                    }
                    break;
                case 2:
                    break;
                default:
                    if (!string.IsNullOrEmpty(amount2))
                    {
                        amount = (amount2.Trim() == "" || amount2.Trim() == "-" || amount2.Trim() == ".")
                                    ? decimal.Zero
                                    : Convert.ToDecimal(amount2.Trim());
                    }
                    break;

            }
            if (index != 2)
            {
                if (amount > decimal.Zero)
                {
                    s = "1";
                }
                else if (amount < decimal.Zero)
                {
                    s = "2";
                }
                else
                {
                    s = "0";
                }
            }
            return s;
        }

        /// <summary>
        /// Checks a purpose against the set for the direction code: "1" checks buy and "2" checks
        /// sell. Either the short name or the Name is accepted. Any other code, including "0" or an
        /// empty string, returns false.
        /// </summary>
        private bool dealPurposeIsLegal(string code, string purpose)
        {
            bool result = false;
            if ("1".Equals(code))
            {
                if (_dealPurposeBuy.Contains(purpose) || buy.ContainsKey(purpose))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else if ("2".Equals(code))
            {
                if (_dealPurposeSell.Contains(purpose) || sell.ContainsKey(purpose))
                {
                    result = true;
                }
                else
                {

                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Derives the direction from option side and type, but only for pairs whose text contains
        /// "CNY". B with C and S with P give "1"; B with P and S with C give "2". A missing side or
        /// type, or a pair without CNY, gives "0". An unrecognised side or type keeps its default
        /// of 0, so it is treated as B or C.
        /// </summary>
        private string judgeBuyOrSell(string side, string type, string pair)
        {
            // 0:B 1：S
            int i = 0;
            // 0:C 1:P
            int j = 0;
            int result = 0;
            if (pair.Contains("CNY"))
            {
                if (!string.IsNullOrEmpty(side) && !string.IsNullOrEmpty(type))
                {
                    if ("B".Equals(side))
                    {
                        i = 0;
                    }
                    else if ("S".Equals(side))
                    {
                        i = 1;
                    }

                    if ("C".Equals(type))
                    {
                        j = 0;
                    }
                    else if ("P".Equals(type))
                    {
                        j = 1;
                    }

                    if (i == j)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 2;
                    }
                }
            }
            else
            {
                result = 0;

            }
            return result.ToString();
        }

        /// <summary>
        /// Validates the deal purpose of an FX option. On success, Message carries the direction
        /// letter "B" or "S" instead of an error text. If side or type is empty, isBuyorSell stays
        /// an empty string and dealPurposeIsLegal returns false. A blank purpose then passes
        /// untouched, and a non-blank one fails the direction check. Any exception, such as a null
        /// purpose or a purpose missing from childNum, yields the generic purpose message.
        /// </summary>
        public CheckResult CheckPurposeFxOption(string purpose, string side, string type, string pair, string folder, string customer)
        {
            CheckResult result = new CheckResult();
            try
            {
                string isBuyorSell = "";

                //检查客户目的
                if (_dealPurposeBuy.Count == 0 || _dealPurposeSell.Count == 0)
                {
                    // Reloads the purposes when either list is empty, so a later successful load
                    // fills the cache lazily.
                    initDealPurpose();
                }
                if (!string.IsNullOrEmpty(side) && !string.IsNullOrEmpty(type))
                {
                    // Type and side are validated before direction, and each returns its own
                    // message on failure.
                    if (!typeList.Contains(type))
                    {
                        result.Success = false;
                        result.Message = "期权类型错误!;";
                        return result;
                    }
                    if (!sideList.Contains(side))
                    {
                        result.Success = false;
                        result.Message = "交易方向错误!;";
                        return result;
                    }
                    isBuyorSell = judgeBuyOrSell(side, type, pair);
                }
                // For a pair without CNY ("0"), a purpose must be left blank.
                if ("0".Equals(isBuyorSell) && !string.IsNullOrEmpty(purpose.Trim()))
                {
                    result.Success = false;
                    result.Message = "货币对中不包含CNY，交易目的应该为空!;";
                    return result;
                }
                // Legality is checked against the set chosen by the direction, so a buy-only
                // purpose on a sell direction fails.
                bool legalFlag = dealPurposeIsLegal(isBuyorSell, purpose);
                if (!legalFlag)
                {
                    if (string.IsNullOrEmpty(purpose.Trim()))
                    {

                    }
                    else
                    {
                        result.Success = false;
                        result.Message = "交易目的的结售汇方向错误!;";
                        return result;

                    }
                }
                else
                {
                    if ("1".Equals(isBuyorSell))
                    {
                        // Parent purposes are rejected. checkDealPurposeIsNumber maps a Name to
                        // its short name, and any child count above zero forces the user to choose
                        // a leaf purpose. A short name missing from childNum throws and is
                        // reported by the catch.
                        if (childNum[checkDealPurposeIsNumber(purpose, "B")] > 0)
                        {
                            result.Success = false;
                            result.Message = "请改用该交易目的节点下的子交易目的！;";
                            return result;
                        }
                        result.Success = true;
                        result.Message = "B";
                    }
                    else
                    {
                        if (childNum[checkDealPurposeIsNumber(purpose, "S")] > 0)
                        {
                            result.Success = false;
                            result.Message = "请改用该交易目的节点下的子交易目的！;";
                            return result;
                        }
                        result.Success = true;
                        result.Message = "S";
                    }

                }
            }
            catch (Exception e)
            {
                LogHelper.Debug(e.Message);
                result.Success = false;
                result.Message = "检查[交易目的]是否有效！;";
                return result;
            }
            return result;
        }
        /// <summary>
        /// Validates the deal purpose of a spot, forward or swap deal from the sign of the
        /// foreign-currency amount. For a pair without CNY the purpose must be blank. With CNY and
        /// a non-blank purpose, the purpose must belong to the set for the derived direction and
        /// must have no children. On success, Message is "B" or "S". A blank purpose on a CNY pair
        /// returns the result untouched.
        /// </summary>
        public CheckResult CheckDealPurpose(string purpose, string amount1, string amount2, string pair, string folder, string customer)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (_dealPurposeBuy.Count == 0 || _dealPurposeSell.Count == 0)
                {
                    initDealPurpose();
                }
                // judgeBOrS picks which amount carries the foreign currency; 2 means the pair has
                // no CNY.
                int i = judgeBOrS(pair);
                if (2 == i && !string.IsNullOrEmpty(purpose.Trim()))
                {
                    result.Success = false;
                    result.Message = "货币对中不包含CNY，交易目的应该为空!;";
                    return result;
                }
                if (i != 2 && !string.IsNullOrEmpty(purpose.Trim()))
                {
                    // The direction comes from the sign of amount1 or amount2. For example,
                    // USD/CNY with amount1 "-500" gives "2", so the purpose must be a sell
                    // purpose.
                    string s = judgeBuyOrSell(i, amount1, amount2);
                    bool b = dealPurposeIsLegal(s, purpose);
                    if (!b)
                    {
                        if (2 != i && string.IsNullOrEmpty(purpose.Trim()))
                        {
                            result.Success = false;
                            result.Message = "交易目的不能为空!;";
                            return result;
                        }
                        result.Success = false;
                        result.Message = "交易目的的结售汇方向错误!;";
                        return result;
                    }
                    else
                    {
                        if ("1".Equals(s))
                        {
                            if (childNum[checkDealPurposeIsNumber(purpose, "B")] > 0)
                            {
                                result.Success = false;
                                result.Message = "请改用该交易目的节点下的子交易目的！;";
                                return result;
                            }
                            result.Success = true;
                            result.Message = "B";
                        }
                        else
                        {
                            if (childNum[checkDealPurposeIsNumber(purpose, "S")] > 0)
                            {
                                result.Success = false;
                                result.Message = "请改用该交易目的节点下的子交易目的！;";
                                return result;
                            }
                            result.Success = true;
                            result.Message = "S";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                // Message is appended here rather than replaced, so the catch adds its text to
                // whatever Message already held.
                result.Message += "检查[交易目的]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// 货币对
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        public CheckResult CheckPair(string pair)
        {
            CheckResult result = new CheckResult();
            try
            {
                // Exact, case-sensitive match against the short names loaded from PI_PAIR.
                if (!_Pair.Contains(pair))
                {
                    result.Success = false;
                    result.Message = "不存在该交易中的货币对！;";
                    return result;
                }
            }
            catch (Exception e)
            {

                result.Success = false;
                result.Message = "检查[货币对]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// 检查客户是否存在
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="customer"></param>
        /// <returns></returns>
        public CheckResult CheckBranch(string folder, string customer)
        {
            // BranchJudge.Judge resolves the branch of the folder and of the customer. It fails
            // when both are set and differ, or when the folder has no branch. A folder branch with
            // an empty customer group passes.
            CheckResult result = new CheckResult();
            try
            {
                BranchJudge.BRANCHS brachs = BranchJudge.Judge(folder, customer);

                if (!string.IsNullOrEmpty(brachs.folder) && !string.IsNullOrEmpty(brachs.atsgroup))
                {
                    if (brachs.folder.Equals(brachs.atsgroup))
                    {
                    }
                    else
                    {
                        result.Success = false;
                        result.Message = "业务单元和交易对手的Branch不同！;";
                        return result;
                    }
                }
                else if (string.IsNullOrEmpty(brachs.folder))
                {
                    result.Success = false;
                    result.Message = "该业务单元未设置Branch！;";
                    return result;
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "检查[业务单元]是否有效！;";
                return result;
            }
            return result;
        }
        /// <summary>
        /// 判断是否节假日
        /// </summary>
        /// <param name="ccy"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private CheckResult IsHoliday(string ccy, string dt)
        {
            // dt must be an integer yyyyMMdd. A parse or server exception gives a failed result
            // with an empty message. checkFxOptionDate passes the whole pair string as the ccy
            // argument.
            CheckResult result = new CheckResult();
            try
            {
                int i = int.Parse(dt);
                bool isHoliday = CommonServer.IsHoliday(ccy, i);
                if (isHoliday)
                {
                    result.Success = false;
                    result.Message = dt + " :是节假日;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "";
            }
            return result;
        }
        /// <summary>
        /// 计算对客即期
        /// </summary>
        /// <param name="spotRate"></param>
        /// <param name="pair"></param>
        /// <param name="spotMargin"></param>
        /// <param name="clientSpot"></param>
        /// <returns></returns>
        public CheckResult CheckClientSpot(string spotRate, string pair, string spotMargin, string clientSpot)
        {
            // Checks that the client spot equals spotRate plus spotMargin scaled from points. For
            // example, with POINTSDIGIT 4, spotRate 6.5 and margin 25, the margin is 25 / 10^4 =
            // 0.0025 and the expected client spot is 6.5025. Both sides go through double and are
            // compared as ToString text, so trailing zeros in clientSpot do not matter. If any of
            // the four inputs is blank the check is skipped with Success true.
            CheckResult result = new CheckResult();
            string PointsQuotation = string.Empty;
            if (spotRate.Trim().Length != 0 && spotMargin.Trim().Length != 0 && clientSpot.Trim().Length != 0 && pair.Trim().Length != 0)
            {
                try
                {
                    double spotmargin;
                    if (_PairDigit.ContainsKey(pair))
                    {
                        PointsQuotation = _PairDigit[pair];
                        // Math.Pow(10, digits) turns the margin from points into rate units.
                        spotmargin = double.Parse(spotMargin) / Math.Pow(Double.Parse("10"), Double.Parse(PointsQuotation));
                    }
                    else
                    {
                        result.Success = false;
                        result.Message = "不存在该交易中的货币对！;";
                        return result;
                    }
                    double actualclientspot = Double.Parse(spotRate) + spotmargin;
                    // Text comparison of doubles means any floating-point difference in the sum
                    // shows up as a mismatch; there is no tolerance.
                    if (actualclientspot.ToString() != double.Parse(clientSpot).ToString())
                    {
                        result.Success = false;
                        result.Message = "对客即期价格计算错误！;";
                    }
                }
                catch (Exception e)
                {
                    result.Success = false;
                    result.Message = "请检查数据格式！;";
                    return result;
                }
            }
            else
            {
                result.Success = true;
            }

            return result;
        }

        /// <summary>
        /// 检查即期的起息日
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="tradeDate"></param>
        /// <param name="valueDate"></param>
        /// <returns></returns>
        public CheckResult CheckSpotDate(string pair, string tradeDate, string valueDate)
        {
            // Combines the server-based spot check with a direct trade-date ≤ value-date rule.
            // Messages are appended, so both failures can appear together. DateTime.ParseExact
            // with a null provider uses the current culture, and a bad date adds the format
            // message.
            CheckResult result = new CheckResult();
            result.AppendMsg(CheckSpotValueDate(pair, tradeDate, valueDate));
            try
            {
                if (DateTime.ParseExact(tradeDate, "yyyyMMdd", null) > DateTime.ParseExact(valueDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "交易日期不能大于起息日;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message += "检查日期格式是否正确;";
            }
            return result;
        }

        /// <summary>
        /// 检查远期的到期日期，起息日
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="tradeDate"></param>
        /// <param name="valueDate"></param>
        /// <param name="maturityDate"></param>
        /// <returns></returns>
        public CheckResult CheckFwdDate(string pair, string tradeDate, string valueDate, string maturityDate)
        {
            // Runs the two server-based forward checks and then three ordering rules: trade ≤
            // value, trade ≤ maturity, and value < maturity. Every failure is appended to Message.
            CheckResult result = new CheckResult();
            result.AppendMsg(CheckFWDMaturityDate(pair, tradeDate, maturityDate));
            result.AppendMsg(CheckFWDvalueDate(pair, tradeDate, valueDate));
            try
            {
                if (DateTime.ParseExact(tradeDate, "yyyyMMdd", null) > DateTime.ParseExact(valueDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "交易日期不能大于起息日;";
                }
                if (DateTime.ParseExact(tradeDate, "yyyyMMdd", null) > DateTime.ParseExact(maturityDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "交易日期不能大于到期日期;";
                }
                // Equality also fails here, so a forward must have at least one day between value
                // and maturity.
                if (DateTime.ParseExact(valueDate, "yyyyMMdd", null) >= DateTime.ParseExact(maturityDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "起息日不能大于等于到期日期;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message += "检查日期格式是否正确;";
            }
            return result;
        }

        /// <summary>
        /// 检查定息日期
        /// </summary>
        /// <param name="fixdate"></param>
        /// <param name="valueDate"></param>
        /// <param name="maturityDate"></param>
        /// <returns></returns>
        public CheckResult CheckFixDate(string fixdate, string valueDate, string maturityDate)
        {
            // Requires valueDate ≤ fixdate < maturityDate. Each broken rule is appended, and an
            // unparsable date appends the format message.
            CheckResult result = new CheckResult();
            try
            {
                if (DateTime.ParseExact(valueDate, "yyyyMMdd", null) > DateTime.ParseExact(fixdate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "定息日不能小于起息日;";
                }
                if (DateTime.ParseExact(fixdate, "yyyyMMdd", null) >= DateTime.ParseExact(maturityDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "定息日不能大于等于到期日期;";
                }
            }
            catch (Exception e)
            {

                result.Success = false;
                result.Message += "检查日期格式是否正确;";
            }
            return result;
        }

        /// <summary>
        /// 检查掉期起息日，到期日期
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="tradeDate"></param>
        /// <param name="valueDate"></param>
        /// <param name="maturityDate"></param>
        /// <returns></returns>
        public CheckResult CheckSwapDate(string pair, string tradeDate, string valueDate, string maturityDate)
        {
            // Applies the same three ordering rules as CheckFwdDate but without any server-derived
            // spot date.
            CheckResult result = new CheckResult();
            try
            {
                if (DateTime.ParseExact(tradeDate, "yyyyMMdd", null) > DateTime.ParseExact(valueDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "交易日期不能大于起息日;";
                }
                if (DateTime.ParseExact(tradeDate, "yyyyMMdd", null) > DateTime.ParseExact(maturityDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "交易日期不能大于到期日期;";
                }
                if (DateTime.ParseExact(valueDate, "yyyyMMdd", null) >= DateTime.ParseExact(maturityDate, "yyyyMMdd", null))
                {
                    result.Success = false;
                    result.Message += "起息日不能大于等于到期日期;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message += "检查日期格式是否正确;";
            }
            return result;
        }

        /// <summary>
        /// Checks that the two legs agree through the client rate. First it tests |amount1 × rate /
        /// QUOTATION| against |amount2|, both rounded to 2 decimals, and sets CaptureAmount to "1"
        /// on a match. Otherwise it tests the reverse, |amount2 × QUOTATION / rate| against
        /// |amount1|, and sets "2". For example, amount1 1000000, rate 6.5, QUOTATION "1" and
        /// amount2 -6500000 gives "1". A pair missing from _PairQuotation throws and appends the
        /// validity message.
        /// </summary>
        public CheckResult CheckAmount(string amount1, string amount2, string pair, string clientRate)
        {
            CheckResult result = new CheckResult();
            // The opposite-sign rule runs first, and its message stays merged even when the amount
            // comparison succeeds.
            result.AppendMsg(CheckPlusMinus(amount1, amount2));
            try
            {
                double clientPts = double.Parse(amount1) * double.Parse(clientRate) / double.Parse(_PairQuotation[pair]);
                double FXAmount1 = Math.Abs(clientPts);
                double FXAmount2 = Math.Abs(double.Parse(amount2));
                if (!Math.Round(FXAmount1, 2, MidpointRounding.AwayFromZero).Equals(Math.Round(FXAmount2, 2, MidpointRounding.AwayFromZero)))
                {
                    // The reverse direction covers the case where rounding makes the forward
                    // product miss by a cent although amount1 is reproduced exactly from amount2.
                    double OtherFXAmount1 = Math.Abs(double.Parse(amount2) * double.Parse(_PairQuotation[pair]) / double.Parse(clientRate));
                    if (Math.Round(OtherFXAmount1, 2, MidpointRounding.AwayFromZero).Equals(Math.Round(Math.Abs(double.Parse(amount1)), 2,
                                                    MidpointRounding.AwayFromZero)))
                    {
                        result.CaptureAmount = "2";
                    }
                    else
                    {
                        result.Success = false;
                        result.Message += "货币交易量不正确！;";
                    }
                }
                else
                {
                    result.CaptureAmount = "1";
                }

            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message += "检查[货币交易量]是否有效！;";
            }
            return result;
        }

        /// <summary>
        /// 判断交易量的正负
        /// </summary>
        /// <param name="amount1"></param>
        /// <param name="amount2"></param>
        /// <returns></returns>
        private CheckResult CheckPlusMinus(string amount1, string amount2)
        {
            // The two amounts must have opposite signs, so their decimal product must be negative.
            // A zero amount also fails. Null inputs and unparsable text each get their own
            // message.
            CheckResult result = new CheckResult();
            if (amount1 == null || amount2 == null)
            {
                result.Success = false;
                result.Message = "货币一交易量或货币二交易量为空;";
            }
            else
            {
                try
                {
                    decimal i = decimal.Parse(amount1) * decimal.Parse(amount2);
                    if (i >= 0)
                    {
                        result.Success = false;
                        result.Message = "货币一交易量与货币二交易量要一正一负;";
                    }
                }
                catch (Exception e)
                {
                    result.Success = false;
                    result.Message = "货币一交易量或货币二交易量为空或者数据格式不对;";
                }
            }
            return result;
        }

        /// <summary>
        /// 检查远期远端价格
        /// </summary>
        /// <param name="points"></param>
        /// <param name="spotRate"></param>
        /// <param name="pair"></param>
        /// <param name="fwdRate"></param>
        /// <param name="clientPts"></param>
        /// <param name="clientRate"></param>
        /// <param name="spotmargin"></param>
        /// <param name="clientspotrate"></param>
        /// <returns></returns>
        public CheckResult CheckClientFwd(string points, string spotRate, string pair, string fwdRate, string clientPts, string clientRate, string spotmargin, string clientspotrate, string costprice)
        {
            // Rebuilds the forward price from points. With digit count d: clientSpot = spotRate +
            // spotmargin / 10^d, and fwd = clientSpot + (points + clientPts) / 10^d. For example,
            // d 4, spot 6.5, spotmargin 10, points 200 and clientPts 30 give clientSpot 6.5010 and
            // fwd 6.5240. fwdRate and clientspotrate are compared to these as double text. Message
            // is assigned, not appended, so when both comparisons fail only the second message
            // remains. If a required field is blank the check is skipped with Success true.
            CheckResult result = new CheckResult();
            if (fwdRate.Trim().Length != 0 && clientPts.Trim().Length != 0 && clientRate.Trim().Length != 0 &&
                points.Trim().Length != 0 && spotRate.Trim().Length != 0 && pair.Trim().Length != 0)
            {

                string PointsQuotation = string.Empty;
                try
                {

                    double Points, PointsAdd, ActualFwdRate, ActualClientFwder, spotmargin2;
                    if (_PairDigit.ContainsKey(pair))
                    {
                        PointsQuotation = _PairDigit[pair];
                        Points = Double.Parse(points) / Math.Pow(Double.Parse("10"), Double.Parse(PointsQuotation));
                        PointsAdd = (Double.Parse(points) + Double.Parse(clientPts)) / Math.Pow(Double.Parse("10"), Double.Parse(PointsQuotation));
                        // A blank spotmargin counts as zero points; points itself must be present
                        // because of the guard above.
                        spotmargin2 = Double.Parse(spotRate) + (string.IsNullOrEmpty(spotmargin) ? 0d : Double.Parse(spotmargin)) / Math.Pow(Double.Parse("10"), Double.Parse(PointsQuotation));
                    }
                    else
                    {
                        result.Success = false;
                        result.Message = "不存在该交易中的货币对！;";

                        return result;
                    }
                    ActualClientFwder = spotmargin2 + PointsAdd;
                    ActualFwdRate = spotmargin2 + Points;
                    if (ActualClientFwder.ToString() != double.Parse(fwdRate).ToString())
                    {
                        result.Success = false;
                        result.Message = "远期价格计算错误！;";
                    }


                    // clientspotrate is parsed and compared through double.ToString, so "6.50"
                    // equals 6.5.
                    if (!spotmargin2.ToString().Equals(double.Parse(clientspotrate).ToString()))
                    {
                        result.Success = false;
                        result.Message = "客户即期价格计算错误！;";
                    }
                }
                catch
                {
                    result.Success = false;
                    result.Message = "请检查数据格式！;";
                    return result;
                }
            }
            else
            {
                result.Success = true;
            }
            return result;
        }
        /// <summary>
        /// 检查掉期近端和远端价格
        /// </summary>
        /// <param name="spotRate"></param>
        /// <param name="pair"></param>
        /// <param name="nearpts"></param>
        /// <param name="farpts"></param>
        /// <param name="clientfwd"></param>
        /// <param name="nearclientfwd"></param>
        /// <param name="farmargin"></param>
        /// <param name="nearmargin"></param>
        /// <returns></returns>
        public CheckResult CheckClientFwdSwap(string spotRate, string pair, string nearpts, string farpts, string clientfwd, ref string nearClientfwd, string farmargin, string nearmargin, string spotmargin, string clientspot, string clientnearfwd)
        {
            // Rebuilds swap prices with digit count d. The client spot is spotRate + spotmargin /
            // 10^d. The near price is spotRate + (nearpts + nearmargin + spotmargin) / 10^d, and
            // the far price uses farpts and farmargin the same way. For example, d 4, spot 6.5,
            // spotmargin 10, nearpts 50, nearmargin 5, farpts 300 and farmargin 20 give spot
            // 6.5010, near 6.5065 and far 6.5330. The near price is written to nearClientfwd as
            // double text for the caller. Each later mismatch overwrites the earlier message.
            CheckResult result = new CheckResult();
            string PointsQuotation = string.Empty;

            if (spotRate.Trim().Length != 0 && farpts.Trim().Length != 0 && clientfwd.Trim().Length != 0 && pair.Trim().Length != 0)
            {
                try
                {
                    double nearmargin2, farmargin2, ActualClientFwder, actualspot, spotmargin2;
                    if (_PairDigit.ContainsKey(pair))
                    {
                        PointsQuotation = _PairDigit[pair];
                        spotmargin2 = Double.Parse(spotRate) + ((string.IsNullOrEmpty(spotmargin) ? 0d : Double.Parse(spotmargin)) / Math.Pow(Double.Parse("10"), Double.Parse(PointsQuotation)));
                        // Blank near points and margins count as zero, so a near leg without
                        // points prices at the client spot.
                        nearmargin2 = ((string.IsNullOrEmpty(nearpts) ? 0d : Double.Parse(nearpts)) + (string.IsNullOrEmpty(nearmargin) ? 0d : Double.Parse(nearmargin)) + (string.IsNullOrEmpty(spotmargin) ? 0d : Double.Parse(spotmargin))) / Math.Pow(Double.Parse("10"), Double.Parse(PointsQuotation));
                        farmargin2 = (Double.Parse(farpts) + (string.IsNullOrEmpty(farmargin) ? 0d : Double.Parse(farmargin)) + (string.IsNullOrEmpty(spotmargin) ? 0d : Double.Parse(spotmargin))) / Math.Pow(Double.Parse("10"), Double.Parse(PointsQuotation));
                    }
                    else
                    {
                        result.Success = false;
                        result.Message = "不存在该交易中的货币对！;";

                        return result;
                    }
                    ActualClientFwder = Double.Parse(spotRate) + farmargin2;
                    // nearClientfwd is set before any comparison, so the caller receives it even
                    // when a check fails. If parsing throws before this line, or the inputs are
                    // blank, the caller's value is left as it was.
                    nearClientfwd = (Double.Parse(spotRate) + nearmargin2).ToString();
                    if (!spotmargin2.ToString().Equals(double.Parse(clientspot).ToString()))
                    {
                        result.Success = false;
                        result.Message = "客户即期价格计算错误！;";
                    }
                    if (ActualClientFwder.ToString() != double.Parse(clientfwd).ToString())
                    {
                        result.Success = false;
                        result.Message = "远期价格计算错误！;";
                    }
                    // The near price is compared only when clientnearfwd is supplied.
                    if (!string.IsNullOrEmpty(clientnearfwd) && !nearClientfwd.ToString().Equals(double.Parse(clientnearfwd).ToString()))
                    {
                        result.Success = false;
                        result.Message = "近端价格计算错误！;";
                    }
                }
                catch (Exception e)
                {
                    result.Success = false;
                    result.Message = "请检查数据格式！;";
                    return result;
                }
            }
            else
            {
                result.Success = true;
            }
            return result;
        }

        /// <summary>
        /// Same opposite-sign rule as CheckPlusMinus, applied to the near-leg amounts of currency
        /// one and currency two.
        /// </summary>
        public CheckResult CheckNearPlusMinus(string amount1, string amount2)
        {
            CheckResult result = new CheckResult();
            if (amount1 == null || amount2 == null)
            {
                result.Success = false;
                result.Message = "货币一近端交易量或货币二近端交易量为空;";
            }
            else
            {
                try
                {
                    decimal i = decimal.Parse(amount1) * decimal.Parse(amount2);
                    if (i >= 0)
                    {
                        result.Success = false;
                        result.Message = "货币一近端交易量与货币二近端交易量要一正一负;";
                    }
                }
                catch (Exception e)
                {
                    result.Success = false;
                    result.Message = "货币一近端交易量或货币二近端交易量格式不正确;";
                }
            }
            return result;
        }

        /// <summary>
        /// Requires the near and far amounts of currency one to have opposite signs, so the product
        /// must be negative. A zero or unparsable amount fails.
        /// </summary>
        public CheckResult CheckAmount1PlusMinus(string amount1, string amount2)
        {
            CheckResult result = new CheckResult();
            if (amount1 == null || amount2 == null)
            {
                result.Success = false;
                result.Message = "货币一近端交易量或货币一远端交易量为空;";
            }
            else
            {
                try
                {
                    decimal i = decimal.Parse(amount1) * decimal.Parse(amount2);
                    if (i >= 0)
                    {
                        result.Success = false;
                        result.Message = "货币一近端交易量与货币一远端交易量要一正一负;";
                    }
                }
                catch (Exception e)
                {
                    result.Success = false;
                    result.Message = "货币一近端交易量或货币一远端交易量为空;";
                }
            }
            return result;
        }

        /// <summary>
        /// Same opposite-sign rule applied to the far-leg amounts of both currencies.
        /// </summary>
        public CheckResult CheckFwrPlusMinus(string amount1, string amount2)
        {
            CheckResult result = new CheckResult();
            if (amount1 == null || amount2 == null)
            {
                result.Success = false;
                result.Message = "货币一远端交易量或货币二远端交易量为空;";
            }
            else
            {
                try
                {
                    decimal i = decimal.Parse(amount1) * decimal.Parse(amount2);
                    if (i >= 0)
                    {
                        result.Success = false;
                        result.Message = "货币一远端交易量与货币二远端交易量要一正一负;";
                    }
                }
                catch (Exception e)
                {
                    result.Success = false;
                    result.Message = "货币一远端交易量或货币二远端交易量格式不正确;";
                }
            }
            return result;
        }

        /// <summary>
        /// Same two-way amount reconciliation as CheckAmount, but using clientFwd as the rate and
        /// without the opposite-sign check. A blank clientFwd skips it with Success true. A null
        /// clientFwd throws on Trim, and the catch replaces Message with its own text.
        /// </summary>
        public CheckResult CheckAmountCur1(string amount1, string amount2, string pair, string clientFwd)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (clientFwd.Trim().Length == 0)
                {
                    result.Success = true;
                    return result;
                }
                double clientPts = double.Parse(amount1) * double.Parse(clientFwd) / double.Parse(_PairQuotation[pair]);
                double FXAmount1 = Math.Abs(clientPts);
                double FXAmount2 = Math.Abs(double.Parse(amount2));
                if (!Math.Round(FXAmount1, 2, MidpointRounding.AwayFromZero).Equals(Math.Round(FXAmount2, 2, MidpointRounding.AwayFromZero)))
                {
                    double OtherFXAmount1 = Math.Abs(double.Parse(amount2) * double.Parse(_PairQuotation[pair]) / double.Parse(clientFwd));
                    if (Math.Round(OtherFXAmount1, 2, MidpointRounding.AwayFromZero).Equals(Math.Round(Math.Abs(double.Parse(amount1)), 2,
                                                    MidpointRounding.AwayFromZero)))
                    {
                        result.CaptureAmount = "2";
                    }
                    else
                    {
                        result.Success = false;
                        result.Message += "货币交易量不正确！;";
                    }
                }
                else
                {
                    result.CaptureAmount = "1";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "请检查[货币交易量]货币交易量是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Identical logic to CheckAmountCur1, applied to another leg's amounts; only the catch
        /// message differs.
        /// </summary>
        public CheckResult CheckAmountCur2(string amount1, string amount2, string pair, string clientFwd)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (clientFwd.Trim().Length == 0)
                {
                    result.Success = true;
                    return result;
                }
                double clientPts = double.Parse(amount1) * double.Parse(clientFwd) / double.Parse(_PairQuotation[pair]);
                double FXAmount1 = Math.Abs(clientPts);
                double FXAmount2 = Math.Abs(double.Parse(amount2));
                if (!Math.Round(FXAmount1, 2, MidpointRounding.AwayFromZero).Equals(Math.Round(FXAmount2, 2, MidpointRounding.AwayFromZero)))
                {
                    double OtherFXAmount1 = Math.Abs(double.Parse(amount2) * double.Parse(_PairQuotation[pair]) / double.Parse(clientFwd));
                    if (Math.Round(OtherFXAmount1, 2, MidpointRounding.AwayFromZero).Equals(Math.Round(Math.Abs(double.Parse(amount1)), 2,
                                                    MidpointRounding.AwayFromZero)))
                    {
                        result.CaptureAmount = "2";
                    }
                    else
                    {
                        result.Success = false;
                        result.Message += "货币交易量不正确！;";
                    }
                }
                else
                {
                    result.CaptureAmount = "1";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "请检查[货币交易量]是否有效！;";
                return result;
            }
            return result;
        }

        //////////////////////////////外汇期权///////////////////////////////
        public CheckResult checkFxOptionDate(string pair, string premiumDate, string deliveryDate, string tradeDate, string ExpireDate)
        {
            CheckResult result = new CheckResult();
            try
            {
                DateTime premiumDatetime = FormatFromString(premiumDate, "yyyyMMdd");
                DateTime deliveryDatetime = FormatFromString(deliveryDate, "yyyyMMdd");
                DateTime tradeDatetime = FormatFromString(tradeDate, "yyyyMMdd");
                DateTime ExpireDatetime = FormatFromString(ExpireDate, "yyyyMMdd");
                string ccys = pair;
                result.AppendMsg(IsHoliday(ccys, deliveryDate));
                result.AppendMsg(IsHoliday(ccys, premiumDate));
                if (DateTime.Compare(premiumDatetime, tradeDatetime) <= 0)
                {
                    result.Success = false;
                    result.Message += "期权费结算日应大于交易日期！;";
                }
                if (DateTime.Compare(premiumDatetime, deliveryDatetime) > 0)
                {
                    result.Success = false;
                    result.Message += "期权费结算日应小于等于交割日期！;";
                }
                if (DateTime.Compare(ExpireDatetime, tradeDatetime) <= 0)
                {
                    result.Success = false;
                    result.Message += "行权日期应大于交易日期！;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "";
                Console.WriteLine("日期格式错误！" + e);
            }
            return result;
        }

        /// <summary>
        /// Parses with the current culture and returns the default DateTime for null or empty
        /// input; other text that does not match the format throws to the caller.
        /// </summary>
        public DateTime FormatFromString(string dateString, string format)
        {
            DateTime result = new DateTime();
            if (!string.IsNullOrEmpty(dateString))
            {
                result = DateTime.ParseExact(dateString, format, CultureInfo.CurrentCulture);
            }
            return result;
        }
        /// <summary>
        /// Checks that |amount1 × clientRate| equals |amount2| after rounding to 2 decimals. Unlike
        /// CheckAmount it does not divide by QUOTATION and has no reverse check.
        /// </summary>
        public CheckResult CheckFxOptionAmount(string amount1, string amount2, string pair, string clientRate)
        {
            CheckResult result = new CheckResult();
            try
            {
                double clientPts = double.Parse(amount1) * double.Parse(clientRate);
                double FXAmount1 = Math.Abs(clientPts);
                double FXAmount2 = Math.Abs(double.Parse(amount2));
                if (!Math.Round(FXAmount1, 2, MidpointRounding.AwayFromZero).Equals(Math.Round(FXAmount2, 2, MidpointRounding.AwayFromZero)))
                {
                    result.Success = false;
                    result.Message += "交易量不正确！;";
                }

            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message += "检查[交易量]是否有效！;";
            }
            return result;
        }

        /// <summary>
        /// Maps the full name to its code in place: European becomes E and American becomes A.
        /// Matching is exact and case-sensitive. An unknown value fails and leaves the ref string
        /// unchanged. A null value throws on Equals and is reported by the catch.
        /// </summary>
        public CheckResult CheckExerciseType(ref string exerciseType)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (exerciseType.Equals("European"))
                {
                    exerciseType = "E";
                }
                else if (exerciseType.Equals("American"))
                {
                    exerciseType = "A";
                }
                else
                {
                    result.Success = false;
                    result.Message = "行权类型无效！;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "检查[行权类型]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Maps Buy to B and Sell to S in place, with the same exact matching and failure behaviour
        /// as CheckExerciseType.
        /// </summary>
        public CheckResult CheckDealType(ref string dealType)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (dealType.Equals("Buy"))
                {
                    dealType = "B";
                }
                else if (dealType.Equals("Sell"))
                {
                    dealType = "S";
                }
                else
                {
                    result.Success = false;
                    result.Message = "交易方向类型无效！;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "检查[交易方向]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Maps Call to C and Put to P in place; the codes match those that CheckPurposeFxOption
        /// accepts as option types.
        /// </summary>
        public CheckResult CheckFxType(ref string fxType)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (fxType.Equals("Call"))
                {
                    fxType = "C";
                }
                else if (fxType.Equals("Put"))
                {
                    fxType = "P";
                }
                else
                {
                    result.Success = false;
                    result.Message = "期权类型无效！;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "检查[期权类型]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// 关于参考报价的主要内容为:
        ///    1.是连接获取价格的第三方盘口
        ///2.是行情中有实际成交价的盘面（没有实际成交价的盘面,虚虚的）
        /// 两者并不绝对
        /// </summary>
        /// <param name="quoteinstrument"></param>
        /// <returns></returns>
        public CheckResult CheckQuoteinstrument(string pair, ref string quoteinstrument)
        {
            // Queries Pairquotes rows with QuoteType "F" on every call. A blank quoteinstrument
            // passes on the first row. A non-blank one passes only when some row has both the same
            // Quoteinstrument and the same Pair. An empty row list leaves the result untouched.
            // The ref argument is never modified. A null quoteinstrument throws on Trim and gets
            // the validity message.
            CheckResult result = new CheckResult();
            try
            {
                IPairquotesDALServer IPairquotesDALServer = new PairquotesDALServer();
                Condition condition = new Condition();
                string quoteType = "F";
                condition.TableName = "Pairquotes";
                condition.AndCondition("QuoteType", quoteType, ConditionOperator.Equal, false);
                AtsMsg<List<Pairquotes>> struclist = IPairquotesDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(struclist.Header, true))
                {
                    listPairquotes = struclist.Body;
                }
                // Each non-matching row sets failure, but a later matching row resets Success and
                // clears Message before breaking.
                foreach (Pairquotes pairquotes in listPairquotes)
                {
                    if (string.IsNullOrEmpty(quoteinstrument.Trim()))
                    {
                        result.Success = true;
                        result.Message = null;
                        break;
                    }
                    else if (quoteinstrument.Equals(pairquotes.Quoteinstrument) && pair.Equals(pairquotes.Pair))
                    {
                        result.Success = true;
                        result.Message = null;
                        break;
                    }
                    else
                    {
                        result.Success = false;
                        result.Message = "参考报价类型无效(与货币对不匹配)";
                    }
                }
            }
            catch
            {
                result.Success = false;
                result.Message = "检查[参考报价类型]是否有效";
            }
            return result;
        }

        /// <summary>
        /// Maps Full Amount to F and Netting to N in place; other values fail and leave the ref
        /// string unchanged.
        /// </summary>
        public CheckResult CheckDeliveryType(ref string deliveryType)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (deliveryType.Equals("Full Amount"))
                {
                    deliveryType = "F";
                }
                else if (deliveryType.Equals("Netting"))
                {
                    deliveryType = "N";
                }
                else
                {
                    result.Success = false;
                    result.Message = "交割方式类型无效！;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "检查[交割方式类型]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Maps Percent to P and Cash to C in place; CheckPremiumAmount recomputes the amount only
        /// for P.
        /// </summary>
        public CheckResult CheckPremiumType(ref string premiumType)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (premiumType.Equals("Percent"))
                {
                    premiumType = "P";
                }
                else if (premiumType.Equals("Cash"))
                {
                    premiumType = "C";
                }
                else
                {
                    result.Success = false;
                    result.Message = "期权费类型无效！;";
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = "检查[期权费类型]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Membership test against fxoPair. If initFxoPair failed its query, the list is empty and
        /// every pair is reported as missing.
        /// </summary>
        public CheckResult CheckFxoPair(string pair)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (!fxoPair.Contains(pair))
                {
                    result.Success = false;
                    result.Message = "不存在该交易中的货币对！;";
                    return result;
                }
            }
            catch
            {
                result.Success = false;
                result.Message = "检查[货币对]是否有效！;";
                return result;
            }
            return result;
        }
        /// <summary>
        /// Validates a structured-product underlying and premium currency. The underlying must be a
        /// key of dicUnderlying. If it contains '/', the currency only needs to appear as a
        /// substring of it, so "USD/CNY" accepts USD or CNY. Otherwise the currency must equal the
        /// mapped Ccy exactly.
        /// </summary>
        public CheckResult CheckStructurePair(string pair, string ccy)
        {
            CheckResult result = new CheckResult();
            try
            {
                if (string.IsNullOrEmpty(pair))
                {
                    result.Success = false;
                    result.Message = "标的为空！;";
                    return result;
                }
                if (string.IsNullOrEmpty(ccy))
                {
                    result.Success = false;
                    result.Message = "期权费币种为空！;";
                    return result;
                }
                if (!dicUnderlying.ContainsKey(pair))
                {
                    result.Success = false;
                    result.Message = "标的错误！;";
                    return result;
                }
                else if (pair.Contains("/"))
                {
                    if (!pair.Contains(ccy))
                    {
                        result.Success = false;
                        result.Message = "期权费币种错误！;";
                        return result;
                    }
                }
                else
                {
                    if (!ccy.Equals(dicUnderlying[pair]))
                    {
                        result.Success = false;
                        result.Message = "期权费币种错误！;";
                        return result;
                    }
                }

            }
            catch
            {
                result.Success = false;
                result.Message = "检查[标的]是否有效！;";
                return result;
            }
            return result;
        }
        /// <summary>
        /// For percent premiums, checks premiumAmount against nominal × premiumRate / 100 within
        /// 0.001. The nominal is amount1 when premiumAmt equals the pair's first currency,
        /// otherwise amount2, and it keeps its sign. For example, nominal 1000000 and rate 1.5 give
        /// 15000, so "15000.0005" passes. An empty pair leaves forCcys null, and the indexing
        /// throws into the catch. Cash premiums are not recalculated.
        /// </summary>
        public CheckResult CheckPremiumAmount(string pair, string amount1, string amount2, string premiumAmt, string premiumType, string premiumRate, string premiumAmount)
        {
            CheckResult result = new CheckResult();
            try
            {
                decimal premiumNominal = new decimal();
                premiumNominal = 0;
                decimal premiumAmount0 = new decimal();
                premiumAmount0 = 0;
                decimal premiumQuotationRateDecimal = new decimal();
                premiumQuotationRateDecimal = 0;
                string[] forCcys;
                forCcys = null;
                if (!string.IsNullOrEmpty(pair))
                {
                    forCcys = pair.Split(new char[] { '/' });
                }
                if (premiumAmt.Equals(forCcys[0]))
                {
                    premiumNominal = Convert.ToDecimal(amount1);
                }
                else
                {
                    premiumNominal = Convert.ToDecimal(amount2);
                }
                if (!string.IsNullOrEmpty(premiumRate))
                {
                    premiumQuotationRateDecimal = Convert.ToDecimal(premiumRate);
                }
                if ("P".Equals(premiumType))
                {
                    premiumQuotationRateDecimal = decimal.Divide(premiumQuotationRateDecimal, new decimal(100));
                    premiumAmount0 = decimal.Multiply(premiumNominal, premiumQuotationRateDecimal);
                    // Rounding goes through N6 text, which includes group separators, and
                    // Convert.ToDecimal reads it back with the current culture.
                    premiumAmount0 = Convert.ToDecimal(string.Format("{0:N6}", premiumAmount0));

                    decimal premiumDecimalAmount = Convert.ToDecimal(premiumAmount);

                    decimal cmp = System.Math.Abs(premiumAmount0 - premiumDecimalAmount);
                    if (!premiumDecimalAmount.Equals(premiumAmount0)
                            && cmp > new decimal(0.001))
                    {
                        result.Success = false;
                        result.Message = "期权费金额计算错误！;";
                        return result;
                    }
                }
            }
            catch
            {
                result.Success = false;
                result.Message = "检查[期权费金额]是否有效！;";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Returns s unchanged when float.TryParse accepts it, otherwise "0". So " 12 " comes back
        /// with its spaces, and "abc" or null become "0".
        /// </summary>
        public string checkNum(string s)
        {
            string r = "";
            if (string.IsNullOrEmpty(s))
            {
                r = "0";
            }
            else
            {
                float f = 0;
                if (!float.TryParse(s, out f))
                {
                    r = "0";
                }
                else
                {
                    r = s;
                }
            }
            if (string.IsNullOrEmpty(r))
            {
                r = "0";
            }
            return r;
        }

        /// <summary>
        /// Returns the purpose short name. Numeric text is returned as is, and other text is looked
        /// up by Name in buy (type "B") or sell. An unknown name is logged and an empty string is
        /// returned. Callers index childNum with the returned value, so anything that is not a
        /// short name raises KeyNotFoundException in the caller.
        /// </summary>
        public string checkDealPurposeIsNumber(string dealpurpose, string type)
        {
            float f = 0;
            bool isNum = true;
            string shortname = "";
            try
            {
                if (!string.IsNullOrEmpty(dealpurpose))
                {
                    if (!float.TryParse(dealpurpose, out f))
                    {
                        if ("B".Equals(type))
                        {
                            shortname = buy[dealpurpose];
                        }
                        else
                        {
                            shortname = sell[dealpurpose];
                        }
                    }
                    else
                    {
                        shortname = dealpurpose;
                    }

                }
            }
            catch (Exception e)
            {
                LogHelper.Debug(e.Message);
            }
            return shortname;
        }
        /// <summary>
        /// 检查值是否为number
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public CheckResult CheckValueNotNum(string name, string value)
        {
            // Public string overload: blank input passes, non-blank input must parse as float with
            // the current culture, and a null value throws on Trim and gets the "数据异常" (data
            // exception) message.
            CheckResult result = new CheckResult();
            try
            {
                float f = 0;
                if (!string.IsNullOrEmpty(value.Trim()))
                {
                    if (float.TryParse(value.Trim(), out f) == false)
                    {
                        result.Success = false;
                        result.Message = name + " 不是数字";
                    }
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message = name + "数据异常";
            }
            return result;
        }
        /// <summary>
        /// 小数位精度验证
        /// </summary>
        /// <param name="ccy">货币</param>
        /// <param name="amount">交易量</param>
        /// <returns></returns>
        public CheckResult CheckAmountScale(string ccy, string amount)
        {
            // Checks decimal places against the currency's NODECIMAL through a regex with an
            // optional sign, up to 20 integer digits and up to N fraction digits. Currencies with
            // zero decimals are tested with N = 2, followed by a second rule that the fraction
            // must not sort above "00". With zero decimals, "100", "100.0" and "100.00" pass and
            // "100.5" fails. An empty amount matches the regex, and thousands separators do not.
            CheckResult result = new CheckResult();
            bool isAddNum = false;
            try
            {
                if (_Ccy.Contains(ccy))
                {
                    // The decimal's ToString text is pasted into the regex quantifier, so it must
                    // print as a plain integer; text such as "2.00" makes the Regex constructor
                    // throw and the catch reports "数据异常" (data exception).
                    string Nodecimal = string.IsNullOrEmpty(_CcyNodecimal[ccy].ToString()) ? "2" : _CcyNodecimal[ccy].ToString();
                    if ("0".Equals(Nodecimal))
                    {
                        Nodecimal = "2"; isAddNum = true;
                    }
                    string s = @"^[+-]{0,1}(\d){0,20}(\.\d{0," + Nodecimal + "})?$";
                    var defaultMatcher = new Regex(s);
                    Match rs = defaultMatcher.Match(amount); //验证
                    if (!rs.Success)
                    {
                        result.Success = false;
                        result.Message = "货币[" + ccy + "]交易量的允许小数位数应为" + Nodecimal + "位!;";
                    }
                    else
                    {
                        if (isAddNum)
                        {
                            string[] am = amount.Split('.');
                            if (am.Length == 2)
                            {
                                // Ordinal-style CompareTo against "00": "0" and "00" compare as
                                // not greater, while any digit above zero, such as "5", makes j
                                // negative and fails.
                                int j = "00".CompareTo(am[1]);
                                if (j < 0)
                                {
                                    result.Success = false;
                                    result.Message = "货币[" + ccy + "]交易量的小数点后数据不正确，应为:" + am[0] + "或" + am[0] + ".0或" + am[0] + ".00;";
                                }
                            }
                        }

                    }
                }
                else
                {
                    result.Success = false;
                    result.Message = "不存在货币[" + ccy + "]!;";
                }

            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                result.Success = false;
                result.Message = "数据异常";
            }
            return result;
        }
        /// <param name="ccy"></param>
        /// <param name="amount"></param>
        /// <param name="index">数据是那条</param>
        /// <returns></returns>
        public CheckResult CheckAmountScale(string ccy, string amount, int index)
        {
            // Same rules as the two-argument CheckAmountScale. index 1 labels the message as the
            // near leg (近端), and any other value labels it as the far leg (远端).
            CheckResult result = new CheckResult();
            bool isAddNum = false;
            try
            {
                if (_Ccy.Contains(ccy))
                {
                    string Nodecimal = string.IsNullOrEmpty(_CcyNodecimal[ccy].ToString()) ? "2" : _CcyNodecimal[ccy].ToString();

                    if ("0".Equals(Nodecimal))
                    {
                        Nodecimal = "2";
                        isAddNum = true;
                    }
                    string s = @"^[+-]{0,1}(\d){0,20}(\.\d{0," + Nodecimal + "})?$";
                    var defaultMatcher = new Regex(s);
                    Match rs = defaultMatcher.Match(amount); //验证
                    if (!rs.Success)
                    {
                        result.Success = false;
                        if (index == 1)
                        {
                            result.Message = "近端货币[" + ccy + "]交易量的允许小数位数应为" + Nodecimal + "位!;";
                        }
                        else
                        {
                            result.Message = "远端货币[" + ccy + "]交易量的允许小数位数应为" + Nodecimal + "位!;";
                        }
                    }
                    else
                    {
                        if (isAddNum)
                        {
                            string[] am = amount.Split('.');
                            if (am.Length == 2)
                            {
                                int j = "00".CompareTo(am[1]);
                                if (j < 0)
                                {
                                    result.Success = false;

                                    if (index == 1)
                                    {
                                        result.Message = "近端货币[" + ccy + "]交易量的小数点后数据不正确，应为:" + am[0] + "或" + am[0] + ".0或" + am[0] + ".00;";
                                    }
                                    else
                                    {
                                        result.Message = "远端货币[" + ccy + "]交易量的小数点后数据不正确，应为:" + am[0] + "或" + am[0] + ".0或" + am[0] + ".00;";
                                    }
                                }
                            }

                        }

                    }
                }
                else
                {
                    result.Success = false;
                    result.Message = "不存在货币[" + ccy + "]!;";
                }

            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                result.Success = false;
                result.Message = "数据异常";
            }
            return result;
        }
        /// <summary>
        /// 当境内银行和境内银行做pair货币对时（包括CNY/HKD,CNY/MOP）
        ///如果对手方是境内机构时，必须填交易目的（交易目的的值必须属于To Bank下的交易目的值范围）
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="folder"></param>
        /// <param name="customer"></param>
        /// <param name="dealpurpose"></param>
        /// <returns></returns>
        public CheckResult checkDealPurpose(string pair, string folder, string customer, string dealpurpose)
        {
            // Requires a deal purpose when the pair text contains "CNY" and
            // BranchJudge.selectCustRloe returns "Client" for the customer. Other pairs or roles
            // pass without checking the purpose.
            CheckResult result = new CheckResult();
            if (pair.Contains("CNY"))
            {
                if ("Client".Equals(BranchJudge.selectCustRloe(customer)))
                {
                    if (string.IsNullOrEmpty(dealpurpose))
                    {
                        result.Success = false;
                        result.Message = "对境内机构的CNY交易需要填写交易目的";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 验证交易模式
        /// </summary>
        /// <param name="tradingmode"></param>
        /// <returns></returns>
        public CheckResult checkTradingmode(string tradingmode)
        {
            // A blank trading mode passes; otherwise it must exactly match one of the
            // INTERNALVALUE codes loaded by initTradingMode.
            CheckResult result = new CheckResult();
            if (!string.IsNullOrEmpty(tradingmode))
            {
                if (!tradingmodeList.Contains(tradingmode))
                {
                    result.Success = false;
                    result.Message = "交易模式输入错误！";
                }
            }
            return result;
        }
    }
}
