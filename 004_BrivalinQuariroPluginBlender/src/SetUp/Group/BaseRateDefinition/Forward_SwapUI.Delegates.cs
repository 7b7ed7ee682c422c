/*
 * Declares private delegate types nested in the partial Forward_SwapUI control, so only its own
 * members can use them; each fixes a method signature for lists of model rows, a flag, an index or
 * a string.
 */
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.Model;
using Ats.Model.Blender;
using Ats.Model.Common;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public partial class Forward_SwapUI : UserControl
    {
        /// <summary>
        /// A bound method must take the four FwdSwapExpand lists in this same order.
        /// </summary>
        private delegate void delegateGridControl(List<FwdSwapExpand> bSwapData, List<FwdSwapExpand> cSwapData, List<FwdSwapExpand> cFwd, List<FwdSwapExpand> forwardData);

        private delegate void delegateSpread(List<FwdSwapOfrPntdifSetTbl> fwdSwap);

        private delegate void delegateStaticData(List<StmCdParvalTbl> stmCdParvalTbl);

        /// <summary>
        /// Bundles three differently typed configuration lists into one call.
        /// </summary>
        private delegate void delegateRefresh(List<DataThrtCfgTbl> thrt, List<DataOvdCfgTbl> ovd, List<DataFrmtPrcCfgTbl> frmt);

        private delegate void delegateStatus(bool status);

        private delegate void setInitValue(int i);

        private delegate void SimpleStr(string pair);
    }
}
