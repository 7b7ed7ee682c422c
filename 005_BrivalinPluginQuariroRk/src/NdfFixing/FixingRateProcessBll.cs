/*
 * Holds two serializable data shapes, one for deal fixing-rate rows and one for cash-flow events,
 * and a service that reads and writes floating-rate data. One query goes through a DAL object that
 * is either set on the property or looked up through Spring. The static methods serialize their
 * argument to JSON with MsgHelper and call a named web-service method through
 * ServersHelper.GetResultMSG. Each keeps the response body only when WebServicesHelper.CheckResult
 * accepts the header. The methods handle failure differently: queries return an empty list or
 * null, and writes return a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.DX;
using Ats.Foundation.Message;
using Ats.Foundation.Condition;
using Ats.Model.DX;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Model.DataManager.StaticData;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Plugin.Quariro.Rk.NdfFixing
{
    /// <summary>
    /// Every field, including the dates and the rate values, is held as a string rather than a
    /// parsed type.
    /// </summary>
    [Serializable]
    public class DealFixingRatePo
    {
        private string processDate;

        public string ProcessDate
        {
            get { return processDate; }
            set { processDate = value; }
        }
        private string exeType;

        public string ExeType
        {
            get { return exeType; }
            set { exeType = value; }
        }
        private string dealId;

        public string DealId
        {
            get { return dealId; }
            set { dealId = value; }
        }
        private string fixingDate;

        public string FixingDate
        {
            get { return fixingDate; }
            set { fixingDate = value; }
        }
        private string floatingRateDate;

        public string FloatingRateDate
        {
            get { return floatingRateDate; }
            set { floatingRateDate = value; }
        }
        private string floatingRate;

        public string FloatingRate
        {
            get { return floatingRate; }
            set { floatingRate = value; }
        }
        private string floatingRateStatus;

        public string FloatingRateStatus
        {
            get { return floatingRateStatus; }
            set { floatingRateStatus = value; }
        }
        private string floatingRateValue;

        public string FloatingRateValue
        {
            get { return floatingRateValue; }
            set { floatingRateValue = value; }
        }
    }
    
    /// <summary>
    /// Rows returned by selectCashFlowEventBlotter are read into this type in SelectCashFlowEvent;
    /// DEAL_ID is nullable, so a row can carry no deal id.
    /// </summary>
    [Serializable]
    public class EventPo
    {
        public decimal? DEAL_ID { get; set; }
        public string EVENT_DATE { get; set; }
        public string FIXING_DATE { get; set; }
        public string FLOATINGRATE_NAME { get; set; }
        public string CCY { get; set; }
        public string LOCATION { get; set; }
    }

    public class FixingRateProcessBLLService
    {
        public IDxYieldcurveDatakeysDALServer IDxYieldcurveDatakeysDALServer { get; set; }
        public IDxYieldcurveDatavaluesDALServer IDxYieldcurveDatavaluesDALServer { get; set; }
        /// <summary>
        /// The Spring lookup runs only while the property is null, so a value set by the caller
        /// wins. Until that happens, every call to SelectDYDV retries the lookup. Only the values
        /// server is resolved here.
        /// </summary>
        private void load()
        {
            if (IDxYieldcurveDatavaluesDALServer == null) IDxYieldcurveDatavaluesDALServer = SpringHelper.GetObject<IDxYieldcurveDatavaluesDALServer>("IDxYieldcurveDatavaluesDALServer");

        }
        /// <summary>
        /// Matches rows whose Updatetime contains fixDate anywhere in it, using LIKE. For example,
        /// fixDate "X" becomes the pattern "%X%", and an empty fixDate becomes "%%", which matches
        /// every non-null Updatetime.
        /// </summary>
        public  List<DxYieldcurveDatavalues> SelectDYDV(string fixDate)
        {
            load();
            Ats.Foundation.Condition.Condition cond = new Ats.Foundation.Condition.Condition();
            cond.TableName = "DxYieldcurveDatavalues";
            cond.AndCondition("Updatetime", "%" + fixDate + "%", Ats.Foundation.Condition.ConditionOperator.Like, false);
            List<DxYieldcurveDatavalues> list = new List<DxYieldcurveDatavalues>();
            // An exception is written to the console and the empty list is returned, so the caller
            // cannot tell a failed call from a query with no rows.
            try
            {
                AtsMsg<List<DxYieldcurveDatavalues>> result = IDxYieldcurveDatavaluesDALServer.Select(cond);
                if (WebServicesHelper.CheckResult(result.Header, true))
                    list = result.Body;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // When the header check passes, result.Body is returned as it is, without a null
            // check.
            return list;
        }

        /// <summary>
        /// The whole dictionary is serialized into one JSON string and sent as the only argument.
        /// There is no try block, so transport exceptions reach the caller.
        /// </summary>
        public static List<EventPo> SelectCashFlowEvent(Dictionary<string, string> dic)
        {
            string jsonPara = MsgHelper.Serializer(dic);
            string[] objects = { jsonPara };
            string servicesUrl = "/ats/services/IEvent?wsdl";
            string nameSpace = "IEventService";
            string methodName = "selectCashFlowEventBlotter";
            AtsMsg<List<EventPo>> result = ServersHelper.GetResultMSG<List<EventPo>>(servicesUrl, nameSpace, methodName, false, objects);
            List<EventPo> list = null;
            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                list = result.Body;
            }
            // Returns null when the header check fails, unlike the other queries, so callers must
            // test for null.
            return list;
        }

        /// <summary>
        /// 查询符合条件的浮动利率
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IList<Floatingratesvalues> SelectFloatingRates(Condition condition)
        {
            // The empty list stays in place when the header check fails or the body is null, so
            // this method never returns null. Exceptions from the call are not caught here.
            List<Floatingratesvalues> list = new List<Floatingratesvalues>();
            string jsonPara = MsgHelper.Serializer(condition);
            string[] objects = { jsonPara };
            AtsMsg<List<Floatingratesvalues>> result = ServersHelper.GetResultMSG<List<Floatingratesvalues>>("/ats/services/IFloatingratesvaluesService?wsdl", "IFloatingratesvaluesService", "selectPage", objects);
            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                if (result.Body != null)
                {
                    list = result.Body;
                }
            }
            return list;
        }

        /// <summary>
        /// 查询符合条件的浮动利率
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IList<YieldcurveFrsvaluesAdj> SelectValidatedFloatingRates(Condition condition)
        {
            // Reads the adjusted values in YieldcurveFrsvaluesAdj rather than the raw
            // Floatingratesvalues read by SelectFloatingRates.
            IList<YieldcurveFrsvaluesAdj> list = new List<YieldcurveFrsvaluesAdj>();
            try
            {
                string jsonPara = MsgHelper.Serializer(condition);
                string[] objects = { jsonPara };
                AtsMsg<List<YieldcurveFrsvaluesAdj>> result = ServersHelper.GetResultMSG<List<YieldcurveFrsvaluesAdj>>("/ats/services/IYieldcurveFrsvaluesAdjService?wsdl", "IYieldcurveFrsvaluesAdjService", "selectPage", objects);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;
                }

            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // A successful call with a null body is turned into an empty list, so callers always
            // get a list.
            if (list == null)
            {
                list = new List<YieldcurveFrsvaluesAdj>();
            }
            return list;
        }


        /// <summary>
        /// 向浮动利率调整值中插入一条记录
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public static bool Insert_YieldcurveFrsvaluesAdj(YieldcurveFrsvaluesAdj po)
        {
            // Returns true only when the header check passes; an exception is logged and gives
            // false.
            bool validFlag = false;
            try
            {
                string jsonPara = MsgHelper.Serializer(po);
                string[] objects = new string[] { jsonPara };
                AtsMsg<YieldcurveFrsvaluesAdj> result = ServersHelper.GetResultMSG<YieldcurveFrsvaluesAdj>("/ats/services/IYieldcurveFrsvaluesAdjService?wsdl", "IYieldcurveFrsvaluesAdjService", "insert", objects);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    validFlag = true;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
            return validFlag;
        }

        /// <summary>
        /// 更新浮动利率调整值
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public static bool Update_YieldcurveFrsvaluesAdj(YieldcurveFrsvaluesAdj po)
        {
            bool validFlag = false;
            try
            {
                // The update is keyed only on FloatingratesId equality, so every row with that id
                // matches the condition.
                Condition condition = new Condition();
                condition.TableName = "YieldcurveFrsvaluesAdj";
                condition.AndCondition("FloatingratesId", po.FloatingratesId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                string jsonPObject = MsgHelper.Serializer(po);
                string jsonCondition = MsgHelper.Serializer(condition);
                // The service receives the new values first and the where-clause second; this
                // order is the one the update call is given.
                string[] objects = new string[] { jsonPObject, jsonCondition };
                AtsMsg<YieldcurveFrsvaluesAdj> result = ServersHelper.GetResultMSG<YieldcurveFrsvaluesAdj>("/ats/services/IYieldcurveFrsvaluesAdjService?wsdl", "IYieldcurveFrsvaluesAdjService", "update", objects);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    validFlag = true;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error(ex);
            }
            return validFlag;
        }
    }
}
