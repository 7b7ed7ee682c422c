// Stand-in for the Ats server data classes of Ats.Model.MO
using System;
using System.Collections.Generic;

namespace Ats.Model.MO
{
    public partial class MessageDictionary
    {
        public static partial class FieldsEnum { public static partial class SecurityType { public const string FX_Spot = "FXSPOT"; public const string FX_Swap = "FXSWAP"; public const string Option = "OPT"; } }
    }
}
