// Stand-in for the Ats data-access interface IAtsuserDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.StaticData
{
    public partial interface IAtsuserDALServer : IDALServer<Ats.Model.ATSUser>
    {
        AtsMsg<List<Ats.Model.ATSUser>> selectByShortName(string shortName);
    }
}
