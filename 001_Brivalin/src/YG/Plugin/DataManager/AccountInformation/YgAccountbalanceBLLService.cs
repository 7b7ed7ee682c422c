/*
 * Wraps an injected DAL server for account balance records. Most methods build a Condition on
 * table "YgAccountbalance", while the count and page methods take one from the caller. Each method
 * calls the DAL and uses the reply body only when WebServicesHelper.CheckResult accepts the
 * header. Every exception is caught and logged or written to the console. Callers therefore get
 * false, 0, an empty list, null or a blank record instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Ats.DAL.Interface.YG;
using Ats.Model.YG;
using Ats.Foundation.Condition;
using System.Windows.Forms;
using Ats.Foundation.Message;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Foundation;

namespace Brivalin.YG.Plugin.DataManager.AccountInformation
{
    /// <summary> 
    /// 2020年2月10日15:37:51
    /// </summary>
    public class YgAccountbalanceBLLService : BaseBLLService, IYgAccountbalanceBLLService
    {
        private IYgAccountbalanceDALServer iygAccountbalanceDALServer;
        /// <summary>
        /// This is where the DAL server is assigned. If it is left unset, each call fails inside
        /// its try block and returns that method's fallback value.
        /// </summary>
        public IYgAccountbalanceDALServer IYgAccountbalanceDALServer
        {
            get { return iygAccountbalanceDALServer; }
            set { iygAccountbalanceDALServer = value; }
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YgAccountbalance(YgAccountbalance po)
        {
            // The result stays false on any exception or when the header check rejects the reply.
            bool rs = false;
            try
            {
                AtsMsg<YgAccountbalance> atsmsg = iygAccountbalanceDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    rs = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return rs;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YgAccountbalance(YgAccountbalance po)
        {
            bool rs = false;
            try
            {
                Condition con = new Condition();
                con.TableName = "YgAccountbalance";
                // The delete is keyed only by po.Account, and the other fields of po play no part.
                // A null po throws here, is caught, and yields false.
                con.AndCondition("Account", po.Account, ConditionOperator.Equal);
                AtsMsg<YgAccountbalance> atsmsg = iygAccountbalanceDALServer.Delete(con);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    rs = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return rs;
        }
        /// <summary>
        /// 账户余额
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YgAccountbalance(YgAccountbalance po)
        {
            bool rs = false;
            try
            {
                Condition con = new Condition();
                con.TableName = "YgAccountbalance";
                con.AndCondition("Account", po.Account, ConditionOperator.Equal);
                // The values in po are written to the rows whose Account equals po.Account.
                AtsMsg<YgAccountbalance> atsmsg = iygAccountbalanceDALServer.Update(po, con);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    rs = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return rs;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public List<YgAccountbalance> SelectYgAccountbalance()
        {
            List<YgAccountbalance> listpo = new List<YgAccountbalance>();
            try
            {
                Condition con = new Condition();
                con.TableName = "YgAccountbalance";
                // No filter beyond the table name is set, so this asks for every record.
                AtsMsg<List<YgAccountbalance>> atsmsg = iygAccountbalanceDALServer.Select(con);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    listpo = atsmsg.Body;
                }
            }
            catch (Exception ex)
            {
                // This error goes to the console rather than to LogHelper.
                Console.WriteLine(ex.Message);
            }
            // The body can be null even after an accepted header. It is swapped for an empty list,
            // so this method never returns null.
            if (listpo == null)
            {
                listpo = new List<YgAccountbalance>();
            }
            return listpo;
        }

        /// <summary>
        /// 查询数量
        /// </summary>
        /// <returns></returns>
        public int SelectYgAccountbalanceCount(Condition co)
        {
            int count = 0;
            try
            {
                // The count is read from the "Counts" key of the reply. If the key is missing, the
                // lookup throws, the exception is caught, and 0 is returned.
                AtsMsg<Dictionary<string, int>> atsmsg = iygAccountbalanceDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    count = atsmsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return count;
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YgAccountbalance> SelectYgAccountbalancePage(Condition co)
        {
            List<YgAccountbalance> lis = new List<YgAccountbalance>();
            try
            {
                // The caller's condition must carry the table name and paging settings, because
                // none are added here.
                AtsMsg<List<YgAccountbalance>> atsmsg = iygAccountbalanceDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    lis = atsmsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (lis == null)
            {
                lis = new List<YgAccountbalance>();
            }
            return lis;
        }

        /// <summary>
        /// 根据 简称来查询
        /// </summary>
        /// <param name="shortName">简称</param>
        /// <returns></returns>
        public YgAccountbalance SelectYgAccountbalanceByShortName(string shortName)
        {
            YgAccountbalance ygrdccdrShortName = null;
            List<YgAccountbalance> lis = new List<YgAccountbalance>();
            // A null or empty shortName skips the query, so the method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "YgAccountbalance";
                    // The shortName value is matched against the Account column.
                    co.AndCondition("Account", shortName, ConditionOperator.Equal);
                    AtsMsg<List<YgAccountbalance>> atsmsg = iygAccountbalanceDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                    {
                        lis = atsmsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Only the first match is returned, and any further matches are ignored. No match
            // gives null.
            if (lis != null && lis.Count != 0)
            {
                ygrdccdrShortName = lis[0];
            }
            return ygrdccdrShortName;
        }
        public YgAccountbalance SelectYgAccountbalance(string account)
        {
            // Unlike the lookup by short name, this returns a new empty record rather than null
            // when nothing is found or the call fails.
            YgAccountbalance po = new YgAccountbalance();
            List<YgAccountbalance> listpo = new List<YgAccountbalance>();
            try
            {
                Condition con = new Condition();
                con.TableName = "YgAccountbalance";

                if (string.IsNullOrEmpty(account))
                {
                    // An empty account still runs the query, with a condition whose column and
                    // value are both empty strings.
                    con.AndCondition(new ConditionInfo("", "", ConditionOperator.Equal));
                }
                else
                {
                    // The column is named "ACCOUNT" here, while the other methods use "Account".
                    con.AndCondition(new ConditionInfo("ACCOUNT", account, ConditionOperator.Equal));
                }

                AtsMsg<List<YgAccountbalance>> atsmsg = iygAccountbalanceDALServer.Select(con);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    listpo = atsmsg.Body;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // When several rows match, the first one returned by the DAL wins.
            if (listpo != null && listpo.Count > 0)
            {
                po = listpo[0];
            }
            return po;
        }
    }
}
