using System.Xml.Serialization;

namespace Brivalin.Plugin.Quariro.Utilities.CounterParty
{
    /// <summary>
    /// A counterparty cache entry, linked to its parent by the parent's short name and type rather
    /// than by reference.
    /// </summary>
    public class CacheObj
    {
        /// <summary>
        /// A public parameterless constructor lets XmlSerializer create instances during
        /// deserialization.
        /// </summary>
        public CacheObj()
        {            
        }

        /// <summary>
        /// Cache shortname
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// Cache master name
        /// </summary>
        public string Name { get; set; }        

        /// <summary>
        /// Cache type
        /// </summary>
        public CacheType ObjType { get; set; }

        /// <summary>
        /// Parent shortname
        /// </summary>
        public string ParentShortName { get;set; }

        /// <summary>
        /// Parent cache type
        /// </summary>
        public CacheType ParentType { get; set; }

        /// <summary>
        /// Cache comments
        /// </summary>
        public string Comments { get; set; }    
    
    }
}
