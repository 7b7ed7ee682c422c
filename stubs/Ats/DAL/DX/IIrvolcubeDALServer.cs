// Stand-in for the Ats data-access interface IIrvolcubeDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.DX
{
    public partial interface IIrvolcubeDALServer : IDALServer<Ats.Model.DX.Irvolcube> { }
}

namespace Ats.Server { public partial class IrvolcubeDALServer : DALServer<Ats.Model.DX.Irvolcube>, Ats.DAL.Interface.DX.IIrvolcubeDALServer { } }
