using System.Collections.Generic;
using Ats.Model.XW;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;

namespace Brivalin.Plugin.Quariro.Utilities.XWManage
{
    /// <summary>
    /// Data access for HrXwManage records, following the same insert, delete, update and paged
    /// select pattern.
    /// </summary>
    public interface IUserManageBLLService : IBaseBLLService
    {
        #region 数据库操作

        #region Insert HrXwManage       
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_HrXwManage(HrXwManage po);

        #endregion

        #region Delete HrXwManage

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_HrXwManage(HrXwManage po);

        #endregion

        #region Update HrXwManage

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_HrXwManage(HrXwManage po);

        #endregion

        #region Select HrXwManage

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        List<HrXwManage> SelectHrXwManage();

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectHrXwManageCount(Condition co);

        /// <summary>
        /// 获取一页
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<HrXwManage> SelectHrXwManagePage(Condition co);

        /// <summary>
        /// 根据指标简称查询单条信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        HrXwManage SelectHrXwManageByShortName(string shortName);

        #endregion

        #endregion
    }
}
