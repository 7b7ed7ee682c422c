/*
 * Wraps the posting table's data-access server in methods that return plain values: insert,
 * delete, update, full select, count, paged select and single-row lookup, plus one call that
 * forwards a posting request to the margin-server data access. Each method builds an Ats condition
 * naming the table and key column, calls one data-access method, and accepts the body only when
 * WebServicesHelper.CheckResult passes the response header. Exceptions are caught and logged, so
 * callers get false, 0, null or an empty list or response instead of an exception.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Ats.Model.YG;
using Ats.Model;
using Ats.Model.MarginSvr;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YG;
using Ats.DAL.Interface.MarginSvr;

namespace Brivalin.YG.Plugin.DataManager.Platform.AcctFlowQuery
{
   public class AcctFlowQueryBLLService : BaseBLLService, IAcctFlowQueryBLLService
   {

        #region//数据访问层

        /// <summary>
        /// Backing field used by every posting method; it is filled only through the
        /// IYgPostingDALServer property, and if it is never set each call throws inside its try
        /// block and returns its failure value.
        /// </summary>
        private IYgPostingDALServer iygPostingDALServer;

        public IYgPostingDALServer IYgPostingDALServer
        {
            get { return iygPostingDALServer; }
            set { iygPostingDALServer = value; }
        }
        /// <summary>
        /// Used only by reqYgPosting; when it is unset, that method catches the resulting exception
        /// and returns an empty RespYgPosting.
        /// </summary>
        public IMarginSvrDALServer IMarginSvrDALServer { get; set; }


        #endregion


        #region 交易科目
        /// <summary>
        /// 新增YgPosting
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YgPosting(YgPosting po)
        {
            bool result = false;
            try
            {
                // The whole po is handed to the data layer; the result is true only when the
                // response header passes CheckResult, and an exception from the call is logged and
                // gives false.
                var IResult = iygPostingDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(IResult.Header, true))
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

        /// <summary>
        /// 删除YgPosting
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YgPosting(YgPosting po)
        {
            bool result = false;
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgPosting";
                // Only po.PostingId is read, so every row with that id is deleted and the rest of
                // po is ignored.
                co.AndCondition("PostingId", po.PostingId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                var IResult = iygPostingDALServer.Delete(co);
                if (WebServicesHelper.CheckResult(IResult.Header, true))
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

        /// <summary>
        /// 修改YgPosting
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YgPosting(YgPosting po)
        {
            bool result = false;
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                co.TableName = "YgPosting";
                co.AndCondition("PostingId", po.PostingId, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                // po supplies the new values, and the condition limits the update to rows whose
                // PostingId equals po.PostingId.
                var IResult = iygPostingDALServer.Update(po, co);
                if (WebServicesHelper.CheckResult(IResult.Header, true))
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

        /// <summary>
        /// 查询
        /// </summary>     
        /// <returns></returns>
        public List<YgPosting> SelectYgPosting()
        {
            List<YgPosting> bodyList = new List<YgPosting>();
            try
            {
                Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                // The condition has a table name but no filters, so the select returns every
                // posting row.
                co.TableName = "YgPosting";
                var tempResult = iygPostingDALServer.Select(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods here, this one writes the exception message to the
                // console instead of LogHelper.
                Console.WriteLine(ex.Message);
            }
            // A passing header with a null body still yields an empty list, so callers never
            // receive null.
            if (bodyList == null)
            {
                bodyList = new List<YgPosting>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询记录条数
        /// </summary>    
        /// <param name="co"></param>
        /// <returns></returns>
        public int SelectYgPostingCount(Ats.Foundation.Condition.Condition co)
        {
            int result = 0;
            try
            {
                var tempResult = iygPostingDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    // The count is read from the body under the key Counts; if the header fails or
                    // anything throws, 0 is returned, so 0 alone does not mean the table is empty.
                    result = tempResult.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 查询分页列表
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public List<YgPosting> SelectYgPostingPage(Ats.Foundation.Condition.Condition co)
        {
            List<YgPosting> bodyList = new List<YgPosting>();
            try
            {
                // Paging and filtering come entirely from the caller's condition; nothing is added
                // here.
                var tempResult = iygPostingDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(tempResult.Header, true))
                {
                    bodyList = tempResult.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (bodyList == null)
            {
                bodyList = new List<YgPosting>();
            }
            return bodyList;
        }

        /// <summary>
        /// 查询记录通过短名
        /// </summary>     
        /// <param name="shortName"></param>
        /// <returns></returns>
        public YgPosting SelectYgPostingByShortName(string shortName)
        {
            YgPosting result = null;
            List<YgPosting> list = new List<YgPosting>();
            // A null or empty shortName skips the query, and the method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Ats.Foundation.Condition.Condition co = new Ats.Foundation.Condition.Condition();
                    co.TableName = "YgPosting";
                    // The given name is matched against the PostingId column, and when several
                    // rows match only the first one returned is used.
                    co.AndCondition("PostingId", shortName, Ats.Foundation.Condition.ConditionOperator.Equal, false);
                    var tempResult = iygPostingDALServer.Select(co);
                    if (WebServicesHelper.CheckResult(tempResult.Header, true))
                    {
                        list = tempResult.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            if (list != null && list.Count > 0)
            {
                result = list[0];
            }
            return result;
        }
        /// <summary>
        /// 交易科目 新增入账
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public RespYgPosting reqYgPosting(YgPostingReqest tc)
        {
            RespYgPosting Result = null;
            try
            {
                // Forwards the request unchanged to the margin-server data access and takes its
                // body when the header passes.
                var queryResult = IMarginSvrDALServer.reqYgPosting(tc);
                if (WebServicesHelper.CheckResult(queryResult.Header, true))
                {
                    Result = queryResult.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Never returns null: on failure the caller gets a new, empty RespYgPosting, which
            // looks the same as an empty successful response.
            if (Result == null)
            {
                Result = new RespYgPosting();
            }
            return Result;
        }
        #endregion //交易科目
    }
}
