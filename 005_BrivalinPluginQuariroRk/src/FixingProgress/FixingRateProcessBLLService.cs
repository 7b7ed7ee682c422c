/*
 * Wraps remote service calls for fixing-rate data. Each static method serializes its argument to a
 * string with MsgHelper and passes it to ServersHelper.GetResultMSG with a service path, service
 * name and operation. It accepts the reply only when WebServicesHelper.CheckResult approves the
 * reply header. The methods share no state and can be called in any order. On failure,
 * SelectCashFlowEvent returns null, the two page queries return an empty list, and insert and
 * update return false; only the last three catch and log exceptions.
 */
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using System;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Rk.FixingProgress
{
    public class FixingRateProcessBLLService
    {
        /// <summary>
        /// With no try block, any exception from serialization or the call reaches the caller. A
        /// rejected header leaves the result null, so callers must check for null.
        /// </summary>
        public static List<EventPo> SelectCashFlowEvent(Dictionary<string, string> dic)
        {
            List<EventPo> list = null;
            string s = MsgHelper.Serializer<Dictionary<string, string>>(dic);
            string url = "/ats/services/IEvent?wsdl";
            string name = "IEventService";
            string method = "selectCashFlowEventBlotter";
            AtsMsg<List<EventPo>> resultMSG = ServersHelper.GetResultMSG<List<EventPo>>(url, name, method, false, new string[]
            {
                s
            });
            if (WebServicesHelper.CheckResult(resultMSG.Header, false))
            {
                list = resultMSG.Body;
            }
            return list;
        }

        /// <summary>
        /// Starts with an empty list, so a rejected header or a null body both yield an empty list
        /// rather than null. Exceptions are not caught here.
        /// </summary>
        public static System.Collections.Generic.IList<Floatingratesvalues> SelectFloatingRates(Condition condition)
        {
            List<Floatingratesvalues> list = new List<Floatingratesvalues>();
            string s = MsgHelper.Serializer<Condition>(condition);
            AtsMsg<List<Floatingratesvalues>> resultMSG = ServersHelper.GetResultMSG<List<Floatingratesvalues>>("/ats/services/IFloatingratesvaluesService?wsdl", "IFloatingratesvaluesService", "selectPage", new string[]
            {
                s
            });
            if (WebServicesHelper.CheckResult(resultMSG.Header, false) && resultMSG.Body != null)
            {
                list = (resultMSG.Body as List<Floatingratesvalues>);
            }
            return list;
        }

        /// <summary>
        /// A rejected header or a caught exception keeps the initial empty list, and a null body is
        /// replaced at the end, so callers always get a non-null list.
        /// </summary>
        public static System.Collections.Generic.IList<YieldcurveFrsvaluesAdj> SelectValidatedFloatingRates(Condition condition)
        {
            IList<YieldcurveFrsvaluesAdj> list = new List<YieldcurveFrsvaluesAdj>();
            try
            {
                string s = MsgHelper.Serializer<Condition>(condition);
                AtsMsg<List<YieldcurveFrsvaluesAdj>> resultMSG = ServersHelper.GetResultMSG<List<YieldcurveFrsvaluesAdj>>("/ats/services/IYieldcurveFrsvaluesAdjService?wsdl", "IYieldcurveFrsvaluesAdjService", "selectPage", new string[]
                {
                    s
                });
                if (WebServicesHelper.CheckResult(resultMSG.Header, true))
                {
                    list = (resultMSG.Body as List<YieldcurveFrsvaluesAdj>);
                }
            }
            catch (Exception ex)
            {
                // Logs only the exception message, while the insert and update methods pass the
                // whole exception to LogHelper.
                LogHelper.Error(ex.Message);
            }
            if (list == null)
            {
                list = new List<YieldcurveFrsvaluesAdj>();
            }
            return list;
        }

        /// <summary>
        /// Returns true only when the insert reply passes the header check. A rejected reply or any
        /// exception yields false, and the exception is logged.
        /// </summary>
        public static bool Insert_YieldcurveFrsvaluesAdj(YieldcurveFrsvaluesAdj po)
        {
            bool result = false;
            try
            {
                string s = MsgHelper.Serializer<YieldcurveFrsvaluesAdj>(po);
                AtsMsg<YieldcurveFrsvaluesAdj> resultMSG = ServersHelper.GetResultMSG<YieldcurveFrsvaluesAdj>("/ats/services/IYieldcurveFrsvaluesAdjService?wsdl", "IYieldcurveFrsvaluesAdjService", "insert", new string[]
                {
                    s
                });
                if (WebServicesHelper.CheckResult(resultMSG.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }

        public static bool Update_YieldcurveFrsvaluesAdj(YieldcurveFrsvaluesAdj po)
        {
            bool result = false;
            try
            {
                // The condition limits the update to rows whose FloatingratesId equals the
                // object's own; for example, po.FloatingratesId 5 targets only rows with id 5. The
                // new values and this filter are sent as two serialized arguments.
                Condition condition = new Condition();
                condition.TableName = "YieldcurveFrsvaluesAdj";
                condition.AndCondition("FloatingratesId", po.FloatingratesId, ConditionOperator.Equal, false);
                string s = MsgHelper.Serializer<YieldcurveFrsvaluesAdj>(po);
                string data = MsgHelper.Serializer<Condition>(condition);
                AtsMsg<YieldcurveFrsvaluesAdj> resultMSG = ServersHelper.GetResultMSG<YieldcurveFrsvaluesAdj>("/ats/services/IYieldcurveFrsvaluesAdjService?wsdl", "IYieldcurveFrsvaluesAdjService", "update", new string[]
                {
                    s,
                    data
                });
                // As with insert, false means either a rejected reply or a logged exception.
                if (WebServicesHelper.CheckResult(resultMSG.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }
    }
}
