/*
 * Declares the service contract for Var position data. It covers Varposconfig storage and lookup,
 * and reads of Varposreport and Varpos. It also serves backtesting, overview, pair and type views
 * filtered by id, sample size and confidence level, revaluation details by date, and cash flow
 * statistics and details.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

using Brivalin.Plugin.Quariro.Rk.RiskManager.Var;
using Ats.Model;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    public interface IVarBLLService : IBaseBLLService
    {
        bool Insert_Varposconfig(Varposconfig po);
        Varposconfig SelectVarposconfig();
        List<Varposconfig> SelectAllVarposconfig();

        List<Varposreport> SelectVarposreport();

        List<Ats.Model.RiskManager.Varpos> SelectVarpos(string portfolio);

        List<VarposSource> SelectVarposSource(string id);

        /// <summary>
        /// Sample size and confidence level are passed as strings, as they are in the pair, type
        /// and sum queries below.
        /// </summary>
        List<VarposBacktestingView> SelectVarposBacktestingView(string VarSamplesize, string VarConfidencelevel);

       
        List<VarposOverviewView> SelectVarposOverviewView(string id);

        List<VarposPairandtypeofView> SelectVarposPairView(string Id, string VarSamplesize, string VarConfidencelevel);

        List<VarposPairandtypeofView> SelectVarpostypeofView(string Id, string VarSamplesize, string VarConfidencelevel);
        List<Revalfxdetails> SelectRevalfxdetails(string RevalDate);

    
        /// <summary>
        /// Each method ending in 2 repeats an earlier query with an added date string.
        /// </summary>
        List<VarposOverviewView> SelectVarposOverviewView2(string id, string date);

        List<VarposPairandtypeofView> SelectVarposPairView2(string Id, string VarSamplesize, string VarConfidencelevel, string date);

        List<VarposPairandtypeofView> SelectVarpostypeofView2(string Id, string VarSamplesize, string VarConfidencelevel, string RevalDate);
        List<VarposOverviewView> getVarSum(string Id, string VarSamplesize, string VarConfidencelevel);
        /// <summary>
        /// Both cash flow queries take the same cashFlowSumReq; one returns statistic rows and the
        /// other returns detail rows.
        /// </summary>
        List<CashflowStatisticPo> getcashFlowSum(cashFlowSumReq req);
        List<CashflowDetailPo> getcashFlowDetail(cashFlowSumReq req);
       
    }
}
