// Stand-in for the platform's system status (Brivalin.Common.YG.SystemStatus.ISystemStatus): the trade date and state of the YmSystemStatus table
using System.Linq;
using Ats.DAL.Interface.Settlement;
using Ats.Model.Settlement;
using Brivalin.Common.Data;

namespace Brivalin.Common.YG.SystemStatus
{
    public partial interface ISystemStatus
    {
        /// <summary>The system status row (trade date ...), or null when the table is empty.</summary>
        YmSystemStatus Get();
    }

    public partial class SystemStatusImpl : ISystemStatus
    {
        public IYmSystemStatusDALServer IYmSystemStatusDALServer { get; set; }

        public YmSystemStatus Get() { return StoreRows.Select(IYmSystemStatusDALServer, "YmSystemStatus").LastOrDefault(); }
    }
}
