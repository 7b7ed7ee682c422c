/*
 * Holds one deal's data for a settlement-limit view. Text fields are stored as given. The four
 * decimal amounts are taken and returned as strings: each setter parses with decimal.Parse, and
 * each getter formats with the "N" format of the current culture, which adds group separators and
 * two decimals. Pair is worked out from the two currencies when both are present, and falls back
 * to the stored value otherwise.
 */
namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit.Objects
{
    public class LimitDetail
    {
        private string m_dealID;
        private string m_externalID;
        private string m_customerShortname;
        private string m_CCY1;
        private string m_CCY2;
        private string m_pair;
        private decimal m_amount1;
        private decimal m_amount2;
        private string m_dealDate;
        private string m_maturityDate;
        private decimal m_principalAmount;
        private decimal m_impactAmount;

        public string DealID
        {
            get { return m_dealID; }
            set { m_dealID = value; }
        }

        public string ExternalID
        {
            get { return m_externalID; }
            set { m_externalID = value; }
        }

        public string CustomerShortname
        {
            get { return m_customerShortname; }
            set { m_customerShortname = value; }
        }

        public string CCY1
        {
            get { return m_CCY1; }
            set { m_CCY1 = value; }
        }

        public string CCY2
        {
            get { return m_CCY2; }
            set { m_CCY2 = value; }
        }

        public string Pair
        {
            get
            {
                // When both currencies are non-empty, the stored pair is overwritten, so "EUR" and
                // "USD" give "EUR/USD". A value passed to the setter is only returned while either
                // currency is null or empty.
                if (!string.IsNullOrEmpty(m_CCY1) && !string.IsNullOrEmpty(m_CCY2))
                {
                    m_pair = m_CCY1 + "/" + m_CCY2;
                }
                return m_pair;
            }
            set { m_pair = value; }
        }

        public string Amount1
        {
            get { return string.Format("{0:N}", m_amount1); }
            // decimal.Parse throws on null, empty or non-numeric text, and it reads the text in
            // the current culture. Under en-US, setting "1234.5" makes the getter return
            // "1,234.50".
            set { m_amount1 = decimal.Parse(value); }
        }

        public string Amount2
        {
            get { return string.Format("{0:N}", m_amount2); }
            set { m_amount2 = decimal.Parse(value); }
        }

        public string DealDate
        {
            get { return m_dealDate; }
            set { m_dealDate = value; }
        }

        public string MaturityDate
        {
            get { return m_maturityDate; }
            set { m_maturityDate = value; }
        }

        public string PrincipalAmount
        {
            get { return string.Format("{0:N}", m_principalAmount); }
            set { m_principalAmount = decimal.Parse(value); }
        }

        public string ImpactAmount
        {
            get { return string.Format("{0:N}", m_impactAmount); }
            set { m_impactAmount = decimal.Parse(value); }
        }
        public string IsMarginFree
        {
            get { return m_isMarginFree; }
            set { m_isMarginFree = value; }
        }
        /// <summary>
        /// Starts as an empty string, so the getter returns null only if null is assigned.
        /// </summary>
        private string m_isMarginFree = "";
    }
}
