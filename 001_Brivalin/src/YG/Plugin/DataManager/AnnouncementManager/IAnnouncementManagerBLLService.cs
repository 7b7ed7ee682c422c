using Ats.Model.Common;
using Ats.Model.Order;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    /// <summary>
    /// AnnouncementManagerGUI 业务逻辑接口
    /// </summary>
    public interface IAnnouncementManagerBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YmAnnouncement(Ats.Model.DataManager.StaticData.YmAnnouncement po);
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YmAnnouncement(Ats.Model.DataManager.StaticData.YmAnnouncement po);
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YmAnnouncement(Ats.Model.DataManager.StaticData.YmAnnouncement po);
        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        bool UpdateBatch_YmAnnouncement(List<Ats.Model.DataManager.StaticData.YmAnnouncement> list);

        /// <summary>
        /// 查询所有公告
        /// </summary>
        /// <param name="usercode"></param>
        /// <returns></returns>
        List<Ats.Model.DataManager.StaticData.YmAnnouncement> SelectYmAnnouncements(string usercode);

        /// <summary>
        /// Looks up accounts by the given account string. The result is a list, so callers must
        /// handle zero or several matches.
        /// </summary>
        List<YmAccount> queryMember(string account);


        /// <summary>
        /// Returns the institutions tied to an account. The list may be empty.
        /// </summary>
        List<Institution> queryInstitution(string account);


        /// <summary>
        /// 查询公告类型
        /// </summary>
        /// <returns></returns>
        List<YmAdbchoicesvalues> GetYmAdbchoicesvaluesByParam(string param);

        /// <summary>
        /// Takes the same filters as SelectYmAnnouncementsPage, minus paging. Pass identical filter
        /// values to both so the total matches the pages.
        /// </summary>
        int SelectYmAnnouncementsCount(string publishTime, string publishTime1, string publisher, string subject);
        /// <summary>
        /// Argument order differs from the count method: subject comes last, after pageSize and
        /// pageIndex. Check the order when calling with positional arguments.
        /// </summary>
        List<Ats.Model.DataManager.StaticData.YmAnnouncement> SelectYmAnnouncementsPage(string publishTime, string publishTime1, string publisher, int pageSize, int pageIndex,string subject);
        /// <summary>
        /// 获取交易所列表
        /// </summary>
        /// <returns></returns>
        List<Ats.Model.DataManager.StaticData.YmExchange> SelectYmExchange();
        /// <summary>
        /// 通过选择的机构信息选择发布者
        /// </summary>
        /// <param name="parentCode"></param>
        /// <returns></returns>
        List<string> SelectChild(string parentCode);

        /// <summary>
        /// Takes one id but returns a list, so callers must check for an empty result before
        /// reading the first item.
        /// </summary>
        List<Ats.Model.DataManager.StaticData.YmAnnouncement> SelectYmAnnouncementsid(decimal id);
        /// <summary>
        /// Returns every client for the account rather than a single record.
        /// </summary>
        List<Ats.Model.DataManager.StaticData.YmClient> SelectYmClientByAccountAll(string Account);

        /// <summary>
        /// 标记公告为已读
        /// </summary>
        /// <param name="ls"></param>
        /// <returns></returns>
        bool Insert_YmMarkAsRead(Ats.Model.DataManager.StaticData.YmMarkAsReadAnn ls);
    }
}
