// Stand-in for platform pieces the utilities plug-in (006) uses: the menu node caption, ...
using System;
using System.Xml.Serialization;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Frame.Language
{
    /// <summary>A caption in English (ViewName) and Chinese (ViewNameCN); DisplayName the one of the current language.</summary>
    public partial class LanguageObject
    {
        public string ViewName { get; set; }
        public string ViewNameCN { get; set; }
        [XmlIgnore] public string DisplayName { get { return LanguageHandler.CurrentLanguage == LanguageEnum.English ? ViewName : ViewNameCN; } }
    }
}
