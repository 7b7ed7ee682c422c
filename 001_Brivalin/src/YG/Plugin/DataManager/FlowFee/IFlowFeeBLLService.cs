using Ats.Model.Common;
using Ats.Model.YG;
using Ats.Model.YM;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.FlowFee
{
    // <summary>
    /// IFlowFeeGUI-BLL 业务逻辑接口
    /// </summary>
    public interface IFlowFeeBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 Yg_Flow_Fee 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YgFlowFee(YgFlowFee po);
        /// <summary>
        /// 删除 Yg_Flow_Fee 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YgFlowFee(YgFlowFee po);
        /// <summary>
        /// 修改 Yg_Flow_Fee 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YgFlowFee(YgFlowFee po);
        /// <summary>
        /// 查询 Yg_Flow_Fee 业务
        /// </summary>
        /// <returns></returns>
        List<YgFlowFee> SelectYgFlowFee();
        /// <summary>
        /// 查询总数 Yg_Flow_Fee 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYgFlowFeeCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 Yg_Flow_Fee 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgFlowFee> SelectYgFlowFeePage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 Yg_Flow_Fee 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YgFlowFee SelectYgFlowFeeByShortName(string shortName);



        /// <summary>
        /// Bank names, read from the dictionary values by parameter.
        /// </summary>
        List<Adbchoicesvalues> getymbankname(string parm);

        
        /// <summary>
        /// Currency list used to fill the name choices.
        /// </summary>
        List<Ats.Model.YG.YgCurrency> SelectYgCurrencyName();

        /// <summary>
        /// The G variant of the client fee query; its pair is selectFlowFeeClientI below.
        /// </summary>
        List<YgFlowFee> selectFlowFeeClientG();
        List<YgFlowFee> selectFlowFeeClientI();
    }
}
