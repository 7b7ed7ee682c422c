using Ats.Model.Common;
using Ats.Model.YG;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.ConvertedRateSetting
{
    /// <summary>
    /// ConvertedRateSettingGUI 业务逻辑接口
    /// </summary>
    public interface IConvertedRateSettingBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 YG_Convert_Rate 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YgConvertRate(YgConvertRate po);
        /// <summary>
        /// 删除 YG_Convert_Rate 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YgConvertRate(YgConvertRate po);
        /// <summary>
        /// 修改 YG_Convert_Rate 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YgConvertRate(YgConvertRate po);
        /// <summary>
        /// 查询 YG_Convert_Rate 业务
        /// </summary>
        /// <returns></returns>
        List<YgConvertRate> SelectYgConvertRate();
        /// <summary>
        /// 查询总数 YG_Convert_Rate 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYgConvertRateCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YG_Convert_Rate 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgConvertRate> SelectYgConvertRatePage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YG_Convert_Rate 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YgConvertRate SelectYgConvertRateByShortName(string shortName);

        /// <summary>
        /// 修改换汇率[批量]业务
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        bool UpdateYgConvertRateByConvertRate(List<YgConvertRate> list);

        

    }
}
