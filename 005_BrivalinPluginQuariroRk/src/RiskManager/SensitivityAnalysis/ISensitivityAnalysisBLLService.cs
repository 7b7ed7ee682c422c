/*
 * Declares the service contract for Multipossensitivity records on top of IBaseBLLService:
 * single-record insert, update and delete, a full select, Condition-based count and page queries,
 * and lookup by short name.
 */
using Ats.Model;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

using Brivalin.Plugin.Quariro.Rk.RiskManager.SensitivityAnalysis;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.SensitivityAnalysis
{
    public interface ISensitivityAnalysisBLLService : IBaseBLLService
    {
       
        bool Insert_Multipossensitivity(Multipossensitivity po);

        bool Delete_Multipossensitivity(Multipossensitivity po);

        bool Update_Multipossensitivity(Multipossensitivity po);

        List<Multipossensitivity> SelectMultipossensitivity();

        int SelectMultipossensitivityCount(Condition co);

        List<Multipossensitivity> SelectMultipossensitivityPage(Condition co);


        Multipossensitivity SelectMultipossensitivityByShortName(string shortName);
    }
}
