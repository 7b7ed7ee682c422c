using Ats.Model.DataManager.StaticData;
using Ats.Model.YG;
using Ats.Model.YM;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    /// <summary>
    /// YmClientGUI 业务逻辑接口
    /// </summary>
    public interface IYmClientBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 YM_Client 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YmClient(YmClient po);
        /// <summary>
        /// 删除 YM_Client 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YmClient(YmClient po);
        /// <summary>
        /// 修改 YM_Client 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YmClient(YmClient po);
        /// <summary>
        /// 查询 YM_Client 业务
        /// </summary>
        /// <returns></returns>
        List<YmClient> SelectYmClient();
        /// <summary>
        /// 查询总数 YM_Client 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYmClientCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YM_Client 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YmClient> SelectYmClientPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YM_Client 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YmClient SelectYmClientByShortName(string shortName);


        /// <summary>
        /// 查询 YgCountryCode 业务
        /// </summary>
        /// <returns></returns>
        List<YgCountryCode> SelectYgCountryCode();

        /// <summary>
        /// 查询 YgSymbolGroup 业务
        /// </summary>
        /// <returns></returns>
        List<YgSymbolGroup> SelectYgSymbolGroup();

        /// <summary>
        /// 查询 YgCurrency 业务
        /// </summary>
        /// <returns></returns>
        List<YgCurrency> SelectYgCurrency();

        /// <summary>
        /// 查询 YmBankinscode 业务
        /// </summary>
        /// <returns></returns>
        List<YmBankinscode> SelectYmBankinscode();
        /// <summary>
        /// Password change for a client; separate from Update_YmClient.
        /// </summary>
        bool Update_YmClientPwd(YmClient po);

        /// <summary>
        /// Partial client update, distinct from the full Update_YmClient.
        /// </summary>
        bool Update_YmClientInfo5(YmClient po);

        /// <summary>
        /// Updates an existing record. Use Insert_YgClientFxPara when the account has none yet.
        /// </summary>
        bool Update_YgClientFxPara(YgClientFxPara po);

         /// <summary>
         /// Creates the record. Callers can check SelectYgClientFxPara first to choose insert or
         /// update.
         /// </summary>
         bool Insert_YgClientFxPara(YgClientFxPara po);

        /// <summary>
        /// Returns a single record per account, not a list.
        /// </summary>
        YgClientFxPara SelectYgClientFxPara(string Account);

        /// <summary>
        /// Takes no argument and returns one record rather than a list.
        /// </summary>
        YgRiskWarnSet SelectYgRiskWarnSet();
        /// <summary>
        /// Symbol groups for one ATS group.
        /// </summary>
        List<YgAtsgroupSymbolgroup> SelectYgAtsGroupSymbolGroup(string atsgroup);

        /// <summary>
        /// Password change on the ATS user, kept separate from the client password update.
        /// </summary>
        bool Update_AtsUserPwd(Ats.Model.ATSUser user);


        /// <summary>
        /// Sends a message built from the same record type that is inserted or updated above.
        /// </summary>
        bool SendExCreditMessage(YgClientFxPara po);


    }
}
