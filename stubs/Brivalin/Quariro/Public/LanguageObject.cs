// Stand-in for the platform's two-language caption (English, Chinese) and the current language
using System;
using System.Xml.Serialization;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Utils.Public.Objects
{
    public enum LanguageType
    {
        Chinese = 0, CN = Chinese, CHS = Chinese, zh_CN = Chinese, ZH_CN = Chinese, SimpleChinese = Chinese, CHINESE = Chinese, ZH = Chinese, Chi = Chinese, CHINA = Chinese, 中文简体 = Chinese,
        Default = Chinese,
        English = 1, EN = English, EN_US = English, en_US = English, Eng = English, ENGLISH = English, ENG = English,
    }

    public partial class LanguageObject
    {
        public LanguageObject() { }
        public LanguageObject(string english, string chinese) { English = english; Chinese = chinese; }

        public string English { get; set; }
        public string Chinese { get; set; }

        [XmlIgnore] public string ENCaption { get { return English; } set { English = value; } }
        [XmlIgnore] public string CNCaption { get { return Chinese; } set { Chinese = value; } }
        // the caption names the menu nodes use: ViewName the English, ViewNameCN the Chinese
        [XmlIgnore] public string ViewName { get { return English; } set { English = value; } }
        [XmlIgnore] public string ViewNameCN { get { return Chinese; } set { Chinese = value; } }
        /// <summary>The caption in the current language.</summary>
        [XmlIgnore] public string DisplayCaption { get { return EnvDef.CurrentLanguageType == LanguageType.English ? English : Chinese; } }
        [XmlIgnore] public string DisplayName { get { return DisplayCaption; } }

        public override string ToString() { return DisplayCaption; }
    }
}

namespace Brivalin.Quariro.Utils.Public
{
    public static partial class EnvDef
    {
        /// <summary>From the host settings' env "Language" (CN/EN or any LanguageType name); Chinese when not set.</summary>
        public static LanguageType CurrentLanguageType
        {
            get
            {
                string s = LocalEnv.SystemEnv.GetEnvironment(Constant.LANGUAGEKEY);
                return !string.IsNullOrEmpty(s) && Enum.TryParse(s, true, out LanguageType t) ? t : LanguageType.Chinese;
            }
        }
    }
}
