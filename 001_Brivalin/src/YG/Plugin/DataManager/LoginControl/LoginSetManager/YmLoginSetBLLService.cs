/*
 * Reads and writes login settings through injected DAL servers: global settings keyed by account
 * role, and special settings keyed by account. It also lists institutions flagged as current,
 * forces a logout through the validation DAL server, and looks up members and institutions in the
 * account table. Each operation builds a Condition with a table name and optional filters and
 * ordering, passes it to the matching DAL server, and then checks the reply header. The two
 * settings selects have no try block, so their exceptions reach the caller. The other calls catch
 * and log exceptions, then return false or an empty list.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.Order;
using Ats.DAL.Interface.Validation;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils.Condition;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Order;
using Ats.Model.YM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.LoginSetManager
{
    /// <summary>
    /// The DAL servers are set through the properties below. Only the first two select methods let
    /// a missing server surface as an exception.
    /// </summary>
    public class YmLoginSetBLLService : BaseBLLService, IYmLoginSetBLLService
    {
        #region 属性
        private IYmLoginSetDALServer iymLoginSetDALServer;

        public IYmLoginSetDALServer IYmLoginSetDALServer
        {
            get { return iymLoginSetDALServer; }
            set { iymLoginSetDALServer = value; }
        }
        private IYmLoginSpeSetDALServer iymLoginSpeSetDALServer;

        public IYmLoginSpeSetDALServer IYmLoginSpeSetDALServer
        {
            get { return iymLoginSpeSetDALServer; }
            set { iymLoginSpeSetDALServer = value; }
        }
        private IYmInstitutionDALServer iYmInstitutionDALServer;

        public IYmInstitutionDALServer IYmInstitutionDALServer
        {
            get { return iYmInstitutionDALServer; }
            set { iYmInstitutionDALServer = value; }
        }

        private IValidationDALServer iValidationDALServer;

        public IValidationDALServer IValidationDALServer
        {
            get { return iValidationDALServer; }
            set { iValidationDALServer = value; }
        }

        private IYmAccountDALServer iYmAccountDALServer;

        public IYmAccountDALServer IYmAccountDALServer
        {
            get { return iYmAccountDALServer; }
            set { iYmAccountDALServer = value; }
        }

        #endregion
        #region 方法

        /// <summary>
        /// 查询特殊登录设置集合
        /// </summary>
        /// <returns></returns>
        public List<YmLoginSpeSet> SelectYmLoginSpeSet()
        {
            // Starts with an empty list, so a failed header check returns an empty list rather
            // than null.
            List<YmLoginSpeSet> result = new List<YmLoginSpeSet>();
            // There is no try/catch here: exceptions from building the condition or from the DAL
            // reach the caller unlogged.
            Condition condition = new Condition();
            condition.TableName = "YmLoginSpeSet";
            OrderInfo orderInfo = new OrderInfo();
            orderInfo.FieldName = "ACCOUNT";
            orderInfo.OrderType = OrderType.Asc;
            // Special settings come back in ascending ACCOUNT order.
            condition.OrderInfos.Add(orderInfo);
            AtsMsg<List<YmLoginSpeSet>> atsMsg = iymLoginSpeSetDALServer.Select(condition);
            if (WebServicesHelper.CheckResult(atsMsg.Header, true))
            {
                result = atsMsg.Body;
            }

            return result;
        }

        /// <summary>
        /// 查询全局登录设置集合
        /// </summary>
        /// <returns></returns>
        public List<YmLoginSet> SelectYmLoginSet()
        {
            List<YmLoginSet> result = new List<YmLoginSet>();
            Condition condition = new Condition();
            condition.TableName = "YmLoginSet";
            // No filter is added, so every global setting row is returned.
            AtsMsg<List<YmLoginSet>> atsMsg = iymLoginSetDALServer.Select(condition);
            if (WebServicesHelper.CheckResult(atsMsg.Header, true))
            {
                result = atsMsg.Body;
            }

            return result;
        }

        /// <summary>
        /// 批量修改全局登录设置集合
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool UpdateBatch_YmLoginSet(YmLoginSet po)
        {
            bool isSuccess = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmLoginSet";
                // The update is limited to rows whose AccountRole equals po.AccountRole. A null po
                // throws here, and the catch turns that into false.
                condition.AndCondition("AccountRole", po.AccountRole, ConditionOperator.Equel);
                List<YmLoginSet> ymLoginSets = new List<YmLoginSet>();
                ymLoginSets.Add(po);
                // The single setting is wrapped in a list because the DAL exposes only a batch
                // update.
                AtsMsg<List<YmLoginSet>> atsMsg = iymLoginSetDALServer.UpdateBatch(ymLoginSets, condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSuccess;
        }

        /// <summary>
        /// 新增登录设置
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YmLoginSpeSet(YmLoginSpeSet po)
        {
            bool isSuccess = false;
            try
            {
                // Success means only that the reply header passed the check. The inserted record
                // in the reply body is not read.
                AtsMsg<YmLoginSpeSet> atsMsg = iymLoginSpeSetDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSuccess;
        }

        /// <summary>
        /// 批量新增登录设置
        /// </summary>
        /// <param name="poList"></param>
        /// <returns></returns>
        public bool Insert_YmLoginSpeSetList(List<YmLoginSpeSet> poList)
        {
            bool isSuccess = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmLoginSpeSet";
                // The whole list goes to UpdateList with a table-only condition, so which rows are
                // matched or replaced is decided by the DAL.
                AtsMsg<List<YmLoginSpeSet>> atsMsg = iymLoginSpeSetDALServer.UpdateList(poList, condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSuccess;
        }

        /// <summary>
        /// 删除特殊设置
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YmLoginSpeSet(YmLoginSpeSet po)
        {
            bool isSuccess = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmLoginSpeSet";
                // Rows are matched only by Account; every other field of po is ignored.
                condition.AndCondition("Account", po.Account, ConditionOperator.Equel);
                AtsMsg<YmLoginSpeSet> atsMsg = iymLoginSpeSetDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isSuccess;
        }


        #region

        /// <summary>
        /// 查询所有在线中的会员
        /// </summary>
        /// <returns></returns>       
        public List<YmMember> SelectYmMember()
        {
            List<YmMember> list = new List<YmMember>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmMember";                
                condition.AndCondition("AuditCurrent", "Y", ConditionOperator.Equel);                
                OrderInfo orderInfo = new OrderInfo();
                orderInfo.FieldName = "ACCOUNT";
                orderInfo.OrderType = OrderType.Asc;
                condition.OrderInfos.Add(orderInfo);      
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmMember>();
            }
            return list;
        }

        /// <summary>
        /// 查询所有在线中的机构
        /// </summary>
        /// <returns></returns>      
        public List<YmInstitution> SelectYmInstitution()
        {
            List<YmInstitution> list = new List<YmInstitution>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmInstitution";
                // Only institutions whose AuditCurrent is "Y" are returned, in ascending ACCOUNT
                // order.
                condition.AndCondition("AuditCurrent", "Y", ConditionOperator.Equel);
                OrderInfo orderInfo = new OrderInfo();
                orderInfo.FieldName = "ACCOUNT";
                orderInfo.OrderType = OrderType.Asc;
                condition.OrderInfos.Add(orderInfo);
                AtsMsg<List<YmInstitution>> atsMsg = iYmInstitutionDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    list = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // A failed call or a null body gives an empty list.
            if (list == null)
            {
                list = new List<YmInstitution>();
            }
            return list;
        }

        /// <summary>
        /// 踢出会员、沪苏通或指定的机构。
        /// </summary>
        /// <param name="roleType">账户角色类型(0:会员;1:沪苏通;2:大宗交易会员;3:机构;)</param>
        /// <param name="parents">被踢出的会员/指定机构代码列表。可以为null。</param>
        /// <returns>返回结果</returns>
        public bool ForceLogout2(string roleType, List<string> parents)
        {
            // result stays false unless the reply carries the expected code.
            bool result = false;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            try
            {
                AtsMsg<Dictionary<string, object>> atsMsg = iValidationDALServer.ForceLogout2(roleType, parents);
                // Unlike the other calls, this check passes false as its second argument. On
                // failure dic stays the empty dictionary created above, which leads to false.
                if (WebServicesHelper.CheckResult(atsMsg.Header, false))
                {
                    dic = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            // Success is read from the body's "code" entry: only the exact string "0001" returns
            // true. A missing key, a null value (turned into "") or any other code returns false.
            if (dic != null && dic.ContainsKey("code"))
            {
                //返回
                string code = dic["code"]?.ToString() ?? "";
                if (code == "0001")
                {
                    result = true;
                }
            }
            return result;
        }
        #endregion


        /// <summary>
        /// 会员查询
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public List<YmAccount> queryMember(string account)
        {
            List<YmAccount> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAccount";
                // A null or empty account adds no filter, so every member the DAL selects from
                // YmAccount is returned.
                if (!string.IsNullOrEmpty(account))//账户过滤
                    condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.Equel));

                AtsMsg<List<YmAccount>> atsMsg = iYmAccountDALServer.SelectMember(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    list = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YmAccount>();
            }
            return list;
        }

        /// <summary>
        /// 机构查询
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public List<Institution> queryInstitution(string account)
        {
            List<Institution> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmAccount";
                // A null or empty account adds no parentCode filter, so institutions under every
                // parent are returned.
                if (!string.IsNullOrEmpty(account))//账户过滤
                    condition.AndCondition(new ConditionInfo("parentCode", account, ConditionOperator.Equel));

                AtsMsg<List<Institution>> atsMsg = iYmAccountDALServer.SelectInstitution(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    list = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Callers never get null: a failed header, a null body or a caught exception all end
            // as an empty list.
            if (list == null)
            {
                list = new List<Institution>();
            }
            return list;
        }
        #endregion

    }
}
