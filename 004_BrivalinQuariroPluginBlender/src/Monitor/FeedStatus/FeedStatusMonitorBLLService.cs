/*
 * Reads reference and status tables through injected DAL servers, writes status rows back, and
 * forwards subscribe and unsubscribe requests to a monitor DAL service. Each list method builds a
 * Condition naming a table, or calls a dedicated select, then takes the response body only when
 * WebServicesHelper.CheckResult accepts its header. Any exception inside those calls is logged and
 * swallowed, and a null body becomes an empty list, so callers get either data or an empty list.
 * The DAL references live in properties and must be assigned before the methods run; the class
 * holds no other state.
 */
namespace Brivalin.Quariro.Plugin.Blender.Monitor.FeedStatus
{
    using System;
    using System.Collections.Generic;
    using Brivalin.Common;
    using Brivalin.Common.Core;
    using Ats.DAL.Interface.Admin;
    using Ats.DAL.Interface.Blender;
    using Ats.DAL.Interface.Common;
    using Ats.DAL.Interface.DataManager.StaticData;
    using Ats.Foundation.Condition;
    using Ats.Model.Blender;
    using Ats.Model.Common;
    using Ats.Model.DataManager.StaticData;

    public class FeedStatusMonitorBLLService : BaseBLLService, IFeedStatusMonitorBLLService
    {
        /// <summary>
        /// Backing fields for the DAL properties below; some methods read these fields directly,
        /// which gives the same object as the property.
        /// </summary>
        private ICcyTblDALServer iCcyTblDALServer;
        private ICcypairTblDALServer iCcypairTblDALServer;
        private IDdlnDefTblDALServer iDdlnDefTblDALServer;
        private IStmCdParvalTblDALServer iStmCdParvalTblDALServer;
        private IOfrGrpgDefTblDALServer iOfrGrpgDefTblDALServer;
        private IDtsrDefTblDALServer idtsrDefTblDALServer;
        private IOfrGrpgTblDALServer iofrGrpgTblDALServer;
        private IDtsrStTblDALServer iDtsrStTblDALServer;

        /// <summary>
        /// Only SubScribe and UnSubScribe use this, and neither catches exceptions, so an unset
        /// service throws to the caller.
        /// </summary>
        public IFeedStatusMonitorDALService IFeedStatusMonitorDALService { get; set; }
        public ICcyTblDALServer ICcyTblDALServer { get => iCcyTblDALServer; set => iCcyTblDALServer = value; }
        public ICcypairTblDALServer ICcypairTblDALServer { get => iCcypairTblDALServer; set => iCcypairTblDALServer = value; }
        public IDdlnDefTblDALServer IDdlnDefTblDALServer { get => iDdlnDefTblDALServer; set => iDdlnDefTblDALServer = value; }
        public IStmCdParvalTblDALServer IStmCdParvalTblDALServer { get => iStmCdParvalTblDALServer; set => iStmCdParvalTblDALServer = value; }
        public IOfrGrpgDefTblDALServer IOfrGrpgDefTblDALServer { get => iOfrGrpgDefTblDALServer; set => iOfrGrpgDefTblDALServer = value; }
        public IDtsrDefTblDALServer IDtsrDefTblDALServer { get => idtsrDefTblDALServer; set => idtsrDefTblDALServer = value; }
        public IOfrGrpgTblDALServer IOfrGrpgTblDALServer { get => iofrGrpgTblDALServer; set => iofrGrpgTblDALServer = value; }
        public IDtsrStTblDALServer IDtsrStTblDALServer { get => iDtsrStTblDALServer; set => iDtsrStTblDALServer = value; }

