// Stand-in for the Ats data-access interface IPairDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.StaticData
{
    public partial interface IPairDALServer : IDALServer<Ats.Model.Pair>
    {
        AtsMsg<List<Ats.Model.Pair>> SelectAll();
    }
}
