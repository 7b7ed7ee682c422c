/*
 * Reads limit-order view rows and symbol rows through injected DAL servers, and reads choice
 * values through an IAdbChoices lookup. Each query builds a Condition that names a table, calls
 * Select, SelectCount or SelectPage, and keeps the body only when WebServicesHelper.CheckResult
 * accepts the reply header. Exceptions inside these calls are caught and reported, so callers get
 * an empty list, zero or null instead. The date-range query also limits rows to the current user
 * and passes each row through DealConvertUtil with the quote precision that IYGPair gives for its
 * symbol. The DAL, choices and pair properties are never assigned here, so they must be set before
 * any query runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Model.YG;
using Brivalin.Common.Core;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.Common.Data;
using Ats.Foundation.Condition;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Message;
using Brivalin.Common;
using Ats.Pingo;
using Brivalin.Common.YG.BaseData;
using Ats.Model.Common;
namespace Brivalin.YG.Plugin.Trading.LimitDeal.LimitOrderLog
{
    public class LimitOrderLogBLLService : BaseBLLService, ILimitOrderLogBLLService
    {
        /// <summary>
        /// Stays null until the property setter runs; a view query made before then throws inside
        /// its try block and comes back empty.
        /// </summary>
        private IYgLimitorderViewDALServer iygLimitorderViewDALServer = null;

        public IYgLimitorderViewDALServer IYgLimitorderViewDALServer
        {
            get
            {
                return iygLimitorderViewDALServer;
            }
            set
            {
                iygLimitorderViewDALServer = value;
            }
        }


        private IAdbChoices iAdbChoices;

        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }
        public IYgSymbolDALServer IYgSymbolDALServer { get; set; }
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// 查询限价交易信息
        /// </summary>
        /// <returns></returns>
        public List<YgLimitorderView> SelectYgLimitorderView()
        {
            List<YgLimitorderView> lstYgLimitorderView = new List<YgLimitorderView>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgLimitorderView";

                // Only the table name is set, so no rows are filtered and no order is requested.
                AtsMsg<List<YgLimitorderView>> atsMsg = iygLimitorderViewDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    lstYgLimitorderView = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors only go to the console here, while the count, page and short-name queries
                // send them to LogHelper.
                Console.WriteLine(ex.Message);
            }
            // A header can pass the check while the body is null, so the result is turned into an
            // empty list and callers can iterate without a null check.
            if (lstYgLimitorderView == null)
            {
                lstYgLimitorderView = new List<YgLimitorderView>();
            }
            return lstYgLimitorderView;
        }

        /// <summary>
        /// 取条件里的值
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<Adbchoicesvalues> getsomethings(string param)
        {
            List<Adbchoicesvalues> selectModels = new List<Adbchoicesvalues>();
            try
            {
                // The argument goes to the lookup unchanged, and a thrown exception leaves the
                // empty list created above.
                selectModels = iAdbChoices.GetAdbchoicesvalues(param);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (selectModels == null)
            {
                selectModels = new List<Adbchoicesvalues>();
            }
            return selectModels;
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <returns></returns>
        public int SelectYgLimitorderViewCount(Condition co)
        {
            int counts = 0;
            try
            {
                // The caller's Condition is used as given, so it must already name the table and
                // carry any filters.
                AtsMsg<Dictionary<string, int>> atsMsg = iygLimitorderViewDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    // The count key is tried in two spellings, "Counts" first. If neither key is
                    // present or the header check fails, the result stays 0, the same value an
                    // empty view gives.
                    if (atsMsg.Body.ContainsKey("Counts"))
                    {
                        counts = atsMsg.Body["Counts"];
                    }
                    else if (atsMsg.Body.ContainsKey("COUNTS"))
                    {
                        counts = atsMsg.Body["COUNTS"];
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YgLimitorderView> SelectYgLimitorderViewPage(Condition co)
        {
            List<YgLimitorderView> lstYgLimitorderView = new List<YgLimitorderView>();
            try
            {
                // Page size and offset come from the caller's Condition, since nothing is added to
                // it here.
                AtsMsg<List<YgLimitorderView>> atsMsg = iygLimitorderViewDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    lstYgLimitorderView = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (lstYgLimitorderView == null)
            {
                lstYgLimitorderView = new List<YgLimitorderView>();
            }
            return lstYgLimitorderView;
        }

        /// <summary>
        /// 根据成交编号查询限价交易信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public YgLimitorderView SelectYgLimitorderViewByShortName(string shortName)
        {
            YgLimitorderView ygLimitorderView = null;
            List<YgLimitorderView> lstYgLimitorderView = new List<YgLimitorderView>();
            // A null or empty argument skips the query, and the method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "YgLimitorderView";
                    // The argument is matched against the Execid column.
                    co.AndCondition("Execid", shortName, ConditionOperator.Equal);

                    AtsMsg<List<YgLimitorderView>> atsMsg = iygLimitorderViewDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                    {
                        lstYgLimitorderView = atsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            // When several rows match, only the first one returned is kept; no sort order is set
            // for this query.
            if (lstYgLimitorderView != null && lstYgLimitorderView.Count > 0)
            {
                ygLimitorderView = lstYgLimitorderView[0];
            }
            return ygLimitorderView;
        }

        /// <summary>
        /// The user name is read once, when the service is constructed, and is used later as the
        /// Takerid filter.
        /// </summary>
        private string Account = LocalEnv.UserInfo.UserName;
        /// <summary>
        /// 获取报价小数位
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        private int getQuotation(string symbol)
        {
            // IYGPair must be assigned first; this call is made outside any try block, so its
            // exceptions reach the caller.
            return IYGPair.GetQuotation(symbol);
        }

        /// <summary>
        /// 查询限价交易信息
        /// </summary>
        /// <returns></returns>
        public List<YgLimitorderView> SelectYgLimitorderView(string startDate, string endDate)
        {
            List<YgLimitorderView> lstYgLimitorderView = new List<YgLimitorderView>();
            List<YgLimitorderView> lsttem = new List<YgLimitorderView>();
            try
            {
                List<string> specificTypeList = new List<string>();
                // Only rows whose Ordtype is one of these two codes are returned.
                specificTypeList.Add("L");
                specificTypeList.Add("S");

                Condition co = new Condition();
                co.TableName = "YgLimitorderView";
                // Both bounds are inclusive, so passing the same value as startDate and endDate
                // returns the rows whose Tradedate equals it.
                co.AndCondition("Tradedate", endDate, ConditionOperator.LessEqual);
                co.AndCondition("Tradedate", startDate, ConditionOperator.GreaterEqual);
                co.AndCondition("Ordtype", specificTypeList, ConditionOperator.In);
                // Restricts results to orders whose Takerid equals the user name captured at
                // construction.
                co.AndCondition("Takerid", Account, ConditionOperator.Equal);
                Ats.Foundation.Utils.Condition.OrderInfo orderInfo = new Ats.Foundation.Utils.Condition.OrderInfo();
                orderInfo.FieldName = "Tradedate";
                orderInfo.OrderType = Ats.Foundation.Utils.Condition.OrderType.Descending;
                // Newest Tradedate comes first, and the loop below keeps that order.
                co.OrderInfos.Add(orderInfo);
                AtsMsg<List<YgLimitorderView>> atsMsg = iygLimitorderViewDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    lstYgLimitorderView = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (lstYgLimitorderView == null)
            {
                lstYgLimitorderView = new List<YgLimitorderView>();
            }
            lsttem = new List<YgLimitorderView>();
            foreach (YgLimitorderView m in lstYgLimitorderView)
            {
                // Each row is rebuilt with its own symbol's precision, looked up once per row with
                // no caching. This loop is outside the try block, so a failure in the lookup or
                // the conversion is not caught.
                YgLimitorderView tem = DealConvertUtil.LoadSetQuotation(m, getQuotation(m.Symbol));
                lsttem.Add(tem);
            }
            return lsttem;
        }
        /// <summary>
        /// 根据中文名查询品种List
        /// </summary>
        /// <param name="ygstmbolcn"></param>
        /// <returns></returns>
        public List<YgSymbol> getYgSymbolCn(string ygstmbolcn)
        {
            List<YgSymbol> lstYgSymbol = new List<YgSymbol>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgSymbol";
                // The match is exact on SymbolCn, and every symbol sharing that Chinese name is
                // returned.
                co.AndCondition("SymbolCn", ygstmbolcn, ConditionOperator.Equal);
                // Uses the auto-property, which must be injected before this method is called.
                AtsMsg<List<YgSymbol>> atsMsg = IYgSymbolDALServer.Select(co);
                if (WebServicesHelper.CheckResult(atsMsg.Header, true))
                {
                    lstYgSymbol = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (lstYgSymbol == null)
            {
                lstYgSymbol = new List<YgSymbol>();
            }
            return lstYgSymbol;
        }
    }
}
