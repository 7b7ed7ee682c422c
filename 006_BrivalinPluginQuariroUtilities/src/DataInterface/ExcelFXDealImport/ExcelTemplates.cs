/*
 * Maps the column captions of imported Excel foreign-exchange deal sheets to database column
 * names. Each template class fills a private dictionary, keyed by LanguageObject, in its
 * constructor. getExcelDBColumnNameMapping then turns it into a plain caption-to-column dictionary
 * that callers can look up by header text. The two templates differ only in the FX option one's
 * extra "DX Deal ID" entry. CheckObj is a small holder that pairs an integer index with a string
 * and is not used by the template classes.
 */
using Brivalin.Quariro.Utils.Public.Objects;
using System;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport
{
    /// <summary>
    /// Holder for an integer position and a string. The template classes below never create or read
    /// it.
    /// </summary>
    public class CheckObj
    {
        /// <summary>
        /// The -1 and empty-string initializers run before the constructor body, which always
        /// overwrites both fields, so these defaults are never seen on a built object. CheckIndex
        /// can still be null if the caller passes null.
        /// </summary>
        public int Index = -1;
        public string CheckIndex = String.Empty;

        /// <summary>
        /// Takes both values as given, with no range or null checks.
        /// </summary>
        public CheckObj(int index, string checkIndex)
        {
            CheckIndex = checkIndex;
            Index = index;
        }
    }

    /// <summary>
    /// Declares no members, so it offers nothing to call.
    /// </summary>
    internal class ExcelHelper
    {
    }
    /// <summary>
    /// Column template for imported FX deal sheets. Construction fully fills the map, so
    /// getExcelDBColumnNameMapping can be called right away on any instance.
    /// </summary>
    public class StructureExcelTemplate
    {
        /// <summary>
        /// Keys carry a column's caption in two languages and values are the database column names.
        /// Key equality comes from LanguageObject, which is not shown here, so whether two
        /// identical captions would clash in this map depends on that type.
        /// </summary>
        Dictionary<LanguageObject, string> template = new Dictionary<LanguageObject, string>();

        /// <summary>
        /// Filling the map here means every instance holds the full set of columns before any
        /// mapping is asked for.
        /// </summary>
        public StructureExcelTemplate()
        {
            initTemplate();
        }

        /// <summary>
        /// Each pair is built and added in one step. Adding a new column here means one more
        /// LanguageObject plus its target column, and that column's display caption must not repeat
        /// an existing one, or the mapping method will throw.
        /// </summary>
        private void initTemplate()
        {
            // The sheet's external identifier goes to the Downloadkey column.
            LanguageObject Id = new LanguageObject("Id", "外部编号");
            template.Add(Id, "Downloadkey");

            LanguageObject counterparty = new LanguageObject("Counterparty", "交易对手");
            template.Add(counterparty, "CUSTOMER");

            LanguageObject folder = new LanguageObject("Folder", "业务单元");
            template.Add(folder, "FOLDER");

            LanguageObject tradeType = new LanguageObject("Trade Type", "交易类型");
            template.Add(tradeType, "TradeType");

            LanguageObject tradeDate = new LanguageObject("Deal Date", "交易日期");
            template.Add(tradeDate, "TradeDate");


            LanguageObject buyOrSell = new LanguageObject("Side", "交易方向");
            template.Add(buyOrSell, "Side");

            LanguageObject callOrPut = new LanguageObject("Call/Put", "期权类型");
            template.Add(callOrPut, "Call/Put");

            LanguageObject valType = new LanguageObject("Valuation Type", "定价类型");
            template.Add(valType, "ValuationType");

            LanguageObject dealerName = new LanguageObject("DealerName", "交易员");
            template.Add(dealerName, "UserName");

            LanguageObject dealStatus = new LanguageObject("Status", "交易状态");
            template.Add(dealStatus, "DealStatus");

            LanguageObject pair = new LanguageObject("CCY Pair", "货币对");
            template.Add(pair, "Pair");


            LanguageObject spotPrice = new LanguageObject("SpotPrice", "即期价格");
            template.Add(spotPrice, "SpotPrice");


            LanguageObject strikePrice = new LanguageObject("StrikePrice", "行权价格");
            template.Add(strikePrice, "StrikePrice");

            LanguageObject amount1 = new LanguageObject("Amount1", "货币一交易量");
            template.Add(amount1, "Amount1");

            LanguageObject amount2 = new LanguageObject("Amount2", "货币二交易量");
            template.Add(amount2, "Amount2");

            LanguageObject expiryDate = new LanguageObject("ExpiryDate", "行权日期");
            template.Add(expiryDate, "ExpiryDate");

            LanguageObject premiumDate = new LanguageObject("Premium Date", "期权费结算日");
            template.Add(premiumDate, "PremiumDate");

            LanguageObject deliveryDate = new LanguageObject("DeliveryDate", "交割日期");
            template.Add(deliveryDate, "DeliveryDate");

            // The English caption, the Chinese caption and the target column for this entry are
            // used exactly as written. Any change must keep them matching the sheet headers and
            // the database column.
            LanguageObject premiumAmt = new LanguageObject("Premium Amt", "期权费币种");
            template.Add(premiumAmt, "PremiumAmt");

            LanguageObject premiumType = new LanguageObject("Premium Type", "期权费类型");
            template.Add(premiumType, "PremiumType");

            LanguageObject premiumRate = new LanguageObject("Premium Rate(%)", "期权费率(%)");
            template.Add(premiumRate, "PremiumRate");

            LanguageObject premiumAmount = new LanguageObject("Premium Amount", "期权费金额");
            template.Add(premiumAmount, "PremiumAmount");

            LanguageObject referenceMkt = new LanguageObject("Reference Mkt", "参考市场");
            template.Add(referenceMkt, "ReferenceMkt");

            LanguageObject referenceMktPrice = new LanguageObject("Reference Mkt Price", "参考报价");
            template.Add(referenceMktPrice, "ReferenceMktPrice");

            LanguageObject cutOffTime = new LanguageObject("Cut Off Time", "行权截止时间");
            template.Add(cutOffTime, "CutOffTime");

            LanguageObject cutOffTimeZone = new LanguageObject("Cut Off Time Zone", "时区");
            template.Add(cutOffTimeZone, "CutOffTimeZone");

            LanguageObject deliveryType = new LanguageObject("Delivery Type", "交割方式");
            template.Add(deliveryType, "DeliveryType");

            LanguageObject exerciseType = new LanguageObject("Exercise Type", "行权类型");
            template.Add(exerciseType, "ExerciseType");

            LanguageObject spotDealID = new LanguageObject("Spot Deal ID", "即期交易号");
            template.Add(spotDealID, "SpotDealID");

            // The captions "tag6" and "inf0" here and below are matched literally against sheet
            // headers, so they must appear exactly like this in the uploaded file.
            LanguageObject dealPurpose = new LanguageObject("tag6", "交易目的");
            template.Add(dealPurpose, "DealPurpose");

            LanguageObject dealSource = new LanguageObject("inf0", "交易来源");
            template.Add(dealSource, "DealSource");

            // Here the caption and the database column share the same lowercase text, unlike the
            // capitalized names above.
            LanguageObject tradingMode = new LanguageObject("tradingmode", "交易模式");
            template.Add(tradingMode, "tradingmode");
        }

        /// <summary>
        /// Builds a new dictionary on every call. A caller can add to or remove from the result
        /// without changing the template, and two calls return separate objects.
        /// </summary>
        public Dictionary<string, string> getExcelDBColumnNameMapping()
        {
            Dictionary<string, string> excelDBColumnNameMapping = new Dictionary<string, string>();
            // Goes through every template entry once and keeps only each key's DisplayCaption, so
            // the result depends on that property and drops the other caption.
            foreach (KeyValuePair<LanguageObject, string> item in template)
            {
                // Dictionary.Add throws ArgumentException on a key that is already present. If two
                // entries ever give the same DisplayCaption, the whole call fails rather than
                // keeping one of them.
                excelDBColumnNameMapping.Add(item.Key.DisplayCaption, item.Value);
            }

            // Callers look up a sheet header text here to find its database column; a header with
            // no matching caption is simply absent.
            return excelDBColumnNameMapping;
        }
    }

    /// <summary>
    /// Column template for FX option sheets. It has the same entries and behavior as the structure
    /// template plus the Delta exchange deal number, so any change to a shared column should be
    /// made in both classes.
    /// </summary>
    public class FxOptionExcelTemplate
    {
        /// <summary>
        /// Same layout as the other template: LanguageObject keys with captions, database column
        /// names as values.
        /// </summary>
        Dictionary<LanguageObject, string> template = new Dictionary<LanguageObject, string>();

        /// <summary>
        /// Fills the map at construction, so the mapping is complete as soon as the object exists.
        /// </summary>
        public FxOptionExcelTemplate()
        {
            initTemplate();

        }

        /// <summary>
        /// Keeps the same order and entries as the structure template apart from the extra DX Deal
        /// ID line.
        /// </summary>
        private void initTemplate()
        {
            LanguageObject Id = new LanguageObject("Id", "外部编号");
            template.Add(Id, "Downloadkey");

            // The only entry not in the structure template; it sends the "DX Deal ID" column to
            // DXDealID.
            LanguageObject dxDealid = new LanguageObject("DX Deal ID", "Delta交换交易号");
            template.Add(dxDealid, "DXDealID");

            LanguageObject counterparty = new LanguageObject("Counterparty", "交易对手");
            template.Add(counterparty, "CUSTOMER");

            LanguageObject folder = new LanguageObject("Folder", "业务单元");
            template.Add(folder, "FOLDER");

            LanguageObject tradeType = new LanguageObject("Trade Type", "交易类型");
            template.Add(tradeType, "TradeType");

            LanguageObject tradeDate = new LanguageObject("Deal Date", "交易日期");
            template.Add(tradeDate, "TradeDate");


            LanguageObject buyOrSell = new LanguageObject("Side", "交易方向");
            template.Add(buyOrSell, "Side");

            LanguageObject callOrPut = new LanguageObject("Call/Put", "期权类型");
            template.Add(callOrPut, "Call/Put");

            LanguageObject valType = new LanguageObject("Valuation Type", "定价类型");
            template.Add(valType, "ValuationType");

            LanguageObject dealerName = new LanguageObject("DealerName", "交易员");
            template.Add(dealerName, "UserName");

            LanguageObject dealStatus = new LanguageObject("Status", "交易状态");
            template.Add(dealStatus, "DealStatus");

            LanguageObject pair = new LanguageObject("CCY Pair", "货币对");
            template.Add(pair, "Pair");


            LanguageObject spotPrice = new LanguageObject("SpotPrice", "即期价格");
            template.Add(spotPrice, "SpotPrice");


            LanguageObject strikePrice = new LanguageObject("StrikePrice", "行权价格");
            template.Add(strikePrice, "StrikePrice");

            LanguageObject amount1 = new LanguageObject("Amount1", "货币一交易量");
            template.Add(amount1, "Amount1");

            LanguageObject amount2 = new LanguageObject("Amount2", "货币二交易量");
            template.Add(amount2, "Amount2");

            LanguageObject expiryDate = new LanguageObject("ExpiryDate", "行权日期");
            template.Add(expiryDate, "ExpiryDate");

            LanguageObject premiumDate = new LanguageObject("Premium Date", "期权费结算日");
            template.Add(premiumDate, "PremiumDate");

            LanguageObject deliveryDate = new LanguageObject("DeliveryDate", "交割日期");
            template.Add(deliveryDate, "DeliveryDate");

            LanguageObject premiumAmt = new LanguageObject("Premium Amt", "期权费币种");
            template.Add(premiumAmt, "PremiumAmt");

            LanguageObject premiumType = new LanguageObject("Premium Type", "期权费类型");
            template.Add(premiumType, "PremiumType");

            LanguageObject premiumRate = new LanguageObject("Premium Rate(%)", "期权费率(%)");
            template.Add(premiumRate, "PremiumRate");

            LanguageObject premiumAmount = new LanguageObject("Premium Amount", "期权费金额");
            template.Add(premiumAmount, "PremiumAmount");

            LanguageObject referenceMkt = new LanguageObject("Reference Mkt", "参考市场");
            template.Add(referenceMkt, "ReferenceMkt");

            LanguageObject referenceMktPrice = new LanguageObject("Reference Mkt Price", "参考报价");
            template.Add(referenceMktPrice, "ReferenceMktPrice");

            LanguageObject cutOffTime = new LanguageObject("Cut Off Time", "行权截止时间");
            template.Add(cutOffTime, "CutOffTime");

            LanguageObject cutOffTimeZone = new LanguageObject("Cut Off Time Zone", "时区");
            template.Add(cutOffTimeZone, "CutOffTimeZone");

            LanguageObject deliveryType = new LanguageObject("Delivery Type", "交割方式");
            template.Add(deliveryType, "DeliveryType");

            LanguageObject exerciseType = new LanguageObject("Exercise Type", "行权类型");
            template.Add(exerciseType, "ExerciseType");

            LanguageObject spotDealID = new LanguageObject("Spot Deal ID", "即期交易号");
            template.Add(spotDealID, "SpotDealID");

            LanguageObject dealPurpose = new LanguageObject("tag6", "交易目的");
            template.Add(dealPurpose, "DealPurpose");

            LanguageObject dealSource = new LanguageObject("inf0", "交易来源");
            template.Add(dealSource, "DealSource");

            // Caption and column are the same lowercase "tradingmode", as in the structure
            // template.
            LanguageObject tradingmode = new LanguageObject("tradingmode", "交易模式");
            template.Add(tradingmode, "tradingmode");
        }

        /// <summary>
        /// Works the same way as the structure template's method: a new caption-to-column
        /// dictionary on each call, built from each key's DisplayCaption.
        /// </summary>
        public Dictionary<string, string> getExcelDBColumnNameMapping()
        {
            Dictionary<string, string> excelDBColumnNameMapping = new Dictionary<string, string>();
            foreach (KeyValuePair<LanguageObject, string> item in template)
            {
                // As in the other template, a repeated DisplayCaption makes Add throw and stops
                // the whole mapping from being built.
                excelDBColumnNameMapping.Add(item.Key.DisplayCaption, item.Value);
            }

            return excelDBColumnNameMapping;
        }
    }
}