        public List<CcypairTbl> GetPairs()
        {
            var pairs = new List<CcypairTbl>();

            // A missing DAL server throws NullReferenceException here, which is caught below and
            // yields an empty list rather than a crash.
            try
            {
                Condition condition = new Condition();
                condition.TableName = "CcypairTbl";
                var msg = ICcypairTblDALServer.Select(condition);

                // When CheckResult rejects the header, pairs keeps its empty initial list instead
                // of taking the body.
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    pairs = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            // A successful header can still carry a null body; this check keeps the result
            // non-null.
            if (pairs == null)
            {
                pairs = new List<CcypairTbl>();
            }

            return pairs;
        }

        public List<CcyTbl> GetCcys()
        {
            var ccys = new List<CcyTbl>();

            try
            {
                // The Condition names only the table, with no filter, so every CcyTbl row is
                // requested.
                Condition condition = new Condition();
                condition.TableName = "CcyTbl";
                var msg = ICcyTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    ccys = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (ccys == null)
            {
                ccys = new List<CcyTbl>();
            }

            return ccys;
        }

        public List<DdlnDefTbl> GetTenor()
        {
            List<DdlnDefTbl> ddlnList = new List<DdlnDefTbl>();

            try
            {
                // Unfiltered select over DdlnDefTbl; on failure the method returns an empty list,
                // the same as when the table has no rows.
                Condition condition = new Condition();
                condition.TableName = "DdlnDefTbl";
                var msg = IDdlnDefTblDALServer.Select(condition);

                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    ddlnList = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (ddlnList==null)
            {
                ddlnList = new List<DdlnDefTbl>();
            }

            return ddlnList;
        }

        public List<StmCdParvalTbl> GetStmCdParvalTblByParam(string param)
        {
            List<StmCdParvalTbl> stmCdParvalTbls = new List<StmCdParvalTbl>();
            try
            {
                // The param string goes straight to the DAL's SelectByParam; the filtering it
                // applies is decided there, not here.
                var msg = iStmCdParvalTblDALServer.SelectByParam(param);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    stmCdParvalTbls = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (stmCdParvalTbls==null)
            {
                stmCdParvalTbls = new List<StmCdParvalTbl>();
            }
            return stmCdParvalTbls;
        }

        public List<string> GetOfrGrpgDefTblsByParams(string id)
        {
            List<string> srvIds = new List<string>();
            try
            {
                // The given id goes to selectDtsrByGroupId on the offer-grouping DAL, and the
                // result is a list of strings, not DtsrDefTbl rows.
                var msg = iofrGrpgTblDALServer.selectDtsrByGroupId(id);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    srvIds = msg.Body;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (srvIds==null)
            {
                srvIds = new List<string>();
            }
            return srvIds;
        }

        public List<DtsrDefTbl> SelectDtsrDefTbls(List<string> shortName)
        {
            List<DtsrDefTbl> srvShortNames = new List<DtsrDefTbl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrDefTbl";
                // Keeps only rows whose DtsrSn is one of the given names, for example the names
                // taken from the group lookup above.
                condition.AndCondition("DtsrSn", shortName, ConditionOperator.In);
                var msg = idtsrDefTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    srvShortNames = msg.Body;
                }

            }
            catch (Exception e)
            {
                // Failures in this method are written to the console, not to LogHelper, so they do
                // not appear in the error log.
                Console.WriteLine(e.Message);
            }
            if (srvShortNames == null)
            {
                srvShortNames = new List<DtsrDefTbl>();
            }

            return srvShortNames;
        }
        /// <summary>
        /// Same as the overload above but without the DtsrSn filter, so it returns every DtsrDefTbl
        /// row.
        /// </summary>
        public List<DtsrDefTbl> SelectDtsrDefTbls()
        {
            List<DtsrDefTbl> srvShortNames = new List<DtsrDefTbl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrDefTbl";
                var msg = idtsrDefTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    srvShortNames = msg.Body;
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (srvShortNames == null)
            {
                srvShortNames = new List<DtsrDefTbl>();
            }

            return srvShortNames;
        }
        public List<OfrGrpgTbl> SelectOfrGrpgTbls()
        {
            List<OfrGrpgTbl> offerGroups = new List<OfrGrpgTbl>();
            try
            {
                // The rows come from selectByRolesLocation, which takes no arguments; any
                // narrowing is done inside the DAL.
                var msg = iofrGrpgTblDALServer.selectByRolesLocation();
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    offerGroups = msg.Body;
                }
            }
            catch (Exception e)
            {
                // As in SelectDtsrDefTbls, errors here go only to the console.
                Console.WriteLine(e.Message);
            }
            if (offerGroups == null)
            {
                offerGroups = new List<OfrGrpgTbl>();
            }

            return offerGroups;
        }

        public List<DtsrStTbl> GetDtsrStTblByParams()
        {
            List<DtsrStTbl> srvShortNames = new List<DtsrStTbl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DtsrStTbl";
                // Reads every DtsrStTbl row with no filter; callers filter the rows themselves if
                // needed.
                var msg = iDtsrStTblDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    srvShortNames = msg.Body;
                }

            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }

            if (srvShortNames == null)
            {
                srvShortNames = new List<DtsrStTbl>();
            }

            return srvShortNames;
        }

        /// <summary>
        /// Returns true only when the DAL call finishes without an exception and CheckResult
        /// accepts the response header; a false result does not tell whether the exception or the
        /// header caused it.
        /// </summary>
        public bool Update_DtsrStTbl(DtsrStTbl po)
        {
            bool result = false;

            try
            {
                Condition con = new Condition();
                con.TableName = "DtsrStTbl";
                // Rows are matched on the pair OfrGrpgId and DtsrSn, both taken from po. A null po
                // throws here and the method returns false.
                con.AndCondition("OfrGrpgId", po.OfrGrpgId, ConditionOperator.Equal, false);
                con.AndCondition("DtsrSn", po.DtsrSn, ConditionOperator.Equal, false);
                var res = iDtsrStTblDALServer.Update(po, con);
                // A response the check accepts counts as success even if no row matched the two
                // keys.
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                // The whole exception object is logged here, not only its message as in the read
                // methods.
                LogHelper.Error(e);
            }

            return result;
        }
        public void SubScribe(string srvId, string topic)
        {
            // The single topic is wrapped in a one-element array, the same shape UnSubScribe takes
            // directly.
            this.IFeedStatusMonitorDALService.SubScribe(srvId, new string[] { topic });
        }
        public void UnSubScribe(string srvId, string[] topic)
        {
            // The topic array goes to the DAL service unchanged, so several topics can be dropped
            // in one call.
            this.IFeedStatusMonitorDALService.UnSubScribe(srvId, topic);
        }
    }
}
