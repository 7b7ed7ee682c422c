// Stand-in for the Ats data-access interface IYgCountryCodeDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgCountryCodeDALServer : IDALServer<Ats.Model.YG.YgCountryCode> { }
}

namespace Ats.Server { public partial class YgCountryCodeDALServer : DALServer<Ats.Model.YG.YgCountryCode>, Ats.DAL.Interface.YG.IYgCountryCodeDALServer { } }
