/*
 * Looks up choice values by option name through a data-access server that is fetched from the
 * Spring container on first use and then cached, unless a caller injects one through the setter.
 * SelectAdbchoicesvalues filters on Shortname equal to the given name and hands back the message
 * body only on success.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.DAL.Interface.Common;
using Ats.Foundation.Condition;
using Ats.Model.Common;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    /// <summary>
    /// SSI 界面的数据服务：按选项名读取选项值。
    /// </summary>
    public class SsiGUIBLLService : BaseBLLService, ISsiGUIBLLService
    {
        private IAdbchoicesvaluesDALServer adbchoicesvaluesDALServer;

        public IAdbchoicesvaluesDALServer IAdbchoicesvaluesDALServer
        {
            get
            {
                // The container is consulted only while the field is null, so a server assigned
                // through the setter is kept.
                if (adbchoicesvaluesDALServer == null)
                {
                    adbchoicesvaluesDALServer = SpringHelper.GetObject<IAdbchoicesvaluesDALServer>("IAdbchoicesvaluesDALServer");
                }
                return adbchoicesvaluesDALServer;
            }
            set { adbchoicesvaluesDALServer = value; }
        }

        /// <summary>
        /// 按选项名（Shortname）取选项值；失败时返回 null。
        /// </summary>
        public List<Adbchoicesvalues> SelectAdbchoicesvalues(string name)
        {
            Condition condition = new Condition();
            condition.AndCondition(new ConditionInfo("Shortname", name, ConditionOperator.Equal));
            var atsmsg = IAdbchoicesvaluesDALServer.Select(condition);
            // A null message, a null header or any code other than "0000" returns null rather than
            // an empty list, so callers must check for null.
            if (atsmsg != null && atsmsg.Header != null && atsmsg.Header.Code == "0000")
            {
                return atsmsg.Body;
            }
            return null;
        }
    }
}
