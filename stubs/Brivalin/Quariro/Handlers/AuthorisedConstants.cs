// Stand-in for the platform's permission lookup: an action is authorised when the host settings grant the module/action pair; a grant may carry a data filter
using System;
using System.Linq;
using System.Xml;
using Brivalin.Common;
using Brivalin.Common.Permission;

namespace Brivalin.Quariro.Utils.Handlers
{
    public partial class AuthorisedConstants
    {
        static readonly AuthorisedConstants instance = new AuthorisedConstants();
        public static AuthorisedConstants Instance() { return instance; }

        public bool IsActionAuthorised(string module, string action) { return ModuleActionPermission.Granted(module, action); }

        /// <summary>The data filter (an XPath predicate, the grant's condition attribute) of a granted pair; "" when there is none.</summary>
        public string PerCondition(string module, string action) { return ModuleActionPermission.Condition(module, action) ?? ""; }
    }

    /// <summary>Applies a permission's data filter to a record.</summary>
    public partial class AuthorisedFilterHandler
    {
        static readonly AuthorisedFilterHandler instance = new AuthorisedFilterHandler();
        public static AuthorisedFilterHandler Instance() { return instance; }

        /// <summary>True when there is no filter, or some element at path (an XPath) of the XML satisfies it.</summary>
        public bool IsAuthorised(string xml, string filter, string path)
        {
            if (string.IsNullOrWhiteSpace(filter)) return true;
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.SelectNodes(path.Trim() + "[" + filter + "]").Count > 0;
        }
    }
}
