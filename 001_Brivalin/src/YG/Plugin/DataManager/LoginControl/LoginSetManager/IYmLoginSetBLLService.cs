using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;
using Ats.Model.YM;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.LoginControl.LoginSetManager
{
    /// <summary>
    /// YmLoginSetGUI 业务逻辑接口
    /// </summary>
    public interface IYmLoginSetBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 查询　YmMember 业务
        /// </summary>
        /// <returns></returns>
        List<YmMember> SelectYmMember();

        /// <summary>
        /// 查询　YmInstitution 业务
        /// </summary>
        /// <returns></returns>
        List<YmInstitution> SelectYmInstitution();

        /// <summary>
        /// 查询 YM_LoginSet 表
        /// </summary>
        /// <returns></returns>
        List<YmLoginSet> SelectYmLoginSet();

        /// <summary>
        /// 查询 YM_LoginSpeSet 表
        /// </summary>
        /// <returns></returns>
        List<YmLoginSpeSet> SelectYmLoginSpeSet();

        /// <summary>
        /// Despite the Batch name, takes one record.
        /// </summary>
        bool UpdateBatch_YmLoginSet(YmLoginSet po);

        /// <summary>
        /// Adds one special login setting.
        /// </summary>
        bool Insert_YmLoginSpeSet(YmLoginSpeSet po);

        /// <summary>
        /// List form of Insert_YmLoginSpeSet.
        /// </summary>
        bool Insert_YmLoginSpeSetList(List<YmLoginSpeSet> poList);

        /// <summary>
        /// Removes one special login setting.
        /// </summary>
        bool Delete_YmLoginSpeSet(YmLoginSpeSet po);

        /// <summary>
        /// Forces logout for a role type across the given parent codes. Unlike ForceLogout, this is
        /// not per session.
        /// </summary>
        bool ForceLogout2(string roleType, List<string> parents);

        /// <summary>
        /// Member lookup by account. May return several rows.
        /// </summary>
        List<YmAccount> queryMember(string account);


        /// <summary>
        /// Institution lookup by account.
        /// </summary>
        List<Ats.Model.Order.Institution> queryInstitution(string account);
    }
}
