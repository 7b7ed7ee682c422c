// Stand-in for the Ats data-access interface IUsersessioncontrolDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IUsersessioncontrolDALServer : IDALServer<Ats.Model.YG.Usersessioncontrol> { }
}

namespace Ats.Server { public partial class UsersessioncontrolDALServer : DALServer<Ats.Model.YG.Usersessioncontrol>, Ats.DAL.Interface.YG.IUsersessioncontrolDALServer { } }
