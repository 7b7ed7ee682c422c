// Stand-in for the Ats data-access interface IYmAdbchoicesvaluesDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Common
{
    public partial interface IYmAdbchoicesvaluesDALServer : IDALServer<Ats.Model.Common.YmAdbchoicesvalues>
    {
        AtsMsg<List<Ats.Model.Common.Adbchoicesvalues>> SelectAdbvaluesByParam(string param);
        AtsMsg<List<Ats.Model.Common.YmAdbchoicesvalues>> SelectByParam(string param);
    }
}
