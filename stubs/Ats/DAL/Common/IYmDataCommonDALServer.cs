// Stand-in for the Ats data-access interface IYmDataCommonDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Common
{
    public partial interface IYmDataCommonDALServer
    {
        AtsMsg<List<string>> Select(Condition condition);
    }
}
