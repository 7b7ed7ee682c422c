using Ats.Model.MarginSvr;
using Ats.Model.YG;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.Platform.AcctFlowQuery
{
    // <summary>
    /// AcctFlowQueryGUI-BLL 业务逻辑接口
    /// </summary>
    public interface IAcctFlowQueryBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 Yg_Posting 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YgPosting(YgPosting po);
        /// <summary>
        /// 删除 Yg_Posting 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YgPosting(YgPosting po);
        /// <summary>
        /// 修改 Yg_Posting 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YgPosting(YgPosting po);
        /// <summary>
        /// 查询 Yg_Posting 业务
        /// </summary>
        /// <returns></returns>
        List<YgPosting> SelectYgPosting();
        /// <summary>
        /// 查询总数 Yg_Posting 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYgPostingCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 Yg_Posting 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgPosting> SelectYgPostingPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 Yg_Posting 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YgPosting SelectYgPostingByShortName(string shortName);

        /// <summary>
        /// Posting request that returns its own response type, separate from the boolean insert,
        /// update and delete.
        /// </summary>
        RespYgPosting reqYgPosting(YgPostingReqest tc);
    }
}
