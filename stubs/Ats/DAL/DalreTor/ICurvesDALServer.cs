// Stand-in for the Ats data-access interface ICurvesDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.DalreTor
{
    public partial interface ICurvesDALServer : IDALServer<Ats.Model.DalreTor.Curves> { }
}

namespace Ats.Server { public partial class CurvesDALServer : DALServer<Ats.Model.DalreTor.Curves>, Ats.DAL.Interface.DalreTor.ICurvesDALServer { } }
