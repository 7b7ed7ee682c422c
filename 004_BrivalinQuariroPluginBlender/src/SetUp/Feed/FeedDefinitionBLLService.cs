/*
 * Gives a business layer over five injected data-access servers: one for feed definitions, one for
 * their received-data configuration rows, and three for lookup lists (code parameters, currency
 * pairs and deadline definitions). Most methods build a Condition with a table name and key
 * columns, then call the matching DAL server. A call counts as a success only when
 * WebServicesHelper.CheckResult accepts the reply header. Exceptions are caught and logged, not
 * rethrown, so callers get false, null or an empty list instead of an error. Every list-returning
 * method swaps a null reply body for an empty list.
 */
using System;
using System.Collections.Generic;
using Ats.DAL.Interface.Blender;
using Ats.DAL.Interface.Common;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Foundation.Condition;
using Ats.Model.Blender;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Feed
{
    /// <summary>
    /// The DAL servers are assigned through the public properties before any method is called. No
    /// method checks them for null, so a server that was never set shows up only as a logged
    /// exception and a failed result.
    /// </summary>
    public class FeedDefinitionBLLService : BaseBLLService, IFeedDefinitionBLLService
    {
        private IDtsrDefTblDALServer idtsrDefTblDALServer;//feed table
        /// <summary>
        /// Feeds every DtsrDefTbl operation in the feed region: the insert, the delete, the update
        /// and both selects.
        /// </summary>
        public IDtsrDefTblDALServer IDtsrDefTblDALServer
        {
            get { return this.idtsrDefTblDALServer; }
            set { this.idtsrDefTblDALServer = value; }
        }

        private IRcvDataCfgTblDALServer ircvDataCfgTblDALServer;
        /// <summary>
        /// Serves RcvDataCfgTbl rows. Writes and the existence check address a row by SeqNo, while
        /// searches select rows by the feed's DtsrSn.
        /// </summary>
        public IRcvDataCfgTblDALServer IRcvDataCfgTblDALServer
        {
            get { return this.ircvDataCfgTblDALServer; }
            set { this.ircvDataCfgTblDALServer = value; }
        }

        private IStmCdParvalTblDALServer iStmCdParvalTblDALServer;
        /// <summary>
        /// Read only by GetInputAdapterByParam.
        /// </summary>
        public IStmCdParvalTblDALServer IStmCdParvalTblDALServer
        {
            get { return this.iStmCdParvalTblDALServer; }
            set { this.iStmCdParvalTblDALServer = value; }
        }

        private ICcypairTblDALServer iCcypairTblDALServer;
        /// <summary>
        /// Read only by GetPairs.
        /// </summary>
        public ICcypairTblDALServer ICcypairTblDALServer
        {
            get { return this.iCcypairTblDALServer; }
            set { this.iCcypairTblDALServer = value; }
        }

        private IDdlnDefTblDALServer iDdlnDefTblDALServer;
        /// <summary>
        /// Read only by GetTenor.
        /// </summary>
        public IDdlnDefTblDALServer IDdlnDefTblDALServer
        {
            get { return this.iDdlnDefTblDALServer; }
            set { this.iDdlnDefTblDALServer = value; }
        }

        #region//feed table
        /// <summary>
        /// Returns true only when the DAL reply header passes CheckResult. A thrown exception is
        /// logged with its full object and gives false.
        /// </summary>
        public bool Insert_DtsrDefTbl(DtsrDefTbl po)
        {
            bool isUpdateSuccessful = false;
            try
            {
                var atsMsg = this.idtsrDefTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    isUpdateSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isUpdateSuccessful;
        }

        /// <summary>
        /// Only po.DtsrSn is used; every row with that DtsrSn is deleted, whatever the other fields
        /// of po hold.
        /// </summary>
        public bool Delete_DtsrDefTbl(DtsrDefTbl po)
        {
            bool isUpdateSuccessful = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrDefTbl";
                condition.AndCondition("DtsrSn", po.DtsrSn);

                var atsMsg = this.idtsrDefTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    isUpdateSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return isUpdateSuccessful;
        }

        /// <summary>
        /// Rows are matched on po.DtsrSn and receive the values carried by po, so po must already
        /// hold the key of an existing feed.
        /// </summary>
        public bool Update_DtsrDefTbl(DtsrDefTbl po)
        {
            bool isUpdateSuccessful = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrDefTbl";
                condition.AndCondition("DtsrSn", po.DtsrSn);

                var atsMsg = this.idtsrDefTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    isUpdateSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isUpdateSuccessful;
        }

        /// <summary>
        /// A null or empty name returns null without calling the DAL. When several rows share the
        /// DtsrNm, the first row in the reply is returned. A rejected header, an empty body or an
        /// exception also gives null.
        /// </summary>
        public DtsrDefTbl SelectDtsrDefTblByShortName(string shortName)
        {
            DtsrDefTbl po = null;
            List<DtsrDefTbl> poList = new List<DtsrDefTbl>();
            // Checked before the try, so no query is built for a blank name.
            if (string.IsNullOrEmpty(shortName))
            {
                return po;
            }
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrDefTbl";
                condition.AndCondition("DtsrNm", shortName);
                var atsMsg = this.idtsrDefTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // poList stays the empty list made above unless the reply was accepted, so this single
            // test covers failure, a null body and zero matches.
            if (poList != null && poList.Count > 0)
            {
                po = poList[0];
            }
            return po;
        }

        /// <summary>
        /// No column is added to the condition, so every feed row is requested.
        /// </summary>
        public List<DtsrDefTbl> SelectDtsrDefTbls()
        {
            List<DtsrDefTbl> poList = new List<DtsrDefTbl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrDefTbl";
                var atsMsg = this.idtsrDefTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception e)
            {
                // This failure goes to the console and not to LogHelper, unlike the other methods.
                Console.WriteLine(e.Message);
            }

            if (poList == null)
            {
                poList = new List<DtsrDefTbl>();
            }

            return poList;
        }
        #endregion

        #region//RcvDataCfgTbl
        /// <summary>
        /// Builds an AND filter on RcvDataCfgTbl. DtsrSn = id is always applied, even when id is
        /// zero. Each string filter is added only when it is non-empty. For example, id 3,
        /// adaptername "A", tenor "SPOT" and nothing else gives DtsrSn = 3 AND AdptNm = "A" AND a
        /// null test on TrmCd.
        /// </summary>
        public List<RcvDataCfgTbl> GetRcvDataCfgTblsById(decimal id, string adaptername, string servicename, string symbol, string tenor, string identificationId)
        {
            List<RcvDataCfgTbl> poList = new List<RcvDataCfgTbl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RcvDataCfgTbl";
                condition.AndCondition("DtsrSn", id);
                if (!string.IsNullOrEmpty(adaptername))
                {
                    condition.AndCondition("AdptNm", adaptername);
                }
                if (!string.IsNullOrEmpty(servicename))
                {
                    condition.AndCondition("ExtSvcNm", servicename);
                }
                if (!string.IsNullOrEmpty(symbol))
                {
                    condition.AndCondition("CcypairEngshtnm", symbol);
                }
                if (!string.IsNullOrEmpty(tenor))
                {
                    // The exact text "SPOT" is turned into a null test on TrmCd rather than
                    // compared as a value. Any other tenor, including "spot" in lower case, is
                    // matched by plain equality.
                    if (tenor == "SPOT")
                    {
                        condition.AndCondition("TrmCd", null, ConditionOperator.EqualNull, true);
                    }
                    else
                    {
                        condition.AndCondition("TrmCd", tenor);
                    }
                }
                if (!string.IsNullOrEmpty(identificationId))
                {
                    condition.AndCondition("ExtDataIdf", identificationId);
                }
                var atsMsg = this.ircvDataCfgTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (poList == null)
            {
                poList = new List<RcvDataCfgTbl>();
            }
            return poList;
        }

        /// <summary>
        /// Both arguments are required; if either is null or empty, an empty list comes back
        /// without a query. feedId is turned into the decimal DtsrSn, so "12" becomes 12.
        /// </summary>
        public List<RcvDataCfgTbl> GetRcvDataCfgTblsByIdentificationId(string feedId, string identificationId)
        {
            List<RcvDataCfgTbl> poList = new List<RcvDataCfgTbl>();
            if (string.IsNullOrEmpty(feedId) || string.IsNullOrEmpty(identificationId))
            {
                return poList;
            }
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RcvDataCfgTbl";
                // decimal.Parse throws on text that is not a number. That is caught below, logged
                // by message, and gives an empty list.
                condition.AndCondition("DtsrSn", decimal.Parse(feedId));
                condition.AndCondition("ExtDataIdf", identificationId);
                var atsMsg = this.ircvDataCfgTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (poList == null)
            {
                poList = new List<RcvDataCfgTbl>();
            }
            return poList;
        }

        /// <summary>
        /// Same success rule as the feed insert: the header must pass CheckResult, and an exception
        /// gives false.
        /// </summary>
        public bool Insert_RcvDataCfgTbl(RcvDataCfgTbl po)
        {
            bool isUpdateSuccessful = false;
            try
            {
                var atsMsg = this.ircvDataCfgTblDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    isUpdateSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isUpdateSuccessful;
        }

        /// <summary>
        /// Deletes by SeqNo alone, so only the one configuration row with that number is affected;
        /// the feed and its other rows are untouched.
        /// </summary>
        public bool Delete_RcvDataCfgTbl(RcvDataCfgTbl po)
        {
            bool isUpdateSuccessful = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RcvDataCfgTbl";
                condition.AndCondition("SeqNo", po.SeqNo);

                var atsMsg = this.ircvDataCfgTblDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    isUpdateSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isUpdateSuccessful;
        }

        /// <summary>
        /// Matches on po.SeqNo and writes po's values to that row.
        /// </summary>
        public bool Update_RcvDataCfgTbl(RcvDataCfgTbl po)
        {
            bool isUpdateSuccessful = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RcvDataCfgTbl";
                condition.AndCondition("SeqNo", po.SeqNo);

                var atsMsg = this.ircvDataCfgTblDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    isUpdateSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isUpdateSuccessful;
        }

        /// <summary>
        /// Acts as an existence check, not a fetch: the rows read are dropped and only a bool is
        /// returned.
        /// </summary>
        public bool Select_RcvDataCfgTbl(RcvDataCfgTbl po)
        {
            bool isUpdateSuccessful = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RcvDataCfgTbl";
                condition.AndCondition("SeqNo", po.SeqNo);

                var atsMsg = this.ircvDataCfgTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    isUpdateSuccessful = true;
                }

                // Runs after the header test, so an accepted reply with no rows still ends as
                // false. The result is true only when the header passes and at least one row
                // carries po.SeqNo.
                if (atsMsg.Body.Count < 1)
                {
                    isUpdateSuccessful = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return isUpdateSuccessful;
        }
        #endregion

        /// <summary>
        /// param is passed straight to the DAL's SelectByParam; no Condition is built here. How
        /// param is matched is up to that server.
        /// </summary>
        public List<StmCdParvalTbl> GetInputAdapterByParam(string param)
        {
            List<StmCdParvalTbl> poList = new List<StmCdParvalTbl>();
            try
            {
                var atsMsg = this.iStmCdParvalTblDALServer.SelectByParam(param);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (poList == null)
            {
                poList = new List<StmCdParvalTbl>();
            }

            return poList;
        }

        /// <summary>
        /// Requests every CcypairTbl row with no filter. A failed call gives an empty list, not
        /// null.
        /// </summary>
        public List<CcypairTbl> GetPairs()
        {
            List<CcypairTbl> poList = new List<CcypairTbl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "CcypairTbl";
                var atsMsg = this.iCcypairTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (poList == null)
            {
                poList = new List<CcypairTbl>();
            }
            return poList;
        }

        /// <summary>
        /// Requests every DdlnDefTbl row with no filter. As with the other lookups, failure leaves
        /// the caller with an empty list.
        /// </summary>
        public List<DdlnDefTbl> GetTenor()
        {
            List<DdlnDefTbl> poList = new List<DdlnDefTbl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DdlnDefTbl";
                var atsMsg = this.iDdlnDefTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsMsg.Header))
                {
                    poList = atsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (poList == null)
            {
                poList = new List<DdlnDefTbl>();
            }
            return poList;
        }
    }
}
