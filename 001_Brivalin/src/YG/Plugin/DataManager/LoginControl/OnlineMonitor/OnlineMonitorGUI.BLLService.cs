/*
 * Wraps the back-end data-access servers for an online-session monitor, turning each of their
 * message replies into a plain value. Each data-access server is a property set from outside
 * before use. Most methods follow one pattern: build or pass a Condition, call a server, accept
 * the Body only when WebServicesHelper.CheckResult approves the Header, catch and log any
 * exception, and return a non-null default. GetAdbchoicesvalues is the exception, since it
 * forwards directly with no guard. SelectAtsUser instead reaches a web service through the static
 * Select rather than an injected server.
 */
using Brivalin.Common;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Brivalin.Common.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.Validation;
using Brivalin.Common.Data;
using Ats.Model.Common;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Model.DataManager.StaticData;
using Ats.DAL.Interface.Order;
using Ats.Model.Order;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor
{
    public class OnlineMonitorGUIBLLService : BaseBLLService, IOnlineMonitorGUIBLLService
    {
        #region property
        
        /// <summary>
        /// These fields start null and are assigned only through the matching properties. In every
        /// method except GetAdbchoicesvalues, an unset server throws inside the try block, so the
        /// caller silently receives the empty default.
        /// </summary>
        private IUsersessioncontrolDALServer iusersessioncontrolDALServer;
        private IValidationDALServer iValidationDALServer;
        private IAdbChoices iAdbChoices;
        private IYmClientDALServer iymClientDALServer;
        private IYmAccountDALServer iYmAccountDALServer;

        public IUsersessioncontrolDALServer IUsersessioncontrolDALServer
        {
            get { return iusersessioncontrolDALServer; }
            set { iusersessioncontrolDALServer = value; }
        }
        public IValidationDALServer IValidationDALServer
        {
            get { return iValidationDALServer; }
            set { iValidationDALServer = value; }
        }
        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }
        public IYmClientDALServer IYmClientDALServer
        {
            get { return iymClientDALServer; }
            set { iymClientDALServer = value; }
        }
        public IYmAccountDALServer IYmAccountDALServer
        {
            get { return iYmAccountDALServer; }
            set { iYmAccountDALServer = value; }
        }
        #endregion

        /// <summary>
        /// Returns 0 in three cases: the header check fails, the call throws, or the body lacks the
        /// "Counts" key, because the KeyNotFoundException is caught below. The same Condition
        /// should normally be reused with SelectUsersessioncontrolPage so the total matches the
        /// pages.
        /// </summary>
        public int SelectUsersessioncontrolCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> retDic = iusersessioncontrolDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(retDic.Header, true))
                {
                    counts = retDic.Body["Counts"];
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }
        /// <summary>
        /// A null Body that passes the header check is also replaced with an empty list, so callers
        /// can enumerate the result without checking for null.
        /// </summary>
        public List<Usersessioncontrol> SelectUsersessioncontrolPage(Condition co)
        {
            List<Usersessioncontrol> listco = new List<Usersessioncontrol>();
            try
            {
                AtsMsg<List<Usersessioncontrol>> retListco = iusersessioncontrolDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(retListco.Header, true))
                {
                    listco = retListco.Body;
                }

            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if(listco==null)
                listco = new List<Usersessioncontrol>();
            return listco;
        }

        /// <summary>
        /// Matches YmClient rows whose Account is among the given codes, using one In condition
        /// built from the whole list. On failure the exception message goes to the console rather
        /// than through LogHelper.
        /// </summary>
        public List<YmClient> SelectYmClientsByCodes(List<string> list)
        {
            List<YmClient> ymClients = new List<YmClient>();
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmClient";
                condition.AndCondition("Account", list, Ats.Foundation.Condition.ConditionOperator.In);
                AtsMsg<List<YmClient>> retYmClients = iymClientDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(retYmClients.Header, true))
                {
                    ymClients = retYmClients.Body;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ymClients == null)
                ymClients = new List<YmClient>();
            return ymClients;
        }

        /// <summary>
        /// Passes false to CheckResult, unlike the list queries, which pass true. The result is
        /// true only when the returned body holds a "code" entry whose string form is exactly
        /// "0001". A missing body, a missing key or a null value (turned into "") all yield false.
        /// </summary>
        public bool ForceLogout(string sessionId)
        {
            bool flag = false;
            Dictionary<string,object> obj = new Dictionary<string,object>();
            try
            {
                AtsMsg<Dictionary<string, object>> retobj = iValidationDALServer.ForceLogout(sessionId);
                if (WebServicesHelper.CheckResult(retobj.Header,false))
                {
                    obj = retobj.Body;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (obj!=null && obj.ContainsKey("code"))
            {
                var code = obj["code"]?.ToString() ?? "";
                if (code=="0001")
                {
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        /// Not wrapped in try/catch, so any exception from the server, including an unset
        /// iAdbChoices, reaches the caller.
        /// </summary>
        public List<Adbchoicesvalues> GetAdbchoicesvalues(string param)
        {
            return iAdbChoices.GetAdbchoicesvalues(param);
        }
        /// <summary>
        /// A null or empty account adds no filter, so SelectMember runs with only the table name
        /// set. For example, an account of "A1" narrows the query to Account = "A1".
        /// </summary>
        public List<YmAccount> queryMember(string account)
        {
            List<YmAccount> res = null;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmAccount";
                if (!string.IsNullOrEmpty(account))
                    condition.AndCondition(new ConditionInfo("Account", account, Ats.Foundation.Condition.ConditionOperator.Equal));
                AtsMsg<List<YmAccount>> retmsg = iYmAccountDALServer.SelectMember(condition);
                if (WebServicesHelper.CheckResult(retmsg.Header, true))
                {
                    res = retmsg.Body;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (res == null)
            {
                res = new List<YmAccount>();
            }
            return res;
        }
        /// <summary>
        /// Queries the YmAccount table, but filters on parentCode rather than Account, and maps the
        /// rows to Institution. An empty account again leaves the query unfiltered.
        /// </summary>
        public List<Institution> queryInstitution(string account)
        {
            List<Institution> res = null;
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YmAccount";
                if (!string.IsNullOrEmpty(account))
                    condition.AndCondition(new ConditionInfo("parentCode", account, Ats.Foundation.Condition.ConditionOperator.Equal));
                AtsMsg<List<Institution>> retmsg = iYmAccountDALServer.SelectInstitution(condition);
                if (WebServicesHelper.CheckResult(retmsg.Header, true))
                {
                    res = retmsg.Body;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (res == null)
            {
                res = new List<Institution>();
            }
            return res;
        }

        /// <summary>
        /// Applies the same header check and empty-list fallback to the static Select, which does
        /// not depend on any injected server.
        /// </summary>
        public List<Ats.Model.ATSUser> SelectAtsUser()
        {
            List<Ats.Model.ATSUser> res = null;
            try
            {
                AtsMsg<List<Ats.Model.ATSUser>> retmsg = Select();
                if (WebServicesHelper.CheckResult(retmsg.Header, true))
                {
                    res = retmsg.Body;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (res == null)
            {
                res = new List<Ats.Model.ATSUser>();
            }
            return res;
        }

        /// <summary>
        /// Calls the web-service method selectAtsUser at the fixed relative URL through
        /// ServersHelper. It passes a one-element string array whose only element is null as the
        /// argument list.
        /// </summary>
        public static AtsMsg<List<Ats.Model.ATSUser>> Select()
        {
            String url = "/ats/services/UserManagement?wsdl";
            String nameSpace = "IUserManagementService";
            String methodName = "selectAtsUser";
            return ServersHelper.GetResultMSG<List<Ats.Model.ATSUser>>(url, nameSpace, methodName, new string[1]);
        }
    }
}
