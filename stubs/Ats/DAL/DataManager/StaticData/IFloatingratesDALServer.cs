// Stand-in for the Ats data-access interface IFloatingratesDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IFloatingratesDALServer : IDALServer<Ats.Model.DataManager.StaticData.Floatingrates> { }
}

namespace Ats.Server { public partial class FloatingratesDALServer : DALServer<Ats.Model.DataManager.StaticData.Floatingrates>, Ats.DAL.Interface.DataManager.StaticData.IFloatingratesDALServer { } }
