using Ats.Model.Common;
using Ats.Model.YG;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.RiskLimit
{
    /// <summary>
    /// RiskGUI 业务逻辑接口
    /// </summary>
    public interface IRiskBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 YG_Risk_Warn_Set 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YgRiskWarnSet(YgRiskWarnSet po);
        /// <summary>
        /// 删除 YG_Risk_Warn_Set 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YgRiskWarnSet(YgRiskWarnSet po);
        /// <summary>
        /// 修改 YG_Risk_Warn_Set 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YgRiskWarnSet(YgRiskWarnSet po);
        /// <summary>
        /// 查询 YG_Risk_Warn_Set 业务
        /// </summary>
        /// <returns></returns>
        List<YgRiskWarnSet> SelectYgRiskWarnSet();
        /// <summary>
        /// 查询总数 YG_Risk_Warn_Set 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYgRiskWarnSetCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YG_Risk_Warn_Set 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgRiskWarnSet> SelectYgRiskWarnSetPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YG_Risk_Warn_Set 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YgRiskWarnSet SelectYgRiskWarnSetByShortName(string shortName);


        /// <summary>
        /// 查询字典表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        List<Adbchoicesvalues> GetAdbchoicesvaluesByParam(string param);


    }
}
