/*
 * Declares account data operations on top of IBaseBLLService. Insert, delete and update each take
 * a YgAccount and return a boolean. Account reads are filtered by a location string, and can also
 * be narrowed by a group short name. Two more lookups return currency records and the choice
 * values for a given choice name.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Model.YG;
using Ats.Model;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Account
{
    public interface IYgAccountBLLService : IBaseBLLService
    {
        #region 数据库操作

        /// <summary>
        /// 向数据库中插入账号信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        bool insertAccountData(YgAccount account);

        /// <summary>
        /// 从数据库中删除账户信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        bool deleteAccountData(YgAccount account);

        /// <summary>
        /// 更新指定账户信息
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        bool updateAccountData(YgAccount account);

        /// <summary>
        /// 获取所有账户信息
        /// </summary>
        /// <returns></returns>
        List<YgAccount> getAllAccountData(string location);

        /// <summary>
        /// Takes the same location argument as getAllAccountData, plus a group short name.
        /// </summary>
        List<YgAccount> getAccountDataByGroupShortName(string shortName, string location);

        #endregion

        #region 图表区域

        List<Currency> selectByLocation();
        /// <summary>
        /// shortName names the choice list whose values are returned.
        /// </summary>
        List<ADBChoicesValues> selectChoicesValueByChoiceName(string shortName);
        #endregion
    }
}
