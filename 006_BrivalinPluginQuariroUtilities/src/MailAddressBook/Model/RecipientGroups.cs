using System.Collections.Generic;
using Ats.Model.XW;

namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.Model
{
    /// <summary>A mail group as the address book tree shows it, with the recipients in it.</summary>
    public class RecipientGroups
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string Enabled { get; set; }
        public string TemplateCn { get; set; }
        public string TemplateEn { get; set; }
        public string Updatetime { get; set; }
        public List<HrEmailPersion> Recipients { get; set; } = new List<HrEmailPersion>();
    }
}
