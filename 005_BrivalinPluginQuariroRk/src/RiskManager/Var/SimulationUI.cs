using System.Collections;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    /// <summary>模拟：the simulated P&amp;L of each historical observation behind the chosen VaR report.</summary>
    public class SimulationUI : VarTabUI
    {
        public SimulationUI()
        {
            this.Name = "SimulationUI";
            AddColumn("ObsSequenceid", "序号");
            AddColumn("ObsDate", "观察日");
            AddColumn("Portfolio", "组合");
            AddColumn("Plportccy", "模拟损益");
        }

        protected override IList Rows()
        {
            return IVarBLLService.SelectVarposSource(ReportId);
        }
    }
}
