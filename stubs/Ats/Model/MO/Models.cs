// Stand-in for the Ats server data classes of Ats.Model.MO
using System;
using System.Collections.Generic;

namespace Ats.Model.MO
{
    public partial class MessageDictionary
    {
        public string FieldsEnum { get; set; }
    }
}
