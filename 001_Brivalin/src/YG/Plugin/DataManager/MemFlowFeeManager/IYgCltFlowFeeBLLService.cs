using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YG;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.MemFlowFeeManager
{
    /// <summary>
    /// YgCltFlowFeeGUI 业务逻辑接口
    /// </summary>
    public interface IYgCltFlowFeeBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 YG_Clt_Flow_Fee 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YgCltFlowFee(YgCltFlowFee po);
        /// <summary>
        /// 删除 YG_Clt_Flow_Fee 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YgCltFlowFee(YgCltFlowFee po);
        /// <summary>
        /// 修改 YG_Clt_Flow_Fee 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YgCltFlowFee(YgCltFlowFee po);
        /// <summary>
        /// 查询 YG_Clt_Flow_Fee 业务
        /// </summary>
        /// <returns></returns>
        List<YgCltFlowFee> SelectYgCltFlowFee();
        /// <summary>
        /// 查询总数 YG_Clt_Flow_Fee 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYgCltFlowFeeCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YG_Clt_Flow_Fee 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgCltFlowFee> SelectYgCltFlowFeePage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YG_Clt_Flow_Fee 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YgCltFlowFee SelectYgCltFlowFeeByShortName(string shortName);

        /// <summary>
        /// Dictionary lookup by parameter name.
        /// </summary>
        List<Adbchoicesvalues> GetAdbchoicesvaluesByParam(string param);
        /// <summary>
        /// Currency list used as reference data.
        /// </summary>
        List<YgCurrency> SelectYgCurrency();
        /// <summary>
        /// Query by example: the record's fields act as the filter.
        /// </summary>
        List<YgCltFlowFee> SelectYgCltFlowFeeByPo(YgCltFlowFee po);

        /// <summary>
        /// Full client list, with no filter.
        /// </summary>
        List<YmClient> SelectYmClient();
    }
}
