using Ats.Model.Common;
using Ats.Model.YG;
using Ats.Model.YM;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.DiscrepancyGold
{
    // <summary>
    /// DiscrepancyGoldGUI-BLL 业务逻辑接口
    /// </summary>
    public interface IDiscrepancyGoldBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 Ym_bk_cash_control 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YmBkCashControl(YmBkCashControl po);
        /// <summary>
        /// 删除 Ym_bk_cash_control 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YmBkCashControl(YmBkCashControl po);
        /// <summary>
        /// 修改 Ym_bk_cash_control 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YmBkCashControl(YmBkCashControl po);
        /// <summary>
        /// 查询 Ym_bk_cash_control 业务
        /// </summary>
        /// <returns></returns>
        List<YmBkCashControl> SelectYmBkCashControl();
        /// <summary>
        /// 查询总数 Ym_bk_cash_control 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYmBkCashControlCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 Ym_bk_cash_control 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YmBkCashControl> SelectYmBkCashControlPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 Ym_bk_cash_control 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YmBkCashControl SelectYmBkCashControlByShortName(string shortName);

        /// <summary>
        /// Dictionary lookup by parameter name.
        /// </summary>
        List<Ats.Model.Common.Adbchoicesvalues> GetAdbchoicesvaluesByParam(string param);
        /// <summary>
        /// Currency list used as reference data.
        /// </summary>
        List<YgCurrency> SelectYgCurrency();

        /// <summary>
        /// Overload of the parameterless SelectYmBkCashControl, filtered by name.
        /// </summary>
        List<YmBkCashControl> SelectYmBkCashControl(string name);

        /// <summary>
        /// Status rows for the same name used with SelectYmBkCashControl.
        /// </summary>
        List<YmBkCashStatus> SelectYmBkCashStatus(string name);

        /// <summary>
        /// Time rows for the same name.
        /// </summary>
        List<YmBkCashTime> SelectYmBkCashTime(string name);

        /// <summary>
        /// Approval rows for the same name.
        /// </summary>
        List<YgBkCashApprove> SelectYgBkCashApprove(string name);
        /// <summary>
        /// Takes the control, status, time and approval records together so they change as one
        /// operation.
        /// </summary>
        bool Update(YmBkCashControl ControlPo, YmBkCashStatus StatusPo, YmBkCashTime timePo, YgBkCashApprove ApprovePo);
       
    }
}
