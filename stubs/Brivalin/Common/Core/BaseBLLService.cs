// Stand-in for the platform's business-service base types; services get their data servers by property injection (SpringHelper)
namespace Brivalin.Common.Core
{
    public partial interface IBaseBLLService { }

    public abstract partial class BaseBLLService : IBaseBLLService { }
}
