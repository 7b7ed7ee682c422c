/*
 * Checks an approver by selecting the AtsUser rows whose Shortname equals the given user name
 * through IAtsuserDALServer, then comparing each row's Password with the supplied text. The result
 * starts as a failure and flips to true only on a match. Exceptions are logged and reported in
 * Message instead of being thrown.
 */
using System;
using System.Collections.Generic;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Condition;
using Ats.Model;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Brivalin.YG.Plugin.Settlement.UI
{
    /// <summary>
    /// 待处理业务：审批人员检查，用户名和密码与 ATS 用户表（AtsUser）中的记录比对
    /// 返回 "Result"（bool）和 "Message"（string）
    /// </summary>
    public class ToReviewBLLService : BaseBLLService, IToReviewBLLService
    {
        public IAtsuserDALServer IAtsuserDALServer { get; set; }

        public Dictionary<String, Object> CheckUser(String userName, String userPwd, String moduleName)
        {
            Dictionary<String, Object> result = new Dictionary<String, Object>();
            // With these defaults, a failed header, an empty body or no matching row all return
            // false with the not-found message.
            result["Result"] = false;
            result["Message"] = "审批人员不存在或密码错误。";
            try
            {
                Condition condition = new Condition();
                condition.TableName = "AtsUser";
                condition.AndCondition("Shortname", userName);
                var resp = IAtsuserDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(resp.Header) && resp.Body != null)
                {
                    foreach (ATSUser user in resp.Body)
                    {
                        // A match on any of the rows with that short name is enough; the loop does
                        // not stop at the first match.
                        if (user.Password == userPwd)
                        {
                            result["Result"] = true;
                            result["Message"] = "";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
                result["Message"] = "审批检查失败：" + e.Message;
            }
            // The log line records the user, module and outcome but not the password.
            LogHelper.Info("CheckUser " + userName + " " + moduleName + " " + result["Result"]);
            return result;
        }
    }
}
