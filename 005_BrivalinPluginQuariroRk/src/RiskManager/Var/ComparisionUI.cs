using System.Collections;
using Ats.Model.RiskManager;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    /// <summary>VaR 对比：the VaR and CVaR of this location's revaluation dates side by side, with the P&amp;L of each date.</summary>
    public class ComparisionUI : VarTabUI
    {
        public VarConfig VarConfig { get; set; }
        public Varposconfig Varposconfig { get; set; }

        public ComparisionUI()
        {
            this.Name = "ComparisionUI";
            AddColumn("RevalDate", "重估日期");
            AddColumn("Portfolio", "组合");
            AddColumn("VarSamplesize", "样本数");
            AddColumn("VarConfidencelevel", "置信度");
            AddColumn("Var", "VaR");
            AddColumn("Cvar", "CVaR");
            AddColumn("Plportccy", "损益");
        }

        protected override IList Rows()
        {
            return IVarBLLService.SelectVarpos(Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
        }
    }
}
