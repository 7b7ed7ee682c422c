using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;
using Ats.Model.YG;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor
{
    /// <summary>
    /// OnlineMonitorGUI 业务逻辑接口
    /// </summary>
    public interface IOnlineMonitorGUIBLLService : Brivalin.Common.Core.IBaseBLLService
    {
   
        /// <summary>
        /// 查询总数 Usersessioncontrol 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectUsersessioncontrolCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 Usersessioncontrol 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<Usersessioncontrol> SelectUsersessioncontrolPage(Ats.Foundation.Condition.Condition co);

        /// <summary>
        /// 强制退出
        /// </summary>
        /// <returns></returns>
        bool ForceLogout(string sessionId);

        /// <summary>
        /// Dictionary lookup by parameter name.
        /// </summary>
        List<Adbchoicesvalues> GetAdbchoicesvalues(string param);

        /// <summary>
        /// Looks up clients for a list of codes. The result may be shorter than the input.
        /// </summary>
        List<YmClient> SelectYmClientsByCodes(List<string> list);

        /// <summary>
        /// Member lookup by account.
        /// </summary>
        List<YmAccount> queryMember(string account);

        /// <summary>
        /// Institution lookup by account.
        /// </summary>
        List<Ats.Model.Order.Institution> queryInstitution(string account);
        /// <summary>
        /// Returns all ATS users, with no filter.
        /// </summary>
        List<Ats.Model.ATSUser> SelectAtsUser();
    }
}
