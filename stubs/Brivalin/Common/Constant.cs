// Stand-in for the platform's environment key names
namespace Brivalin.Common
{
    public static partial class Constant
    {
        public const string MYCONFIGPATH = "MYCONFIGPATH";
        public const string LANGUAGEKEY = "Language";
        public const string LANGUAGECN = "CN";
    }
}
