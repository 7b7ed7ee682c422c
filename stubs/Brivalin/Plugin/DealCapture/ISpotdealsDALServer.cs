// Stand-in for the spot deals' data access under the option deal capture's name
namespace Brivalin.Plugin.Quariro.DealCapture.FxOption.DAL
{
    /// <summary>The spot deals' data access as the option deal capture names it.</summary>
    public partial interface ISpotdealsDALServer : Ats.DAL.Interface.DealCapture.ISpotdealsDALServer { }
    public partial class SpotdealsDALServer : Ats.Server.SpotdealsDALServer, ISpotdealsDALServer { }
}
