/*
 * Holds a modifier row that sorts by its Order value and can be shallow-copied, plus XmlSerializer
 * types for an "update" element made of a spot, forward, swap, spread and option point blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Brivalin.Dalretor.Plugin.DataManager.Modifiers.Model
{
    [Serializable]
    public class ModifierPo : IComparable, ICloneable
    {
        public string Location { get; set; }
        public int Order { get; set; }
        public string Whatnext { get; set; }
        public string TradingStyle { get; set; }
        public string Instrumentgroup { get; set; }
        public string Pair { get; set; }
        public string Cientview { get; set; }
        public string Field { get; set; }
        public string Bidmodifier { get; set; }
        public string Askmodifier { get; set; }
        public string Filterset { get; set; }
        public string Type { get; set; }
        public string Ccy { get; set; }
        public string Bps { get; set; }

        public int CompareTo(object obj)
        {
            var m = obj as ModifierPo;
            if (m == null)
            {
                // Any argument that is null or not a ModifierPo makes this instance sort first.
                return -1;
            }

            // Orders 2 and 5 give a negative result, so 2 sorts first.
            return Order.CompareTo(m.Order);
        }

        public object Clone()
        {
            // All properties are strings or an int, so the shallow copy can be changed without
            // altering the source.
            return this.MemberwiseClone();
        }
    }

    [XmlType("update")]
    public class UpdatePts
    {
        [XmlAttribute]
        public string instrument { get; set; }

        [XmlAttribute]
        public string field { get; set; }
        /// <summary>
        /// Public fields without attributes are written as child elements named after the field.
        /// </summary>
        public Pts spot;
        public Fwdpts fwd_pts;
        public Pts scoup_pts;
        public Pts spread_pts;
        public Pts ovolspread_pts;
        public Pts opremium_pts;
    }

    public class Fwdpts
    {
        public List<Pts> pts { get; set; }

        public Fwdpts()
        {
            // Starting with an empty list keeps pts non-null before any points are added.
            pts = new List<Pts>();
        }
    }

    [XmlType("pts")]
    public class Pts
    {
        public Pts() { }

        [XmlAttribute]
        public string tenor { get; set; }
        /// <summary>
        /// Bid and ask are written as child elements, while tenor is written as an attribute.
        /// </summary>
        public string bid { get; set; }
        public string ask { get; set; }
    }
}
