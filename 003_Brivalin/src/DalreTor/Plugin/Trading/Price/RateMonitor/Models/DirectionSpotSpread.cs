using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    /// <summary>
    /// Direction of spot spread setting by user.
    /// </summary>
    public class DirectionSpotSpread
    {
        /// <summary>
        /// Currency pair name.
        /// </summary>
        public string PairName
        {
            get { return m_pairName; }
            set { m_pairName = value; }
        }

        /// <summary>
        /// Price categroy name.
        /// </summary>
        public string PriceCategroyName
        {
            get { return m_priceCategroyName; }
            set { m_priceCategroyName = value; }
        }

        /// <summary>
        /// Unit of manual spot spread.
        /// </summary>
        public string Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }

        /// <summary>
        /// Direction of spot spread modify.
        /// </summary>
        public Direction SpotSpreadModifyDirection
        {
            get { return m_spotSpreadModifyDirection; }
            set { m_spotSpreadModifyDirection = value; }
        }

        /// <summary>
        /// Tenor.
        /// </summary>
        public string Tenor
        {
            get { return m_tenor; }
            set { m_tenor = value; }
        }

        #region private members
        private string m_pairName = "";
        private string m_priceCategroyName = "";
        /// <summary>
        /// Evaluated once when the object is created. The resulting string is kept even if the
        /// RateEnvDef value later changes.
        /// </summary>
        private string m_unit = RateEnvDef.SpotRateModify_Unit.ToString();
        private Direction m_spotSpreadModifyDirection = Direction.None;
        private string m_tenor = "";
        #endregion

        /// <summary>
        /// Leaves out Unit and Tenor, so two settings that differ only in those print the same
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("DirectionSpotSpread:[PairName:{0},PriceCategroyName:{1},SpotSpreadModifyDirection:{2}]", PairName, PriceCategroyName, SpotSpreadModifyDirection);
        }
    }
}
