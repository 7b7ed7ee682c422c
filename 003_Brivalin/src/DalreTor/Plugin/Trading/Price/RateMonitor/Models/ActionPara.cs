/*
 * Carries the settings of one rate monitor action: an ActionType starting at None, a tenor, a
 * price category name, a spread type and the currency pairs it targets, all as plain properties
 * with no checks.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    public class ActionPara
    {
        private string m_pricecategroyName = "";
        /// <summary>
        /// Tenor.
        /// </summary>
        public string Tenor
        {
            get { return m_tenor; }
            set { m_tenor = value; }
        }

        public string PricecategroyName
        {
            get { return m_pricecategroyName; }
            set { m_pricecategroyName = value; }
        }

        private string m_tenor = "";
        /// <summary>
        /// Starts as a one-element array holding null rather than an empty array, so Length is 1
        /// before any pairs are assigned.
        /// </summary>
        private string[] m_pairs = new string[1];
        public string[] Pairs
        {
            get { return m_pairs; }
            set { m_pairs = value; }
        }

        private ActionType m_ActionType = ActionType.None;
        public ActionType ActionType
        {
            get { return m_ActionType; }
            set { m_ActionType = value; }
        }

        private string m_spreadType;
        public string SpreadType
        {
            get { return m_spreadType; }
            set { m_spreadType = value; }
        }
    }
}
