/*
 * Builds the query for the signed-in user's trade records and sends it to the position-detail view
 * data service. selectCountPositiondetailView asks for the number of matching rows.
 * selectPositiondetailViewByPage asks for one page of those rows and adds quotation data to each
 * one. Both methods build the same filters, so a page always comes from the same set that the
 * count covers. Both data-service properties must be set before either method is called. Errors
 * are logged and not rethrown, so callers get 0 or an empty list.
 */
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Plugin.Trading.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.YG.Plugin.Trading.Crossing.TransactionSearch
{
    public class TransactionBLLService : ITransactionBLLService
    {

        /// <summary>
        /// ygpositiondetailview dal
        /// </summary>
        public IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer { get; set; }
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// 分页查询成交记录总数。
        /// </summary>
        /// <param name="dealType">成交工具</param>
        public int selectCountPositiondetailView(string startDate, string endDate, List<string> dealType, List<string> pairType)
        {
            int count = 0;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Yg_Positiondetail_View";
                // Slashes are removed before the comparison, so a slash-separated date is matched
                // against its bare digits.
                if (!string.IsNullOrEmpty(startDate)) condition.AndCondition("Tradedate", startDate.Replace("/", ""), ConditionOperator.GreaterEqualThan);//起始日期
                if (!string.IsNullOrEmpty(endDate)) condition.AndCondition("Tradedate", endDate.Replace("/", ""), ConditionOperator.LessEqualThan);//结束日期
                // A null or empty list adds no filter, which means every type matches.
                if (dealType != null && dealType.Count > 0) condition.AndCondition("Securitytype", dealType, ConditionOperator.In);
                if (pairType != null && pairType.Count > 0) condition.AndCondition("Symbol", pairType, ConditionOperator.In);

                // Rows are limited to the current user as taker, so no user can count or page
                // through another user's trades.
                condition.AndCondition("Takerid", LocalEnv.UserInfo.UserName, ConditionOperator.Equal);

                // Only these two Execinst codes are counted. The list must match the one in the
                // paging method, or the count and the pages will disagree.
                List<string> exec = new string[] { "36", "50" }.ToList();
                condition.AndCondition("Execinst", exec, ConditionOperator.In);

                AtsMsg<Dictionary<string, int>> rst = IYgPositiondetailViewDALServer.SelectCount(condition);
                if (WebServicesHelper.CheckResult(rst.Header))
                {
                    // If the header check fails, count stays 0, the same value returned after an
                    // exception.
                    count = rst.Body["Counts"];
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return count;
        }


        /// <summary>
        /// 分页查询成交记录
        /// </summary>
        public List<YgPositiondetailView> selectPositiondetailViewByPage(string startDate, string endDate, List<string> dealType, List<string> pairType, int pageSize, int pageIndex)
        {
            List<YgPositiondetailView> reList = null;
            List<YgPositiondetailView> rst = null;
            try
            {

                Condition condition = new Condition();
                condition.TableName = "Yg_Positiondetail_View";
                condition.Page = true;
                condition.PageIndex = pageIndex;
                condition.PageSize = pageSize;
                if (!string.IsNullOrEmpty(startDate)) condition.AndCondition("Tradedate", startDate.Replace("/", ""), ConditionOperator.GreaterEqualThan);//起始日期
                if (!string.IsNullOrEmpty(endDate)) condition.AndCondition("Tradedate", endDate.Replace("/", ""), ConditionOperator.LessEqualThan);//结束日期
                if (dealType != null && dealType.Count > 0) condition.AndCondition("Securitytype", dealType, ConditionOperator.In);
                if (pairType != null && pairType.Count > 0) condition.AndCondition("Symbol", pairType, ConditionOperator.In);

                condition.AndCondition("Takerid", LocalEnv.UserInfo.UserName, ConditionOperator.Equal);

                List<string> exec = new string[] { "36", "50" }.ToList();
                condition.AndCondition("Execinst", exec, ConditionOperator.In);

                AtsMsg<List<YgPositiondetailView>> msg = IYgPositiondetailViewDALServer.SelectPage(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    rst = msg.Body;
                    // When the body is empty, reList stays null, and the return statement turns
                    // that into an empty list.
                    if (rst != null && rst.Count > 0) reList = new List<YgPositiondetailView>();
                    foreach (YgPositiondetailView m in rst)
                    {
                        // Calls IYGPair once per row to get the quotation for that row's symbol,
                        // then merges it in through DealConvertUtil.
                        reList.Add(DealConvertUtil.LoadSetQuotation(m, getQuotation(m.Symbol)));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Callers never receive null, even after an exception or a failed header check.
            return reList ?? new List<YgPositiondetailView>();
        }

        private int getQuotation(string symbol)
        {
            return IYGPair.GetQuotation(symbol);
        }
    }

}
