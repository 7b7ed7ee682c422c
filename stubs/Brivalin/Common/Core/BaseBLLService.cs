// Stand-in for the platform's business-service base types; services get their data servers by property injection (SpringHelper)
namespace Brivalin.Common.Core
{
    public partial interface IBaseBLLService { }

    public abstract partial class BaseBLLService : IBaseBLLService { }
}

namespace Brivalin.Common.Core
{
    /// <summary>Cached reference data a plug-in loads when it starts and drops when it stops.</summary>
    public partial interface IBaseData
    {
        void Load();
        void UnLoad();
    }

    /// <summary>A plug-in's start-up object: the host calls Load when it loads the plug-in and UnLoad when it closes (see SpringHelper.GetObjectsOfType).</summary>
    public partial interface IReflectionPlugin
    {
        void Load();
        void UnLoad();
    }
}
