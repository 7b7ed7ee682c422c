/*
 * Declares the service contract for scenario analysis. Multiposscenariogroup and Multiposscenario
 * records each get insert, update, delete, full select and short-name lookup.
 * MultiposscenarioDetails rows get insert, batch update, select and delete. DxVolsurface,
 * DxYieldcurveProperty, DxSwapcurve and Pair lists can only be selected here.
 */
using Ats.Model;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

using Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis;
using Ats.Model.DX;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    public interface IScenarioAnalysisBLLService : IBaseBLLService
    {

        bool Insert_Multiposscenariogroup(Multiposscenariogroup po);

        bool Delete_Multiposscenariogroup(Multiposscenariogroup po);

        bool Update_Multiposscenariogroup(Multiposscenariogroup po);

        List<Multiposscenariogroup> SelectMultiposscenariogroup();

        /// <summary>
        /// Only the group level has Condition-based count and page queries; scenarios are selected
        /// either whole or by short name.
        /// </summary>
        int SelectMultiposscenariogroupCount(Condition co);

        List<Multiposscenariogroup> SelectMultiposscenariogroupPage(Condition co);        

        Multiposscenariogroup SelectMultiposscenariogroupByShortName(string shortName);



        List<Multiposscenario> SelectMultiposscenario();


        Multiposscenario SelectMultiposscenarioByShortName(string shortName);


        bool Insert_Multiposscenario(Multiposscenario po);

        bool Delete_Multiposscenario(Multiposscenario po);

        bool Update_Multiposscenario(Multiposscenario po);

        List<DxVolsurface> SelectDxVolsurface();
        List<DxYieldcurveProperty> SelectDxYieldcurveProperty();
        List<DxSwapcurve> SelectDxSwapcurve();

        List<Pair> SelectPairs();

        bool Insert_MultiposscenarioDetails(MultiposscenarioDetails po);


        bool updateBatch_MultiposscenarioDetails(List<MultiposscenarioDetails> list);        


        /// <summary>
        /// Details are selected by a scenario short name, and deleted by Shortname, Market and
        /// MarketSub together with the flag b.
        /// </summary>
        List<MultiposscenarioDetails> SelectMultiposscenarioDetails(string shortName);

        bool Delete_MultiposscenarioDetails(string Shortname, string Market, string MarketSub, bool b);
    }
}
