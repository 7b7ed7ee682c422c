/*
 * Holds ATSUSERSHORTNAME, ROLESHORTNAME and LOCATION as unchecked auto-properties, each null until
 * set.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
   public class UserRole
    {
        public string ATSUSERSHORTNAME { get; set; }
        public string ROLESHORTNAME { get; set; }
        public string LOCATION { get; set; }
        public  UserRole()
        {
        }

    }
}
