/*
 * Describes one XML pfiltercontent element, holding a decimal instrument attribute, a description
 * and its rule conditions.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Model
{
    [XmlType("pfiltercontent")]
    public class PFilterContentPo
    {
        public PFilterContentPo()
        {
            // Starts empty so that conditions can be added at once.
            this.cons = new List<RuleCondition>();
        }

        [XmlAttribute]
        public decimal instrument { get; set; }

        public string description { get; set; }

        public List<RuleCondition> cons { get; set; }

    }
}
