// Stand-in for the Ats data-access interface IBlenderFeedGroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IBlenderFeedGroupDALServer : IDALServer<Ats.Model.BlenderFeedGroup>
    {
        AtsMsg<List<Ats.Model.BlenderFeedGroup>> Select();
    }
}
