/*
 * Describes one currency pair from XML: name, display order, show flag, price category and
 * arithmetic short name. Equality and hashing use only the pair name, while sorting uses only
 * Order, so two pairs can sort as equal yet be unequal. A static MaxOrder tracks the highest Order
 * assigned to any instance.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public class Pair : IComparable
    {
        #region Fields

        /// <summary>
        /// Static and shared by all instances. It starts at zero and only grows through the Order
        /// setter, so negative orders never lower it.
        /// </summary>
        private static int m_maxOrder;
        private string m_pairName = "";
        private int m_order = 0;
        /// <summary>
        /// Kept as text with a default of "0"; nothing here parses it.
        /// </summary>
        private string m_isShow = "0";
        private string m_priceCategroyName = "";
        private string m_artithmeticName = "";
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets for pair maxOrder.
        /// </summary>
        [XmlIgnore]
        public static int MaxOrder
        {
            get { return m_maxOrder; }
            set { m_maxOrder = value; }
        }

        /// <summary>
        /// Gets or sets for pairName.
        /// </summary>
        [XmlAttribute(AttributeName = "NAME")]
        public string PairName
        {
            get { return m_pairName; }
            set { m_pairName = value; }
        }

        /// <summary>
        /// Just for PriceInfoPrice_Default.xml
        /// </summary>
        [XmlAttribute(AttributeName = "PAIR_SHORTNAME")]
        public string PairShortName
        {
            // Write-only alias that sets the same field as PairName, so whichever attribute is
            // assigned last wins.
            set { m_pairName = value; }
        }

        /// <summary>
        /// Gets or sets for order.
        /// </summary>
        [XmlAttribute(AttributeName = "ORDER1")]
        public int Order
        {
            get { return m_order; }
            set
            {
                m_order = value;
                // For example, assigning orders 3 and then 1 leaves MaxOrder at 3.
                MaxOrder = Math.Max(m_maxOrder, m_order);
            }
        }

        /// <summary>
        /// Gets or sets for isShow.
        /// </summary>
        [XmlAttribute(AttributeName = "ISSHOW")]
        public string IsShow
        {
            get { return m_isShow; }
            set { m_isShow = value; }
        }

        /// <summary>
        /// Gets or sets for priceCategroyName.
        /// </summary>
        [XmlAttribute(AttributeName = "PRICECATEGROYNAME")]
        public string PriceCategroyName
        {
            get { return m_priceCategroyName; }
            set { m_priceCategroyName = value; }
        }

        /// <summary>
        /// Gets or sets for artithmeticName.
        /// </summary>
        [XmlAttribute(AttributeName = "ARITHMETIC_SHORTNAME")]
        public string ArtithmeticName
        {
            get { return m_artithmeticName; }
            set { m_artithmeticName = value; }
        }

        #endregion

        public override bool Equals(object obj)
        {
            bool result = false;
            Pair rt = obj as Pair;
            if (rt != null && rt.PairName.Equals(this.PairName))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Hashes the same field that Equals compares, so pairs equal by name share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return m_pairName == null ? 0 : m_pairName.GetHashCode();
        }

        public override string ToString()
        {
            return m_pairName;
        }

        /// <summary>
        /// Sorts ascending by Order; comparing with null or a non-Pair returns 0, meaning equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;
            Pair pair = obj as Pair;
            if (pair != null)
            {
                result = this.Order.CompareTo(pair.Order);
            }
            return result;
        }
    }
}
