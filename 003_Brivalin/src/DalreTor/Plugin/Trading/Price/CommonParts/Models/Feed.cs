/*
 * Plain holder of four string properties. Tenor and SpreadType start as empty strings while
 * PairName and PriceCategroyName start as null.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public class Feed
    {
        private string m_pairName;
        public string PairName
        {
            get { return m_pairName; }
            set { m_pairName = value; }
        }

        private string m_priceCategroyName;
        public string PriceCategroyName
        {
            get { return m_priceCategroyName; }
            set { m_priceCategroyName = value; }
        }

        string m_tenor = "";
        public string Tenor
        {
            get { return m_tenor; }
            set { m_tenor = value; }
        }

        string m_spreadType = "";
        public string SpreadType
        {
            get { return m_spreadType; }
            set { m_spreadType = value; }
        }

        public override string ToString()
        {
            // Only the two names appear in the text; Tenor and SpreadType are left out.
            return string.Format(@"Feed:[PairName:{0},PriceCategroyName:{1}]", PairName, PriceCategroyName);
        }
    }
}
