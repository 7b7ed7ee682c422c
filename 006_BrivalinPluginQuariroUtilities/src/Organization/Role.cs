/*
 * Holds a role's short name, name, location and type as unchecked auto-properties, all null until
 * set.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
   public class Role
    {
        public string SHORTNAME { get; set; }

        public string NAME { get; set; }
        public string LOCATION { get; set; }

        public string TYPE { get; set; }
        public Role()
        {
        }

    }
}
