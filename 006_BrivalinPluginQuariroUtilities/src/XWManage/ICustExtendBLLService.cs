using System.Collections.Generic;
using Ats.Model.XW;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

namespace Brivalin.Plugin.Quariro.Utilities.XWManage
{
    /// <summary>
    /// Data access for customer extension records, with all, paged and short-name lookups.
    /// </summary>
    public interface ICustExtendBLLService : IBaseBLLService
    {
        #region 数据库操作

        #region Insert HrCustomerExtend       
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_HrCustomerExtend(HrCustomerExtend po);

        #endregion

        #region Delete HrCustomerExtend

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_HrCustomerExtend(HrCustomerExtend po);

        #endregion

        #region Update HrCustomerExtend

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_HrCustomerExtend(HrCustomerExtend po);

        #endregion

        #region Select HrCustomerExtend

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        List<HrCustomerExtend> SelectHrCustomerExtend();

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectHrCustomerExtendCount(Condition co);

        /// <summary>
        /// 获取一页
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<HrCustomerExtend> SelectHrCustomerExtendPage(Condition co);

        /// <summary>
        /// 根据指标简称查询单条信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        HrCustomerExtend SelectHrCustomerExtendByShortName(string shortName);

        #endregion

        #endregion
    }
}
