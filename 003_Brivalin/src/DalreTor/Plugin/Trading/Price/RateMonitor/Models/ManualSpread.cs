/*
 * Holds one manual spread setting: a currency pair, a price category, a spread type, a spread
 * amount, a tenor and a SymbolType string. Every member is a plain property with no validation and
 * no change tracking.
 */
using System.Xml.Serialization;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    public class ManualSpread
    {
        private string m_pairName = "";
        /// <summary>
        /// Currency pair name.
        /// </summary>
        public string PairName
        {
            get { return m_pairName; }
            set { m_pairName = value; }
        }

        private string m_priceCategroyName = "";
        /// <summary>
        /// Price categroy name.
        /// </summary>
        public string PriceCategroyName
        {
            get { return m_priceCategroyName; }
            set { m_priceCategroyName = value; }
        }

        /// <summary>
        /// Backs SpreadType as free text that is not tied to the SpreadType constants.
        /// </summary>
        private string m_spotSpreadType = "";
        /// <summary>
        /// Manual spot spread type.
        /// </summary>
        public string SpreadType
        {
            get { return m_spotSpreadType; }
            set { m_spotSpreadType = value; }
        }

        private decimal m_spread = default(decimal);
        /// <summary>
        /// Manual spot spread.
        /// </summary>
        public decimal Spread
        {
            get { return m_spread; }
            set { m_spread = value; }
        }

        private string m_tenor = "";
        /// <summary>
        /// Tenor.
        /// </summary>
        public string Tenor
        {
            get { return m_tenor; }
            set { m_tenor = value; }
        }

        #region xml path
        /// <summary>
        /// Starts empty, unlike the spot and forward models, which default to a SpreadType
        /// constant.
        /// </summary>
        private string symbolType = "";

        public string SymbolType
        {
            get { return symbolType; }
            set { symbolType = value; }
        }
        #endregion


        /// <summary>
        /// Gives pair, category, spread type and amount but omits Tenor and SymbolType, e.g.
        /// "ManualSpotSpread:[PairName:EURUSD,PriceCategroyName:A,SpreadType:X,Spread:0.5]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("ManualSpotSpread:[PairName:{0},PriceCategroyName:{1},SpreadType:{2},Spread:{3}]", PairName, PriceCategroyName, SpreadType, Spread);
        }
    }
}
