// Stand-in for the Ats data-access interface IYgPositiondetailViewDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgPositiondetailViewDALServer : IDALServer<Ats.Model.YG.YgPositiondetailView>
    {
        byte[] readFile(string[] urls);
        AtsMsg<string> selectPFD(Condition condition);
    }
}
