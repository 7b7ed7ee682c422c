/*
 * Back-testing tab of the VaR screen. Its four columns are filled from the service's back-testing
 * view for the sample size and confidence level of the active configuration.
 */
using System.Collections;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    /// <summary>回测：the VaR of each revaluation date against the P&amp;L really made on the following business day.</summary>
    public class BackTestingUI : VarTabUI
    {
        public VarConfig VarConfig { get; set; }
        public Varposconfig Varposconfig { get; set; }

        public BackTestingUI()
        {
            this.Name = "BackTestingUI";
            AddColumn("RevalDate", "重估日期");
            AddColumn("Bdate", "回测日期");
            AddColumn("Var", "VaR");
            AddColumn("Plportccy", "实际损益");
        }

        protected override IList Rows()
        {
            // The VaR screen's configuration wins over the one set on this tab; with neither set,
            // the tab shows no rows.
            Varposconfig config = VarGUI != null && VarGUI.Varposconfig != null ? VarGUI.Varposconfig : Varposconfig;
            if (config == null) return new ArrayList();
            return IVarBLLService.SelectVarposBacktestingView(config.VarSamplesize, config.VarConfidencelevel);
        }
    }
}
