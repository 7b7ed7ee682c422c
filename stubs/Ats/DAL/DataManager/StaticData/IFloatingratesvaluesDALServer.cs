// Stand-in for the Ats data-access interface IFloatingratesvaluesDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IFloatingratesvaluesDALServer : IDALServer<Ats.Model.DataManager.StaticData.Floatingratesvalues> { }
}

namespace Ats.Server { public partial class FloatingratesvaluesDALServer : DALServer<Ats.Model.DataManager.StaticData.Floatingratesvalues>, Ats.DAL.Interface.DataManager.StaticData.IFloatingratesvaluesDALServer { } }
