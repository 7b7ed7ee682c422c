/*
 * Wraps a risk-warning-settings data service and an enumeration-value source behind methods that
 * catch their exceptions instead of throwing. Each call builds a Condition where needed and
 * forwards it to the data service. The reply counts as successful only when
 * WebServicesHelper.CheckResult accepts its header. On failure, mutators return false, list
 * queries return an empty list, the count returns zero and the single lookup returns null. Both
 * dependencies are assigned through public setters and must be set before use; otherwise the calls
 * hit a null reference, which is caught and turned into those defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


using Ats.DAL.Interface.YG;
using Ats.Model;
using Ats.Model.YG;
using Brivalin.Common.Core;
using Brivalin.Common;
using Brivalin.Common.Data;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;
using Ats.Model.Common;

namespace Brivalin.YG.Plugin.DataManager.RiskLimit
{
    /// <summary>
    /// 风险预警设置业务逻辑数据交互模块
    /// </summary>
    public class RiskBLLService : BaseBLLService, IRiskBLLService
    {
        #region 私有成员

        /// <summary>
        /// Data service behind every risk-warning-settings method here.
        /// </summary>
        private IYgRiskWarnSetDALServer iygRiskWarnSetDALServer;   // 风险预警设置数据接口
        /// <summary>
        /// Used only by GetAdbchoicesvaluesByParam.
        /// </summary>
        private IAdbChoices iAdbChoices;

        #endregion

        #region 公共属性

        /// <summary>
        /// 风险预警设置数据接口
        /// </summary>
        public IYgRiskWarnSetDALServer IYgRiskWarnSetDALServer
        {
            get { return iygRiskWarnSetDALServer; }
            set { iygRiskWarnSetDALServer = value; }
        }

        /// <summary>
        /// 枚举操作
        /// </summary>
        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }

        #endregion

        #region 接口方法

        /// <summary>
        /// 插入风险预警设置
        /// </summary>
        public bool Insert_YgRiskWarnSet(YgRiskWarnSet po)
        {
            bool bResult = false;
            try
            {
                // The object is passed through unchanged; no field is checked before the insert.
                AtsMsg<YgRiskWarnSet> atsMsg = iygRiskWarnSetDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null data service, is logged and the method returns
                // false.
                LogHelper.Error(ex);
            }
            return bResult;
        }
        /// <summary>
        /// 删除风险预警设置
        /// </summary>
        public bool Delete_YgRiskWarnSet(YgRiskWarnSet po)
        {
            bool bResult = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgRiskWarnSet";
                // Only TradingStyle selects the rows to delete; all other fields of po are
                // ignored.
                condition.AndCondition("TradingStyle", po.TradingStyle);
                AtsMsg<YgRiskWarnSet> atsMsg = iygRiskWarnSetDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bResult;
        }

        /// <summary>
        /// 更新风险预警设置
        /// </summary>
        public bool Update_YgRiskWarnSet(YgRiskWarnSet po)
        {
            bool bResult = false;
            try
            {
                
                Condition condition = new Condition();
                condition.TableName = "YgRiskWarnSet";
                condition.AndCondition("TradingStyle", po.TradingStyle);
                // po supplies the new values, and its TradingStyle also selects which rows are
                // updated.
                AtsMsg<YgRiskWarnSet> atsMsg = iygRiskWarnSetDALServer.Update(po,condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bResult;
        }

        /// <summary>
        /// 查询风险预警设置
        /// </summary>
        public List<YgRiskWarnSet> SelectYgRiskWarnSet()
        {
            List<YgRiskWarnSet> poList = new List<YgRiskWarnSet>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgRiskWarnSet";
                // No filter beyond the table name, so the query covers the whole table.
                AtsMsg<List<YgRiskWarnSet>> atsMsg = iygRiskWarnSetDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one writes the error to the console rather than
                // LogHelper.
                System.Console.WriteLine(ex.Message);
            }
            // A successful reply may still carry a null body, so callers always receive a list.
            if (poList == null)
            {
                poList = new List<YgRiskWarnSet>();
            }
            return poList;

        }

        /// <summary>
        /// 获取风险预警设置总数
        /// </summary>
        public int SelectYgRiskWarnSetCount(Condition co)
        {
            int iCounts = 0;
            try
            {
                // The caller's condition is forwarded as-is, so it must already name the table and
                // any filters.
                AtsMsg<Dictionary<string, int>> atsMsg = iygRiskWarnSetDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    // The body must hold a "Counts" entry. If the key is missing,
                    // KeyNotFoundException is caught and 0 is returned.
                    iCounts = (Int32)atsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return iCounts;
        }

        /// <summary>
        /// 分页获取风险预警设置信息
        /// </summary>
        public List<YgRiskWarnSet> SelectYgRiskWarnSetPage(Condition co)
        {
            List<YgRiskWarnSet> pos = new List<YgRiskWarnSet>();
            try
            {
                // Page size, page index and filters all come from co; this method adds nothing.
                AtsMsg<List<YgRiskWarnSet>> atsMsg = iygRiskWarnSetDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    pos = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // A null body on success becomes an empty list, the same as a failed call.
            if (pos == null)
            {
                pos = new List<YgRiskWarnSet>();
            }
            return pos;
        }

        /// <summary>
        /// 根据交易风格查询风险预警设置信息
        /// </summary>
        public YgRiskWarnSet SelectYgRiskWarnSetByShortName(string shortName)
        {
            YgRiskWarnSet yg = null;
            List<YgRiskWarnSet> pos = new List<YgRiskWarnSet>();
            // A null or empty shortName skips the query entirely, and the method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "YgRiskWarnSet";
                    // The parameter is matched against TradingStyle, not against any other name
                    // column.
                    condition.AndCondition("TradingStyle", shortName);
                    AtsMsg<List<YgRiskWarnSet>> atsMsg = iygRiskWarnSetDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(atsMsg.Header))
                    {
                        pos = atsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // pos can be null when a successful reply has no body. When several rows match, only
            // the first one is returned.
            if (pos != null && pos.Count > 0)
            {
                yg = pos[0];
            }
            return yg;
        }

        /// <summary>
        /// 根据参数查值
        /// </summary>
        public List<Adbchoicesvalues> GetAdbchoicesvaluesByParam(string param)
        {
            List<Adbchoicesvalues> adbchoicesvalues = new List<Adbchoicesvalues>();
            try
            {
                // The parameter goes straight to the enumeration source; a null result or an
                // exception yields an empty list.
                adbchoicesvalues = iAdbChoices.GetAdbchoicesvalues(param);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (adbchoicesvalues == null)
            {
                adbchoicesvalues = new List<Adbchoicesvalues>();
            }
            return adbchoicesvalues;
        }

        #endregion

    }
}
