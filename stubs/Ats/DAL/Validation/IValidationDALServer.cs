// Stand-in for the Ats data-access interface IValidationDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Validation
{
    public partial interface IValidationDALServer
    {
        AtsMsg<Dictionary<string, object>> ForceLogout(string sessionId);
        AtsMsg<Dictionary<string, object>> ForceLogout2(string roleType, List<string> parents);
    }
}
