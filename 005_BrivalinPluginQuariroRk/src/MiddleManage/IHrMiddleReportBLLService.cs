/*
 * Declares the service contract for HrMiddleReport records: single-record insert, update and
 * delete, a full select, Condition-based count and page queries, and lookup by short name. It also
 * reads HrCloseMaxRatio and HrMiddleParameter lists and inserts parameters in a batch.
 */
using Ats.Model;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

using Brivalin.Plugin.Quariro.Rk.MiddleManage;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.MiddleManage
{
    public interface IHrMiddleReportBLLService : IBaseBLLService
    {

        bool Insert_HrMiddleReport(HrMiddleReport po); 

        bool Insert_batchHrMiddleParameter(List<HrMiddleParameter> list);

        bool Delete_HrMiddleReport(HrMiddleReport po);

        bool Update_HrMiddleReport(HrMiddleReport po);

        List<HrMiddleReport> SelectHrMiddleReport();

        int SelectHrMiddleReportCount(Condition co);

        List<HrMiddleReport> SelectHrMiddleReportPage(Condition co);


        HrMiddleReport SelectHrMiddleReportByShortName(string shortName);
        List<HrCloseMaxRatio> selectHrCloseMaxRatio();

        List<HrMiddleParameter> selectHrMiddleParameter();

       
    }
}
