using System.Collections.Generic;
using Ats.Model.DataManager.MarketData;
using Ats.Foundation.Condition;
using Brivalin.Common.Core;


namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelBERatesImport
{
    /// <summary>
    /// Data access for guide rates imported from spreadsheets, on top of the shared IBaseBLLService
    /// contract.
    /// </summary>
    public interface IHrGuideRateBLLService : IBaseBLLService
    {
        #region 数据库操作

        #region Insert

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_HrGuideRate(HrGuideRate po);
        /// <summary>
        /// Inserts a whole list in one call; the bool reports the outcome for the list as a whole,
        /// not for each row.
        /// </summary>
        bool Insert_Batch(List<HrGuideRate> list);

        #endregion

        #region Delete

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_HrGuideRate(HrGuideRate po);

        #endregion

        #region Update

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_HrGuideRate(HrGuideRate po);

        #endregion

        #region Select

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        List<HrGuideRate> SelectHrGuideRate(List<string> years,List<string> pairs);

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectHrGuideRateCount(Condition co);

        /// <summary>
        /// 获取一页
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<HrGuideRate> SelectHrGuideRatePage(Condition co);

        /// <summary>
        /// 根据指标简称查询单条信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        HrGuideRate SelectHrGuideRateByShortName(string shortName);

        /// <summary>
        /// 获取PIMS 交易币种
        /// </summary>
        /// <returns></returns>
        List<Ats.Model.Pair> SelectCurrency();

        #endregion

        #endregion
    }
}
