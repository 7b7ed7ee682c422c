// Stand-in for the Ats server data classes of Ats.Model.PPSvr
using System;
using System.Collections.Generic;

namespace Ats.Model.PPSvr
{
    public partial class RespBank { }
    public partial class RespFeeAmount { }
    public partial class RespSelect { }
    public partial class ResqAlter : ResqBank { }
    public partial class ResqApprove { }
    public partial class ResqBank { }
    public partial class ResqDelete { }
    public partial class ResqFeeAmount { }
    public partial class ResqGold { }
    public partial class ResqIntoGold { }
    public partial class ResqSelect { }
    public partial class YgAccountConvertReply { }
    public partial class YgAccountConvertRequest { }
}
