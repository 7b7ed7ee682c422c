// Stand-in for the Ats data-access interface IYmStlPostingDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Settlement
{
    public partial interface IYmStlPostingDALServer : IDALServer<Ats.Model.Settlement.YmStlPosting> { }
}

namespace Ats.Server { public partial class YmStlPostingDALServer : DALServer<Ats.Model.Settlement.YmStlPosting>, Ats.DAL.Interface.Settlement.IYmStlPostingDALServer { } }
