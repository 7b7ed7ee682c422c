using System.Collections.Generic;
using Ats.DAL.Interface.YG;
using Ats.Model.YG;
using System.Windows.Forms;
using Brivalin.Common.Core;

namespace Brivalin.YG.Plugin.DataManager.AccountInformation
{
    /// <summary>
    /// 2020年2月10日15:38:23
    /// </summary>
    public interface IYgAccountbalanceBLLService : IBaseBLLService
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YgAccountbalance(YgAccountbalance po);
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YgAccountbalance(YgAccountbalance po);
        /// <summary>
        /// Overwrites all rows sharing the record's account; returns false on any failure.
        /// </summary>
        bool Update_YgAccountbalance(YgAccountbalance po);
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        List<YgAccountbalance> SelectYgAccountbalance();

        /// <summary>
        /// 查询数量
        /// </summary>
        /// <returns></returns>
        int SelectYgAccountbalanceCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgAccountbalance> SelectYgAccountbalancePage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 简称查询
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YgAccountbalance SelectYgAccountbalanceByShortName(string shortName);
        /// <summary>
        /// 按账户查询
        /// </summary>
        /// <returns></returns>
        YgAccountbalance SelectYgAccountbalance(string account);
    }
}
