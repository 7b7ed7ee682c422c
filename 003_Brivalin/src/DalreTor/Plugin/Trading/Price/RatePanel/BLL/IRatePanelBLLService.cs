using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.BLL
{
    /// <summary>
    /// Rate panel service: the panel's source rows and their conversion to forward rows.
    /// </summary>
    public interface IRatePanelBLLService
    {
        List<SourceBo> SimulateGetDataSourc();
        List<FwdRatePanelBo> SimulateConvertTo(List<SourceBo> ltSource, int convertCount);
    }
}
