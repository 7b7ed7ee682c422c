/*
 * Routes combo box text changes into the bar edit item's value-changed handler and declares two
 * parameterless void delegate types.
 */
using System;
using Brivalin.Plugin.Imp;
namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    public partial class ScenarioAnalysisGUI : IPluginDevImpl
    {
        private void ComboBoxEdit1_TextChanged(object sender, EventArgs e)
        {
            // Both sender and arguments are passed as null.
            barEditItem1_EditValueChanged(null, null);
        }
        private delegate void ActionPotion();
        private delegate void DelegateVoid();
    }
}
