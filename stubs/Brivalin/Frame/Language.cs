// Stand-in for the platform's language switch: screens register and are told the current language
using System.Collections.Generic;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Frame.Language
{
    public enum LanguageEnum { Chinese = 0, CHS = Chinese, ZH = Chinese, CN = Chinese, ZH_CN = Chinese, English = 1, EN = English, ENG = English }

    public partial interface ILanguage
    {
        bool IsExist();
        void Set(LanguageEnum language);
    }

    public partial class LanguageHandler
    {
        static readonly LanguageHandler instance = new LanguageHandler();
        readonly List<ILanguage> registered = new List<ILanguage>();

        public static LanguageHandler Instance { get { return instance; } }

        public static LanguageEnum CurrentLanguage
        {
            get { return EnvDef.CurrentLanguageType == LanguageType.English ? LanguageEnum.English : LanguageEnum.Chinese; }
        }

        /// <summary>Remembers the screen and applies the current language to it.</summary>
        public void Registor(ILanguage item)
        {
            lock (registered) if (!registered.Contains(item)) registered.Add(item);
            if (item.IsExist()) item.Set(CurrentLanguage);
        }

        /// <summary>Applies the current language to every registered screen.</summary>
        public void Refresh()
        {
            ILanguage[] items; lock (registered) items = registered.ToArray();
            foreach (var i in items) if (i.IsExist()) i.Set(CurrentLanguage);
        }
    }
}
