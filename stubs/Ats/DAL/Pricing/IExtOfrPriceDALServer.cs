// Stand-in for the Ats data-access interface IExtOfrPriceDALServer
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.Pricing
{
    public partial interface IExtOfrPriceDALServer : IDALServer<Ats.Model.Pricing.ExtOfrPrice> { }
}

namespace Ats.Server { public partial class ExtOfrPriceDALServer : DALServer<Ats.Model.Pricing.ExtOfrPrice>, Ats.DAL.Interface.Pricing.IExtOfrPriceDALServer { } }
