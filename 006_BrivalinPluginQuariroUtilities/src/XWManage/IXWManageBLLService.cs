using System.Collections.Generic;
using Ats.Model.XW;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

namespace Brivalin.Plugin.Quariro.Utilities.XWManage
{
    /// <summary>
    /// Data access for customer relationship records, using the same insert, delete, update and
    /// paged select pattern.
    /// </summary>
    public interface IXWManageBLLService : IBaseBLLService
    {
        #region 数据库操作

        #region Insert HrCustomerRelationship       
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_HrCustomerRelationship(HrCustomerRelationship po);

        #endregion

        #region Delete HrCustomerRelationship

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_HrCustomerRelationship(HrCustomerRelationship po);

        #endregion

        #region Update HrCustomerRelationship

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_HrCustomerRelationship(HrCustomerRelationship po);

        #endregion

        #region Select HrCustomerRelationship

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        List<HrCustomerRelationship> SelectHrCustomerRelationship();

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectHrCustomerRelationshipCount(Condition co);

        /// <summary>
        /// 获取一页
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<HrCustomerRelationship> SelectHrCustomerRelationshipPage(Condition co);

        /// <summary>
        /// 根据指标简称查询单条信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        HrCustomerRelationship SelectHrCustomerRelationshipByShortName(string shortName);

        #endregion

        #endregion
    }
}
