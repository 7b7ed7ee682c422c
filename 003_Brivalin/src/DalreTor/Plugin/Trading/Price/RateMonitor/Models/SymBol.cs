/*
 * Describes one quote symbol for XML serialization, with each property mapped to a named
 * attribute: the symbol text, period, Ric, instrument and arithmetic short names, two currencies
 * and a symbol type. Key joins five of these into a dotted lookup string.
 */
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    public class SymBol
    {
        #region private members

        private string m_symbol = "";

        [XmlAttribute(AttributeName = "Symbol")]
        public string Symbol
        {
            get { return m_symbol; }
            set { m_symbol = value; }
        }

        private string m_period = "";

        [XmlAttribute(AttributeName = "Period")]
        public string Period
        {
            get { return m_period; }
            set { m_period = value; }
        }

        private string m_ric = "";

        [XmlAttribute(AttributeName = "Ric")]
        public string Ric
        {
            get { return m_ric; }
            set { m_ric = value; }
        }

        private string m_Instrument_shortName = "";

        [XmlAttribute(AttributeName = "Instrument_shortName")]
        public string Instrument_shortName
        {
            get { return m_Instrument_shortName; }
            set { m_Instrument_shortName = value; }
        }

        private string m_currency2 = "";

        [XmlAttribute(AttributeName = "Currency2")]
        public string Currency2
        {
            get { return m_currency2; }
            set { m_currency2 = value; }
        }

        private string m_currency = "";

        [XmlAttribute(AttributeName = "Currency")]
        public string Currency
        {
            get { return m_currency; }
            set { m_currency = value; }
        }

        /// <summary>
        /// Free text that does not default to a SpreadType constant.
        /// </summary>
        private string m_symbolType = "";

        [XmlAttribute(AttributeName = "SymbolType")]
        public string SymbolType
        {
            get { return m_symbolType; }
            set { m_symbolType = value; }
        }

        private string m_arithmetic_ShortName = "";

        [XmlAttribute(AttributeName = "ARITHMETIC_SHORTNAME")]
        public string Arithmetic_ShortName
        {
            get { return m_arithmetic_ShortName; }
            set { m_arithmetic_ShortName = value; }
        }

        /// <summary>
        /// Built fresh on each read and left out of XML. The order is instrument, currency, second
        /// currency, period, type: "FX", "EUR", "USD", "1M" and "FWD" give "FX.EUR.USD.1M.FWD".
        /// Symbol, Ric and Arithmetic_ShortName are not part of it, so two symbols that differ only
        /// there share a Key.
        /// </summary>
        [XmlIgnore]
        public string Key
        {
            get { return string.Format("{0}.{1}.{2}.{3}.{4}", Instrument_shortName, Currency, Currency2, Period, SymbolType); }
        }

        #endregion

    }
}
